/*
 * Logs into the CRM web area in the shared browser window with the profile's licence code and
 * password, then opens its DUVRI page. This happens only when exactly one profile is selected. The
 * result stays as created unless the login button fails to appear, in which case a portal-login
 * error is returned. CosaFareSeDemo handles demo profiles by opening a demo video page and
 * returning false.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping;
using GecoWebScraping.Classi;
using Newtonsoft.Json;
using TestScrapingLauncher.Classi;

namespace TestScrapingLauncher.Classi
{
    public class CLDuvri : CLancioOperazioneBase
    {
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();

            // Lancio la procedura di notifica dell'avanzamento dell'elaborazione alla form principale.
            formRef.InizializzaProgressoElaborazione(this);

            //Devono essere eseguite su un profilo alla volta
            if (profiliDaElaborare.Count == 1)
            {
                CConfigurazioneProfiloCaronte profilo = profiliDaElaborare.First();
                if (profilo != null)
                {
                    string urlBase =  AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab;
                    await formRef.MostraBrowser(urlBase + "/login.php");
                    // A fresh token source replaces the inherited one and is handed to the browser
                    // window, so cancelling this operation reaches the waits and navigation below.
                    cancellationTokenSource = new CancellationTokenSource();
                    formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);
                    //Attendo che compare il tasto di login
                    if (!await formRef.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
                    {
                        risultato.AssegnaEsito(EsitoOperazioneEnum.Errore, TipoErroreEnum.ErroreLoginPortale, "Impossibile accedere all'area riservata / crm", "");
                        return risultato;
                    }
                    await formRef.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.codice_licenza);
                    await formRef.FinestraBrowser.ImpostaTestoCampoForm("pwd", profilo.password_licenza);
                    await formRef.FinestraBrowser.querySelectorAllClick("input[type='submit']");
                    //Se compare mi metto in attesa che si carichi la pagina
                    if (await formRef.FinestraBrowser.WaitForVisibility("#kt_aside",30))
                    {
                        await formRef.FinestraBrowser.NavigaEAttendiPagina(urlBase + "/clienti/duvri.php");
                    }
                }
            }
            return risultato;
        }

        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            CParametriLancioOperazioneDuvri parametriLancio = new CParametriLancioOperazioneDuvri();
            parametriLancio.AbilitaProfiliMultipli = false;
            parametriLancio.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            parametriLancio.MostraBrowser = settings.mostra_browser;
            parametriLancio.AbilitaSceltaCondomini = false;
            parametriLancio.RichiedeCredenzialiAde = false;
            ParametriLancio = parametriLancio;
        }
        /// <summary>
        /// Discards the base return value, opens the demo video page and always returns false.
        /// </summary>
        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);
            CComuniStatiche.ApriUrlVideoDemo("https://www.prodotto-demo.example/sicurezza.php", formRef, this, TipoOperazione, pProfilo);
            return false;
        }
    }

    public class CParametriLancioOperazioneDuvri : CParametriLancioOperazioneBase
    {

    }
}
