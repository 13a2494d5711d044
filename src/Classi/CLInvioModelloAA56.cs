/*
 * Sends no file. It logs the one selected profile into the reserved area in the browser, using the
 * licence code and password, then opens the vardati.php page for the user. No parameter form is
 * shown, and no results are displayed afterwards, because both hooks are overridden to do almost
 * nothing.
 */
using GecoWebScraping.Classi;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi
{
    public class CLInvioModelloAA56 : CLFiscali
    {
        /// <summary>
        /// Runs the same in-progress guard and browser display as the invoice download, then the
        /// login sequence, which happens only when exactly one profile is selected.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();
            formRef.InizializzaProgressoElaborazione(this);

            var mRisultatoCheck = CheckOperazioneInCorso();

            if (mRisultatoCheck.esito == EsitoOperazioneEnum.ERRORE)
            {
                return mRisultatoCheck;
            }

            if (ParametriLancio.MostraBrowser)
            {
                formRef.FinestraBrowser.Show();
            }

            if (profiliDaElaborare.Count == 1)
            {
                var profilo = profiliDaElaborare.First();

                if (profilo != null)
                {
                    var urlBase = AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab;

                    await formRef.MostraBrowser($"{urlBase}/login.php");
                    cancellationTokenSource = new CancellationTokenSource();
                    formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

                    // A missing submit button only records ERRORE. The fields are still filled in
                    // and submitted, and risultato keeps the error even if the login later works.
                    if (!await formRef.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
                    {
                        risultato.AssegnaEsito(EsitoOperazioneEnum.ERRORE,
                            TipoErroreEnum.PAGINA_NON_TROVATA, "Impossibile accedere all'area riservata del profilo utente");
                    }
                   
                    await formRef.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.codice_licenza);
                    await formRef.FinestraBrowser.ImpostaTestoCampoForm("pwd", profilo.password_licenza);
                    await formRef.FinestraBrowser.querySelectorAllClick("input[type='submit']");

                    // The #kt_aside element is taken as the sign of a logged-in page. If it does
                    // not appear within the wait, the method returns without navigating.
                    if (await formRef.FinestraBrowser.WaitForVisibility("#kt_aside", 30))
                    {
                        await formRef.FinestraBrowser.NavigaEAttendiPagina($"{urlBase}/clienti/vardati.php", 30);
                        //Il browser si muove per inviare il form, quindi si limita ad attendere la compilazione da parte dell'utente
                    }
                }
            }

            return risultato;
        }

        /// <summary>
        /// Empty override with no base call: neither the base handling nor CLFiscali's results list
        /// runs.
        /// </summary>
        protected override void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
        }

        /// <summary>
        /// Same values as CLFiscali's defaults, except that condominium choice is off.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            var prms = new CParametriLancioOperazioneFiscali();
            prms.AbilitaProfiliMultipli = false;
            prms.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            prms.MostraBrowser = settings.mostra_browser;
            prms.AbilitaSceltaCondomini = false;
            prms.RichiedeCredenzialiAde = false;
            prms.AbilitaCondominiMultipli = false;
            ParametriLancio = prms;
        }

        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);
            CComuniStatiche.ApriUrlVideoDemo("https://www.gartevik.it/blog/", formRef, this, TipoOperazione, pProfilo);
            return false;
        }


        /// <summary>
        /// No parameter form is shown; the empty response leaves FileTelematico and every option at
        /// their defaults, and nothing is awaited.
        /// </summary>
        protected override async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            return new CRispostaParametriLancio();
        }
    }
}
