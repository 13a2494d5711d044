/*
 * Opens a web portal in the app's browser for the one selected profile. When the profile stores a
 * login and password for it, the login form is filled in and submitted. With no profiles or
 * several selected, nothing happens and the default result is returned.
 */
using GecoWebScraping.Classi;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi
{
    public class CLH24 : CLancioOperazioneBase
    {
        /// <summary>
        /// Reads the profile from profiliDaElaborare, not from pProfilo.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();
            formRef.InizializzaProgressoElaborazione(this);
            if (profiliDaElaborare.Count == 1)
            {
                var profilo = profiliDaElaborare.First();

                if (profilo != null)
                {
                    if (!string.IsNullOrEmpty(profilo.login_tphone)
                        && !string.IsNullOrEmpty(profilo.password_tphone))
                    {
                        await formRef.MostraBrowser("https://pbx.t-phone.it/");
                        // A fresh token source replaces the previous one and is handed to the
                        // browser, so later cancellation goes through the same source the browser
                        // holds.
                        cancellationTokenSource = new CancellationTokenSource();
                        formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

                        // Waits up to 30 for the submit button; when it is missing an error is
                        // recorded and the form is not filled in.
                        if (!await formRef.FinestraBrowser.WaitForVisibility("button[type='submit']", 30))
                        {
                            risultato.AssegnaEsito(EsitoOperazioneEnum.ERRORE,
                                TipoErroreEnum.PAGINA_NON_TROVATA, "Impossibile accedere all'area di login t-phone del proprio profilo utente");
                            return risultato;
                        }

                        // The fields are found by the names username and password. Whether the
                        // login actually succeeded is not checked after the click.
                        await formRef.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.login_tphone);
                        await formRef.FinestraBrowser.ImpostaTestoCampoForm("password", profilo.password_tphone);
                        await formRef.FinestraBrowser.querySelectorAllClick("button[type='submit']");
                    }
                    else
                    {
                        // Without stored credentials only the portal's public site is opened.
                        await formRef.MostraBrowser("https://t-phone.it/");
                    }

                }
            }

            return risultato;
        }

        /// <summary>
        /// Allows one profile, with no condominium choice and RichiedeCredenzialiAde off.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            var prms = new CParametriLancioOperazioneH24();
            prms.AbilitaProfiliMultipli = false;
            prms.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            prms.MostraBrowser = settings.mostra_browser;
            prms.AbilitaSceltaCondomini = false;
            prms.RichiedeCredenzialiAde = false;
            ParametriLancio = prms;
        }

        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);
            CComuniStatiche.ApriUrlVideoDemo("https://www.gartevik.it/tphone.php", formRef, this, TipoOperazione, pProfilo);
            return false;
        }
    }
}
