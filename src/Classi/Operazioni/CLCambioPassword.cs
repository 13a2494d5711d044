using GecoWebScraping.Classi;
using System.Drawing;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi.Operazioni
{
    /// <summary>
    /// Changes the tax-agency portal password of the chosen profiles. Each profile's outcome goes
    /// into the general outcome, which FrmIniziale shows when the operation ends.
    /// </summary>
    public class CLCambioPassword : CLancioOperazioneBase
    {
        protected override async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            await Task.CompletedTask;
            // An empty or cancelled prompt cancels the launch.
            string nuovaPassword = CPrompt.ShowDialog("Nuova password dell'Agenzia delle Entrate:", NomeOperazione, "");
            if (string.IsNullOrEmpty(nuovaPassword))
            {
                return null;
            }
            GetParametriLancio<CParamsCambioPassword>().NuovaPassword = nuovaPassword;
            return new CRispostaParametriLancio();
        }

        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione esito;
            CParamsCambioPassword par = GetParametriLancio<CParamsCambioPassword>();
            formRef.InizializzaProgressoElaborazione(this);

            // Only profiles that log in with user, password and pin have a password to change.
            if (pProfilo.usa_SPID || string.IsNullOrEmpty(pProfilo.utente) || string.IsNullOrEmpty(pProfilo.password) || string.IsNullOrEmpty(pProfilo.pin))
            {
                esito = new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.NonDefinito, $"Il profilo {pProfilo.nome} non ha utente, password e codice pin dell'Agenzia delle Entrate");
            }
            else
            {
                esito = await new CGestoreLogin(formRef.FinestraBrowser).CambiaPassword(pProfilo.utente, pProfilo.password, pProfilo.pin, par.NuovaPassword, cancellationTokenSource.Token, par.MostraBrowser);
                if (esito.IsOk)
                {
                    pProfilo.password = par.NuovaPassword;
                    CComuniStatiche.SalvaConfigurazione();
                }
            }

            Logga($"{pProfilo.nome}: {esito.descrizione}", esito.IsOk ? Color.Green : Color.Red);
            // The general outcome takes the worst profile outcome.
            esitoGenerale.AggiungiEsitoSoggetto(pProfilo.nome, esito.esito, esito.codiceErrore, esito.descrizione, true);
            return esito;
        }

        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();

            // Several profiles, no subjects: the profile's own credentials are used.
            this.ParametriLancio = new CParamsCambioPassword { AbilitaProfiliMultipli = true, AbilitaSceltaCondomini = false, RichiedeCredenzialiAde = false, UtilizzaUltimiParametriLancio = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser };
        }
    }

    public class CParamsCambioPassword : CParametriLancioOperazioneBase
    {
        public string NuovaPassword { get; set; }
    }
}
