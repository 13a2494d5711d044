/*
 * Drives a WebView2 control from code. It starts the core once, navigates and waits for the page,
 * polls a CSS selector until an element is visible, sets form fields and clicks elements, all
 * through injected JavaScript. Page waits share one TaskCompletionSource field that the
 * DOMContentLoaded and NavigationCompleted handlers complete, so only the latest navigation is
 * awaited. Each wait reads the token from the source set by SetCancellationToken; after
 * ResetOperazioneInCorso it waits without a token. Navigation and script calls start the core on
 * demand.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GecoWebScraping
{
    /// <summary>
    /// Finestra del browser integrato (WebView2): naviga, attende le pagine e compila i form per le operazioni.
    /// Le attese terminano al timeout o quando viene annullato il token impostato con SetCancellationToken.
    /// </summary>
    public partial class FrmEdge : Form
    {
        /// <summary>
        /// This field is read at every wait. A null value counts as not cancelled.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// NavigaEAttendiPagina replaces this before each Navigate. The handlers complete it with
        /// TrySetResult, so a second event for the same navigation is ignored.
        /// </summary>
        private TaskCompletionSource<bool> tcsCaricamentoPagina;
        /// <summary>
        /// This flag stops a repeat call of InizializzaWebBrowser from subscribing the handlers
        /// twice, which would log each console message twice.
        /// </summary>
        private bool eventiCollegati;

        public CLogWriter logWriter { get; set; } = new CLogWriter();
        /// <summary>Logga i messaggi della console JavaScript della pagina.</summary>
        public bool DebugConsole { get; set; }
        /// <summary>Svuota la cache HTTP prima di ogni navigazione.</summary>
        public bool SvuotaCache { get; set; }
        public bool AutenticazioneConSPID { get; set; }
        public bool AutenticazioneConCredenzialiCAFBPM { get; set; }
        public string CartellaDownloadFiles { get; set; }
        public bool SeparaInCartellePerCondominio { get; set; }

        public FrmEdge(string pIdentificativo)
        {
            // pIdentificativo names the WebView2 profile; the browser here starts each time on a fresh one.
            InitializeComponent();
        }

        public void SetCancellationToken(CancellationTokenSource pCts)
        {
            cancellationTokenSource = pCts;
        }

        /// <summary>A fine operazione le attese non dipendono più dal token dell'operazione.</summary>
        public void ResetOperazioneInCorso()
        {
            cancellationTokenSource = null;
        }

        /// <summary>
        /// Awaits EnsureCoreWebView2Async, then, on the first call, subscribes the page events and
        /// enables the DevTools Runtime domain so that console calls are reported. An exception is
        /// logged and copied into the returned outcome instead of being thrown, so callers must
        /// check the result.
        /// </summary>
        public async Task<CEsitoOperazione> InizializzaWebBrowser()
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno);
            try
            {
                await webView.EnsureCoreWebView2Async();
                if (!eventiCollegati)
                {
                    eventiCollegati = true;
                    webView.CoreWebView2.DOMContentLoaded += CoreWebView2_DOMContentLoaded;
                    webView.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;
                    webView.CoreWebView2.GetDevToolsProtocolEventReceiver("Runtime.consoleAPICalled").DevToolsProtocolEventReceived += Console_MessaggioRicevuto;
                    // Runtime.consoleAPICalled events are only sent after Runtime.enable, and the
                    // receiver is already subscribed by then.
                    await webView.CoreWebView2.CallDevToolsProtocolMethodAsync("Runtime.enable", "{}");
                }
            }
            catch (Exception ex)
            {
                logWriter.LogWrite("Errore durante l'inizializzazione del browser: " + ex.Message, LogGravitaEnum.MASSIMA);
                esito.AssegnaEsitoDaEccezione(ex);
            }
            return esito;
        }

        private void CoreWebView2_DOMContentLoaded(object sender, CoreWebView2DOMContentLoadedEventArgs e)
        {
            // In DOM mode the wait ends when the document has been parsed, before images and
            // frames finish loading.
            if (CIstanzaScraping.usaAttesaDOMInveceDiCompleted) tcsCaricamentoPagina?.TrySetResult(true);
        }

        private void CoreWebView2_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Una navigazione fallita termina l'attesa anche in modalità DOM.
            if (!e.IsSuccess) logWriter.LogWrite("Navigazione non riuscita: " + webView.CoreWebView2.Source, LogGravitaEnum.BASSA);
            // Worked cases: DOM mode with success does nothing here, because DOMContentLoaded
            // already ended the wait. DOM mode with failure sets false. Completed mode sets
            // IsSuccess.
            if (!e.IsSuccess || !CIstanzaScraping.usaAttesaDOMInveceDiCompleted) tcsCaricamentoPagina?.TrySetResult(e.IsSuccess);
        }

        private void Console_MessaggioRicevuto(object sender, CoreWebView2DevToolsProtocolEventReceivedEventArgs e)
        {
            if (!DebugConsole) return;
            // The parameters of Runtime.consoleAPICalled give type as the console method and args
            // as the logged values. Each argument shows its value, or its description when it has
            // no primitive value, as with objects.
            var messaggio = JObject.Parse(e.ParameterObjectAsJson);
            logWriter.LogWrite(String.Format("[console.{0}] {1}", messaggio["type"], String.Join(" ", messaggio["args"].Select(x => x["value"] ?? x["description"]))), LogGravitaEnum.BASSA);
        }

        public void MostraFinestraBrowser()
        {
            Show();
            // Show alone leaves a minimised form minimised, so the window is restored before
            // Activate.
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            Activate();
        }

        public void ImpostaZoom(double pZoom)
        {
            // A ZoomFactor of 1.0 is 100%, so 1.25 shows pages at 125%.
            webView.ZoomFactor = pZoom;
        }

        public WebView2 getBrowser()
        {
            return webView;
        }

        /// <summary>
        /// Naviga all'url e attende la pagina (DOMContentLoaded o NavigationCompleted secondo usaAttesaDOMInveceDiCompleted),
        /// al massimo pTimeoutSecondi.
        /// </summary>
        public async Task NavigaEAttendiPagina(string pUrl, int pTimeoutSecondi = 30)
        {
            if (webView.CoreWebView2 == null) await InizializzaWebBrowser();
            // The cache is cleared before Navigate so that the new page is fetched without cached
            // responses.
            if (SvuotaCache) await webView.CoreWebView2.CallDevToolsProtocolMethodAsync("Network.clearBrowserCache", "{}");
            var tcs = new TaskCompletionSource<bool>();
            // The new source is stored before Navigate so that an event raised by this navigation
            // completes it.
            tcsCaricamentoPagina = tcs;
            webView.CoreWebView2.Navigate(pUrl);
            // With no token set, CancellationToken.None makes the delay end only at the timeout.
            var token = cancellationTokenSource?.Token ?? CancellationToken.None;
            // Nothing is thrown here. On cancellation, WhenAny returns the cancelled delay and the
            // method returns silently. For example, with pTimeoutSecondi 30 and no event, one
            // BASSA line is logged after 30 s and the caller goes on with whatever page is shown.
            if (await Task.WhenAny(tcs.Task, Task.Delay(TimeSpan.FromSeconds(pTimeoutSecondi), token)) != tcs.Task && !token.IsCancellationRequested)
                logWriter.LogWrite(String.Format("Pagina {0} non caricata entro {1} secondi", pUrl, pTimeoutSecondi), LogGravitaEnum.BASSA);
        }

        /// <summary>Attende che un elemento del selettore CSS sia visibile; false al timeout o all'annullamento.</summary>
        public async Task<bool> WaitForVisibility(string pSelettore, int pTimeoutSecondi)
        {
            var token = cancellationTokenSource?.Token ?? CancellationToken.None;
            var scadenza = DateTime.Now.AddSeconds(pTimeoutSecondi);
            // The selector is JSON-serialised into a quoted JavaScript string literal. Only the
            // first match is tested: it counts as visible if it has layout boxes (not
            // display:none) and its computed visibility is not hidden.
            string script = String.Format("(function(){{var e=document.querySelector({0});return !!e&&e.getClientRects().length>0&&getComputedStyle(e).visibility!='hidden';}})()", JsonConvert.SerializeObject(pSelettore));
            while (!token.IsCancellationRequested)
            {
                // ExecuteScriptAsync returns the result as JSON, so a true boolean arrives as the
                // text true.
                if (await EseguiScript(script) == "true") return true;
                // The check comes before the deadline test, so pTimeoutSecondi 0 still makes one
                // check. With 2, there are about nine checks, 250 ms apart.
                if (DateTime.Now >= scadenza) break;
                try
                {
                    // The token ends the delay early. The TaskCanceledException that follows is
                    // caught and turned into false.
                    await Task.Delay(250, token);
                }
                catch (TaskCanceledException)
                {
                    break;
                }
            }
            return false;
        }

        /// <summary>Imposta il valore del campo con l'id indicato, come se fosse digitato.</summary>
        public async Task ImpostaTestoCampoForm(string pIdCampo, string pValore)
        {
            if (cancellationTokenSource?.IsCancellationRequested == true) return;
            // The id and the value become JSON literals, so quotes in the value cannot break the
            // script. The bubbling input and change events let the page's own listeners see the
            // value as if it were typed.
            string script = String.Format("(function(){{var e=document.getElementById({0});if(!e)return false;e.value={1};e.dispatchEvent(new Event('input',{{bubbles:true}}));e.dispatchEvent(new Event('change',{{bubbles:true}}));return true;}})()", JsonConvert.SerializeObject(pIdCampo), JsonConvert.SerializeObject(pValore));
            // Only a missing element is logged; the caller is never told of a failure.
            if (await EseguiScript(script) != "true") logWriter.LogWrite("Campo non trovato: " + pIdCampo, LogGravitaEnum.BASSA);
        }

        /// <summary>Clicca tutti gli elementi del selettore CSS.</summary>
        public async Task querySelectorAllClick(string pSelettore)
        {
            if (cancellationTokenSource?.IsCancellationRequested == true) return;
            // When nothing matches, nothing is clicked and nothing is logged; the script's result
            // is ignored.
            await EseguiScript(String.Format("document.querySelectorAll({0}).forEach(function(e){{e.click();}})", JsonConvert.SerializeObject(pSelettore)));
        }

        private async Task<string> EseguiScript(string pScript)
        {
            // Starting the core on demand lets the script helpers run even if
            // InizializzaWebBrowser was never called.
            if (webView.CoreWebView2 == null) await InizializzaWebBrowser();
            return await webView.CoreWebView2.ExecuteScriptAsync(pScript);
        }
    }
}
