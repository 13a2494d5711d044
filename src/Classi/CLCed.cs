/*
 * Sends a CRM ticket asking for a quote for a practice. OttieniParametriAggiuntivi shows a ticket
 * dialog that collects the subject, message and attachments. OperazioneAsync then sends them with
 * the licence code and password of the single selected profile to group TCK_QUAVITO_SGR at medium
 * priority. Afterwards InterpretaRisultatoGenerale lists the outcome. The default parameters allow
 * one profile and need neither subject selection nor ADE credentials.
 */
using System;

using System.Threading.Tasks;
using Newtonsoft.Json;
using GecoWebScraping.Classi;
using System.Windows.Forms;
using System.Linq;

namespace TestScrapingLauncher.Classi
{
    public class CLCed : CLancioOperazioneBase
    {
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione result = new CEsitoOperazione();

            formRef.InizializzaProgressoElaborazione(this);

            // Only exactly one profile proceeds; with none or several, the default
            // CEsitoOperazione is returned without contacting the CRM.
            if (profiliDaElaborare.Count == 1)
            {
                CConfigurazioneProfiloCaronte profilo = profiliDaElaborare.First();
                if (profilo != null)
                {
                    CGestioneTicketCrm gestioneTicketCrm = new CGestioneTicketCrm();

                    // The subject, message and attachments come from parametriLancioAggiuntivi,
                    // which is read here as filled before the operation starts; the credentials
                    // are the profile's licence code and password, not the ADE ones.
                    result = await gestioneTicketCrm.CreazioneTicketCrm(profilo.codice_licenza,
                        profilo.password_licenza,
                        parametriLancioAggiuntivi.OggettoTicket,
                        parametriLancioAggiuntivi.MessaggioTicket,
                        parametriLancioAggiuntivi.AllegatiTicket,
                        GruppiTicketEnum.TCK_QUAVITO_SGR, PrioritaTicketEnum.Media, false, false);
                }
            }
            else
            {
                return result;
            };


            return result;
        }
        protected override async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            UcParametriLancioTicket userControl = new UcParametriLancioTicket(formRef, TipoOperazione, formRef);
            // The dialog is prefilled with this title and an example of the practice description;
            // its answer is returned as it is.
            return await userControl.MostraForm(TipoOperazione, true, false, true, "Richiesta preventivo pratica", "Indicare qui il tipo di pratica. ES: pratica fiscale per inserimento nuovo condominio\nOppure: pratica fiscale per variazione anagrafica dell'amministratore di condominio");
        }
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();

            CParametriLancioOperazioneCed paramLancioOperazioneeLab = new CParametriLancioOperazioneCed();
            paramLancioOperazioneeLab.AbilitaProfiliMultipli = false;
            paramLancioOperazioneeLab.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            paramLancioOperazioneeLab.MostraBrowser = settings.mostra_browser;

            // A ticket concerns no fiscal subjects and uses no ADE login, so both the subject
            // selection and the ADE credential prompt are turned off.
            paramLancioOperazioneeLab.AbilitaSceltaCondomini = false;
            paramLancioOperazioneeLab.RichiedeCredenzialiAde = false;
            this.ParametriLancio = paramLancioOperazioneeLab;
        }

        /// <summary>
        /// Being async void, this method returns to its caller at the first await, so the caller
        /// goes on without waiting for the outcome list to close. The base handling runs first.
        /// </summary>
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);

            UcListaEsiti userControl = new UcListaEsiti(formRef, TipoOperazione, formRef);
            await userControl.MostraEsiti(contenutoRisposta);
        }
        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            // The base result is not used: after opening the demo video, false is returned in
            // every case.
            bool result = base.CosaFareSeDemo(pProfilo);
            CComuniStatiche.ApriUrlVideoDemo(@"https://www.youtube.com/watch?v=601LkZm50EU", formRef, this, TipoOperazione, pProfilo);
            return false;
        }

    }

    public class CParametriLancioOperazioneCed : CParametriLancioOperazioneBase
    {
    }

}
