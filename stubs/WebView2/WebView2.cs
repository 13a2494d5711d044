// Stand-in for Microsoft.Web.WebView2 (Core and WinForms): the members the program calls, handing the work on to
// Debian's headless Chromium through ChromiumDevTools. The control paints a screenshot of the page it holds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly ChromiumDevTools devTools;
        private readonly string sessione;
        private readonly Action<Action> posta;
        private readonly Dictionary<string, CoreWebView2DevToolsProtocolEventReceiver> ricevitori = new Dictionary<string, CoreWebView2DevToolsProtocolEventReceiver>();

        internal event Action PaginaCambiata;

        internal CoreWebView2(ChromiumDevTools pDevTools, string pSessione, Action<Action> pPosta)
        {
            devTools = pDevTools;
            sessione = pSessione;
            posta = pPosta;
            Profile = new CoreWebView2Profile(this);
            devTools.Evento += SuEvento;
        }

        public CoreWebView2Profile Profile { get; }
        public string Source { get; private set; } = "about:blank";
        internal HashSet<string> OriginiVisitate { get; } = new HashSet<string>();

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2DOMContentLoadedEventArgs> DOMContentLoaded;

        internal Task<JObject> InviaAsync(string pMetodo, JObject pParametri = null) => devTools.InviaAsync(pMetodo, pParametri, sessione);

        // 0: no navigation asked yet (the initial about:blank's load events are not raised); 1: asked, its page not
        // yet committed (late events of the page before are not raised); 2: committed.
        private int statoNavigazione;

        public void Navigate(string uri)
        {
            if (!Uri.TryCreate(uri, UriKind.Absolute, out _)) throw new ArgumentException("URI non valido", nameof(uri));
            statoNavigazione = 1;
            _ = NavigaAsync(uri);
        }

        private async Task NavigaAsync(string pUri)
        {
            try
            {
                await InviaAsync("Page.navigate", new JObject { ["url"] = pUri });
            }
            catch (Exception)
            {
                // Navigation refused or browser closed: it completes as failed.
                posta(() => NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(false)));
            }
        }

        public async Task<string> ExecuteScriptAsync(string javaScript)
        {
            JObject r;
            try
            {
                r = await InviaAsync("Runtime.evaluate", new JObject { ["expression"] = javaScript, ["returnByValue"] = true });
            }
            catch (InvalidOperationException ex) when (!(ex is ObjectDisposedException))
            {
                // The page was being replaced (its context destroyed): the script did not run.
                return "null";
            }
            PaginaCambiata?.Invoke();
            // As WebView2: the result as JSON, "null" when undefined or when the script threw.
            var valore = r["result"]?["value"];
            return r["exceptionDetails"] != null || valore == null ? "null" : valore.ToString(Newtonsoft.Json.Formatting.None);
        }

        public async Task<string> CallDevToolsProtocolMethodAsync(string methodName, string parametersAsJson)
        {
            var r = await InviaAsync(methodName, JObject.Parse(parametersAsJson));
            return r.ToString(Newtonsoft.Json.Formatting.None);
        }

        public CoreWebView2DevToolsProtocolEventReceiver GetDevToolsProtocolEventReceiver(string eventName)
        {
            lock (ricevitori)
            {
                if (!ricevitori.TryGetValue(eventName, out var ricevitore)) ricevitori[eventName] = ricevitore = new CoreWebView2DevToolsProtocolEventReceiver();
                return ricevitore;
            }
        }

        private void SuEvento(string pMetodo, string pSessione, JObject pParametri)
        {
            if (pSessione != sessione) return;
            CoreWebView2DevToolsProtocolEventReceiver ricevitoreEvento;
            lock (ricevitori) ricevitori.TryGetValue(pMetodo, out ricevitoreEvento);
            if (ricevitoreEvento != null)
            {
                var args = new CoreWebView2DevToolsProtocolEventReceivedEventArgs(pParametri.ToString(Newtonsoft.Json.Formatting.None));
                posta(() => ricevitoreEvento.Solleva(this, args));
            }
            switch (pMetodo)
            {
                case "Page.frameNavigated":
                    var frame = pParametri["frame"];
                    if (frame["parentId"] != null) break;
                    Source = (string)frame["url"];
                    if (statoNavigazione == 1) statoNavigazione = 2;
                    if (Uri.TryCreate(Source, UriKind.Absolute, out var uri) && uri.Scheme.StartsWith("http"))
                        lock (OriginiVisitate) OriginiVisitate.Add(uri.GetLeftPart(UriPartial.Authority));
                    break;
                case "Page.domContentEventFired":
                    if (statoNavigazione == 2) posta(() => DOMContentLoaded?.Invoke(this, new CoreWebView2DOMContentLoadedEventArgs()));
                    break;
                case "Page.loadEventFired" when statoNavigazione == 2:
                    // A failed navigation (host not found, refused...) loads Chromium's error page.
                    var args = new CoreWebView2NavigationCompletedEventArgs(!Source.StartsWith("chrome-error:"));
                    posta(() => NavigationCompleted?.Invoke(this, args));
                    PaginaCambiata?.Invoke();
                    break;
            }
        }
    }

    public class CoreWebView2Profile
    {
        private readonly CoreWebView2 core;

        internal CoreWebView2Profile(CoreWebView2 pCore) => core = pCore;

        /// <summary>Clears cookies, cache and the storage (local/session storage, IndexedDB, ...) of the sites visited.</summary>
        public async Task ClearBrowsingDataAsync()
        {
            // Only cookies, the cache and the storage of the http(s) origins this control reached
            // are cleared. WebView2 instead clears all of the profile's browsing data, history and
            // downloads included.
            await core.InviaAsync("Network.clearBrowserCookies");
            await core.InviaAsync("Network.clearBrowserCache");
            string[] origini;
            lock (core.OriginiVisitate) origini = new List<string>(core.OriginiVisitate).ToArray();
            foreach (var origine in origini)
                await core.InviaAsync("Storage.clearDataForOrigin", new JObject { ["origin"] = origine, ["storageTypes"] = "all" });
        }
    }

    /// <summary>
    /// Only IsSuccess is carried here, while WebView2's arguments also give WebErrorStatus,
    /// HttpStatusCode and NavigationId.
    /// </summary>
    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        internal CoreWebView2NavigationCompletedEventArgs(bool pIsSuccess) => IsSuccess = pIsSuccess;
        public bool IsSuccess { get; }
    }

    /// <summary>
    /// This is empty here, while WebView2's arguments carry the NavigationId.
    /// </summary>
    public class CoreWebView2DOMContentLoadedEventArgs : EventArgs
    {
    }

    public class CoreWebView2DevToolsProtocolEventReceiver
    {
        public event EventHandler<CoreWebView2DevToolsProtocolEventReceivedEventArgs> DevToolsProtocolEventReceived;

        internal void Solleva(object pMittente, CoreWebView2DevToolsProtocolEventReceivedEventArgs pArgs) => DevToolsProtocolEventReceived?.Invoke(pMittente, pArgs);
    }

    public class CoreWebView2DevToolsProtocolEventReceivedEventArgs : EventArgs
    {
        internal CoreWebView2DevToolsProtocolEventReceivedEventArgs(string pJson) => ParameterObjectAsJson = pJson;
        public string ParameterObjectAsJson { get; }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    using Microsoft.Web.WebView2.Core;

    /// <summary>
    /// Mouse and keyboard input on this control never reaches the page. This is unlike WebView2,
    /// whose control hosts the live browser window.
    /// </summary>
    public class WebView2 : Control
    {
        private ChromiumDevTools devTools;
        private Task inizializzazione;
        private SynchronizationContext contesto;
        private double zoomFactor = 1.0;
        private Bitmap schermata;
        private readonly object bloccoSchermata = new object();
        private bool catturaInCorso, catturaPendente;

        public WebView2()
        {
            // No DoubleBuffered: Mono's back buffer drops images as large as the control.
            BackColor = Color.White;
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>
        /// This takes no environment or controller options, unlike WebView2's
        /// EnsureCoreWebView2Async, which accepts both.
        /// </summary>
        public Task EnsureCoreWebView2Async() => inizializzazione ?? (inizializzazione = InizializzaAsync());

        private async Task InizializzaAsync()
        {
            // Events are raised on the thread that initialised the control, as WebView2 does on the UI thread.
            contesto = SynchronizationContext.Current;
            devTools = await ChromiumDevTools.AvviaAsync();
            var target = await devTools.InviaAsync("Target.createTarget", new JObject { ["url"] = "about:blank" });
            var sessione = await devTools.InviaAsync("Target.attachToTarget", new JObject { ["targetId"] = target["targetId"], ["flatten"] = true });
            var core = new CoreWebView2(devTools, (string)sessione["sessionId"], Posta);
            await core.InviaAsync("Page.enable");
            core.PaginaCambiata += AggiornaSchermata;
            CoreWebView2 = core;
            await ImpostaDimensioniAsync();
        }

        public double ZoomFactor
        {
            get => zoomFactor;
            set
            {
                zoomFactor = value;
                if (CoreWebView2 != null) _ = ImpostaDimensioniAsync();
            }
        }

        /// <summary>The page is laid out on the control's size divided by the zoom, and drawn at the zoom.</summary>
        private async Task ImpostaDimensioniAsync()
        {
            int larghezza = Width > 0 ? Width : 1024, altezza = Height > 0 ? Height : 768;
            await CoreWebView2.InviaAsync("Emulation.setDeviceMetricsOverride", new JObject
            {
                ["width"] = (int)(larghezza / zoomFactor),
                ["height"] = (int)(altezza / zoomFactor),
                ["deviceScaleFactor"] = zoomFactor,
                ["mobile"] = false,
            });
            AggiornaSchermata();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (CoreWebView2 != null) _ = ImpostaDimensioniAsync();
        }

        private void Posta(Action pAzione)
        {
            if (contesto != null) contesto.Post(_ => pAzione(), null);
            else pAzione();
        }

        private async void AggiornaSchermata()
        {
            lock (bloccoSchermata)
            {
                if (catturaInCorso) { catturaPendente = true; return; }
                catturaInCorso = true;
            }
            while (true)
            {
                try
                {
                    // A capture asked while the page is being replaced may get no answer: it is given up after a while.
                    var cattura = CoreWebView2.InviaAsync("Page.captureScreenshot", new JObject { ["format"] = "png" });
                    if (await Task.WhenAny(cattura, Task.Delay(3000)) != cattura) throw new TimeoutException();
                    var r = await cattura;
                    var bitmap = new Bitmap(new MemoryStream(Convert.FromBase64String((string)r["data"])));
                    Posta(() =>
                    {
                        if (IsDisposed) return;
                        schermata?.Dispose();
                        schermata = bitmap;
                        Invalidate();
                    });
                }
                catch (Exception)
                {
                    // Browser closed or page busy: the last screenshot stays.
                }
                lock (bloccoSchermata)
                {
                    if (!catturaPendente) { catturaInCorso = false; return; }
                    catturaPendente = false;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (schermata != null) e.Graphics.DrawImage(schermata, 0, 0, schermata.Width, schermata.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                devTools?.Dispose();
                schermata?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
