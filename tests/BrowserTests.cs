/*
 * Serves small HTML pages from an in-process HttpListener on a free loopback port and drives a
 * FrmEdge window against them. The tests check form filling and submission, visibility waits that
 * time out, cancellation and its reset, a failed navigation, and the two page-load wait modes.
 * Servi answers requests on a background task until the listener closes. xUnit builds a new
 * instance for each test, so each test gets its own server and starts with datiInviati null.
 * InFinestra wraps every test body with a new browser and a time limit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>FrmEdge driven on pages served by the test itself, as the portal login operations drive it.</summary>
    public class BrowserTests : IDisposable
    {
        private readonly HttpListener server = new HttpListener();
        private readonly string urlBase;
        /// <summary>
        /// Raw form-urlencoded body of the last POST to /accedi; it stays null when no submission
        /// reached the server.
        /// </summary>
        private string datiInviati;

        public BrowserTests()
        {
            urlBase = "http://127.0.0.1:" + PortaLibera();
            server.Prefixes.Add(urlBase + "/");
            server.Start();
            _ = Task.Run(Servi);
        }

        public void Dispose() => server.Close();

        /// <summary>
        /// Binds port 0 so the OS picks a free port, then releases it so the caller can use that
        /// number.
        /// </summary>
        private static int PortaLibera()
        {
            var porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            int numero = ((IPEndPoint)porta.LocalEndpoint).Port;
            porta.Stop();
            return numero;
        }

        private async Task Servi()
        {
            while (server.IsListening)
            {
                HttpListenerContext ctx;
                // Dispose closes the listener, which makes GetContextAsync throw; that ends the
                // loop.
                try { ctx = await server.GetContextAsync(); } catch (Exception) { return; }
                string html = "";
                switch (ctx.Request.Url.AbsolutePath)
                {
                    case "/login.php":
                        html = "<form method='post' action='/accedi'><input id='username' name='username'><input id='pwd' name='pwd' type='password'>"
                            + "<input type='submit' value='Accedi'></form><div id='nascosto' style='display:none'>x</div>";
                        break;
                    case "/accedi":
                        datiInviati = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        html = "<div id='kt_aside'>Area riservata</div>";
                        break;
                    case "/lenta.html":
                        html = "<p id='testo'>pagina</p><img src='/immagine.png'>";
                        break;
                    case "/immagine.png":
                        // Holding the image reply for four seconds means /lenta.html finishes
                        // loading only after that, while its DOM is ready at once; the wait-mode
                        // theory measures this gap.
                        await Task.Delay(4000);
                        break;
                }
                // Every path gets the same HTML wrapper, including unknown ones and the image, so
                // this server never answers with an error status.
                var dati = Encoding.UTF8.GetBytes("<html><body>" + html + "</body></html>");
                ctx.Response.ContentType = "text/html";
                ctx.Response.OutputStream.Write(dati, 0, dati.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Runs pCorpo on a new browser window. The program drives it from its UI thread; here the work runs off
        /// any message loop (no synchronization context), so the browser raises its events on its own thread.
        /// </summary>
        private static void InFinestra(Func<FrmEdge, Task> pCorpo)
        {
            using (var browser = new FrmEdge("test"))
                Assert.True(Task.Run(() => pCorpo(browser)).Wait(120000), "timeout");
        }

        [Fact]
        public void LoginCompilaIlFormEInvia()
        {
            InFinestra(async browser =>
            {
                await browser.NavigaEAttendiPagina(urlBase + "/login.php", 30);
                Assert.True(await browser.WaitForVisibility("input[type='submit']", 30));
                await browser.ImpostaTestoCampoForm("username", "LIC-001");
                await browser.ImpostaTestoCampoForm("pwd", "p&ss w=");
                await browser.querySelectorAllClick("input[type='submit']");
                Assert.True(await browser.WaitForVisibility("#kt_aside", 30));
                // Checks the form encoding of the typed values: & becomes %26, the space becomes +
                // and = becomes %3D.
                Assert.Equal("username=LIC-001&pwd=p%26ss+w%3D", datiInviati);
            });
        }

        [Fact]
        public void AttesaDiElementoNascostoScadeAlTimeout()
        {
            InFinestra(async browser =>
            {
                await browser.NavigaEAttendiPagina(urlBase + "/login.php", 30);
                var cronometro = Stopwatch.StartNew();
                Assert.False(await browser.WaitForVisibility("#nascosto", 2));
                // The element exists but is hidden, so the wait runs its full 2 s and then gives
                // up; the upper bound catches a wait that overruns.
                Assert.InRange(cronometro.Elapsed.TotalSeconds, 2, 10);
            });
        }

        [Fact]
        public void AnnullamentoFermaAtteseEAzioni()
        {
            InFinestra(async browser =>
            {
                await browser.NavigaEAttendiPagina(urlBase + "/login.php", 30);
                var cts = new CancellationTokenSource();
                browser.SetCancellationToken(cts);
                cts.CancelAfter(500);
                var cronometro = Stopwatch.StartNew();
                Assert.False(await browser.WaitForVisibility("#assente", 60));
                // The timeout is 60 s, so returning in under 10 s shows that the cancellation at
                // 500 ms ended the wait.
                Assert.True(cronometro.Elapsed.TotalSeconds < 10);
                await browser.ImpostaTestoCampoForm("username", "LIC-001");
                await browser.querySelectorAllClick("input[type='submit']");
                // After cancellation the fill and the click do nothing, so no POST arrives and the
                // field stays null.
                Assert.Null(datiInviati);
                // Once the operation is over the browser works again.
                browser.ResetOperazioneInCorso();
                await browser.ImpostaTestoCampoForm("username", "LIC-001");
                await browser.querySelectorAllClick("input[type='submit']");
                Assert.True(await browser.WaitForVisibility("#kt_aside", 30));
            });
        }

        [Fact]
        public void NavigazioneFallitaNonAttendeIlTimeout()
        {
            InFinestra(async browser =>
            {
                string log = "";
                browser.logWriter.delegatoLog = (pTesto, pTipo) => log += pTesto;
                var cronometro = Stopwatch.StartNew();
                // Nothing listens on a port just released, so the connection is refused. The time
                // check shows the failure ends the wait well before the 30 s timeout, and the log
                // shows the failure was reported.
                await browser.NavigaEAttendiPagina("http://127.0.0.1:" + PortaLibera() + "/CloseSessions", 30);
                Assert.True(cronometro.Elapsed.TotalSeconds < 15);
                Assert.Contains("Navigazione non riuscita", log);
            });
        }

        [Theory]
        [InlineData(true, 0, 3)]
        [InlineData(false, 4, 30)]
        public void NavigazioneAttendeDOMOCaricamentoCompleto(bool pAttesaDOM, double pMinimoSecondi, double pMassimoSecondi)
        {
            // The flag is static and shared by every browser, so its old value is kept and
            // restored in finally.
            bool precedente = CIstanzaScraping.usaAttesaDOMInveceDiCompleted;
            CIstanzaScraping.usaAttesaDOMInveceDiCompleted = pAttesaDOM;
            try
            {
                InFinestra(async browser =>
                {
                    await browser.InizializzaWebBrowser();
                    var cronometro = Stopwatch.StartNew();
                    await browser.NavigaEAttendiPagina(urlBase + "/lenta.html", 30);
                    // With the DOM wait the call returns before the 4 s image delay ends (0 to 3
                    // s); with the full-load wait it returns only after it (4 to 30 s).
                    Assert.InRange(cronometro.Elapsed.TotalSeconds, pMinimoSecondi, pMassimoSecondi);
                    Assert.True(await browser.WaitForVisibility("#testo", 1));
                });
            }
            finally
            {
                CIstanzaScraping.usaAttesaDOMInveceDiCompleted = precedente;
            }
        }
    }
}
