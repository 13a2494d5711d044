using GecoWebScraping.Classi;
using System.Drawing;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi.Operazioni
{
    /// <summary>
    /// Opens the postal service chosen in the profile (one of AppCaronte.ListaUrlPostalizzazione)
    /// in the embedded browser. Its login form is not known here, so the user signs in with the
    /// credentials stored in the profile.
    /// </summary>
    public class CLPostalizzazione : CLancioOperazioneBase
    {
        protected async override Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            var risultato = new CEsitoOperazione(EsitoOperazioneEnum.OK);
            this.formRef.InizializzaProgressoElaborazione(this);

            if (string.IsNullOrEmpty(pProfilo.url_postalizzazione))
            {
                risultato.AssegnaEsito(EsitoOperazioneEnum.KO, TipoErroreEnum.NonDefinito, $"Nessun servizio di postalizzazione indicato nel profilo {pProfilo.nome}");
                Logga(risultato.descrizione, Color.Red);
                return risultato;
            }
            await this.formRef.MostraBrowser(pProfilo.url_postalizzazione);
            return risultato;
        }

        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();

            // One profile, no condominium selection, browser visibility taken from settings.
            this.ParametriLancio = new CParametriLancioOperazionePostalizzazione() { AbilitaProfiliMultipli = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser, AbilitaSceltaCondomini = false, RichiedeCredenzialiAde = false };
        }
    }

    public class CParametriLancioOperazionePostalizzazione : CParametriLancioOperazioneBase
    {
    }
}
