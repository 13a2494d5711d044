/*
 * Sends a CRM ticket asking for a quote for a fiscal practice, whose documents are attached in the
 * dialog. OttieniParametriAggiuntivi collects the ticket subject, message and attachments.
 * OperazioneAsync sends them with the single profile's licence code and password to group
 * TCK_QUAVITO_CAF at medium priority. InterpretaRisultatoGenerale then shows the outcome list.
 * Defaults allow one profile and need no subject selection or ADE credentials.
 */
using System;

using System.Threading.Tasks;
using Newtonsoft.Json;
using GecoWebScraping.Classi;
using System.Windows.Forms;
using System.Linq;

namespace TestScrapingLauncher.Classi
{
    public class CLCedFiscale : CLancioOperazioneBase
    {
        /// <summary>
        /// Si richiede preventivo per creazione pratica fiscale (es. per utente che effettua operazioni utilizzando strumenti ADE)
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione result = new CEsitoOperazione();

            formRef.InizializzaProgressoElaborazione(this);

            // Only exactly one profile proceeds; with none or several, the default
            // CEsitoOperazione is returned and no ticket is created.
            if (profiliDaElaborare.Count == 1)
            {
                CConfigurazioneProfiloCaronte profilo = profiliDaElaborare.First();
                if (profilo != null)
                {
                    CGestioneTicketCrm gestioneTicketCrm = new CGestioneTicketCrm();

                    // Licence code and password of the profile identify the sender; the subject,
                    // message and attachments come from the launch dialog answer.
                    result = await gestioneTicketCrm.CreazioneTicketCrm(profilo.codice_licenza,
                        profilo.password_licenza,
                        parametriLancioAggiuntivi.OggettoTicket,
                        parametriLancioAggiuntivi.MessaggioTicket,
                        parametriLancioAggiuntivi.AllegatiTicket,
                        GruppiTicketEnum.TCK_QUAVITO_CAF, PrioritaTicketEnum.Media, false, false);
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
            // The dialog is prefilled with this title and message; its answer is returned as it
            // is.
            return await userControl.MostraForm(TipoOperazione, true, false, false, "Richiesta preventivo pratica fiscale", "Si richiede preventivo relativo alla pratica fiscale in allegato");
        }

        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();

            CParametriLancioOperazioneCedFiscale paramLancioOperazioneeLab = new CParametriLancioOperazioneCedFiscale();
            paramLancioOperazioneeLab.AbilitaProfiliMultipli = false;
            paramLancioOperazioneeLab.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            paramLancioOperazioneeLab.MostraBrowser = settings.mostra_browser;

            // The ticket involves no fiscal subjects and no ADE login, so subject selection and
            // the ADE credential prompt stay off.
            paramLancioOperazioneeLab.AbilitaSceltaCondomini = false;
            paramLancioOperazioneeLab.RichiedeCredenzialiAde = false;
            this.ParametriLancio = paramLancioOperazioneeLab;
        }
        /// <summary>
        /// Being async void, this method returns to its caller at the first await; the base
        /// handling runs before the outcome list is shown.
        /// </summary>
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);

            UcListaEsiti userControl = new UcListaEsiti(formRef, TipoOperazione, formRef);
            await userControl.MostraEsiti(contenutoRisposta);
        }
    }

    public class CParametriLancioOperazioneCedFiscale : CParametriLancioOperazioneBase
    {
    }
}
