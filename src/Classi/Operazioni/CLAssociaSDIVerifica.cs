/*
 * Runs the SDI check operation. It sets up progress and checks that no other operation is running.
 * Then it shows the browser if asked, refuses an empty subject list, and passes the portal
 * credentials, subjects, license data and launch options to CGestoreAssociazioneSDI.VerificaSDI,
 * returning that result. Its default parameters allow one profile and chosen subjects, require
 * tax-agency credentials, produce no files and run asynchronously.
 */
using GecoWebScraping.Classi;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi.Operazioni
{
    /// <summary>
    /// Checks, for every subject in the current credentials, the SDI code associated on the
    /// tax-agency portal; the check counterpart of CLAssociaSDIAssocia, whose outcome list (subject names added) it shares.
    /// </summary>
    public class CLAssociaSDIVerifica : CLAssociaSDIAssocia
    {
        protected async override Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();

            // Progress is set up first, so even an early KO return follows an initialized progress
            // display.
            this.formRef.InizializzaProgressoElaborazione(this);
            // If another operation is already running, its KO outcome is returned unchanged.
            var esito = CheckOperazioneInCorso();
            if (esito.esito == EsitoOperazioneEnum.KO)
            {
                return esito;
            }

            if (ParametriLancio.MostraBrowser) this.formRef.FinestraBrowser.Show();

            // With no subjects it returns KO with a generic message naming the operation, before
            // any browser work starts.
            if (pCredenzialiCorrenti.listaSoggettiFiscali.Count == 0)
            {
                risultato.esito = EsitoOperazioneEnum.KO;
                risultato.descrizione = $"Impossibile eseguire l'operazione {NomeOperazione}";
                return risultato;
            }
            // The manager works on the main window's browser form, which must exist even when it
            // is not shown.
            CGestoreAssociazioneSDI gestoreAssociazioneSDI = new CGestoreAssociazioneSDI(formRef.FinestraBrowser);
            // ConfigureAwait(false) lets the continuation run off the UI context; only the return
            // follows it.
            risultato = await gestoreAssociazioneSDI.VerificaSDI(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin, pCredenzialiCorrenti.listaSoggettiFiscali, cancellationTokenSource.Token, pProfilo.codice_licenza, pProfilo.password_licenza, ParametriLancio.AbilitaControlloServiziNeiGestori, ParametriLancio.MostraBrowser, progress, pProfilo.tipologiaUtenza).ConfigureAwait(false);

            return risultato;
        }

        protected override void IstanziaParametriDefault()
        {
            // The base defaults run first, then ParametriLancio is replaced whole, so any
            // parameters set by the base are discarded. The browser option comes from the saved
            // mostra_browser setting.
            base.IstanziaParametriDefault();

            // One profile, chosen subjects with agency credentials, no files.
            this.ParametriLancio = new CParamsAssociaSDIVerifica { ProduceFiles = false, AbilitaProfiliMultipli = false, UtilizzaUltimiParametriLancio = false, AbilitaOperazioneVerifica = false, AbilitaSceltaCondomini = true, RichiedeCredenzialiAde = true, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser };
        }
    }

    /// <summary>
    /// Adds no members. It is a separate type so this operation has its own launch parameter class.
    /// </summary>
    public class CParamsAssociaSDIVerifica : CParametriLancioOperazioneBase
    {
    }
}
