// Stand-in for the WebView2 runtime (the Edge browser process behind the control): starts Debian's Chromium
// headless with a fresh profile and talks to it over the DevTools protocol on a WebSocket.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Microsoft.Web.WebView2.Core
{
    internal sealed class ChromiumDevTools : IDisposable
    {
        private readonly ClientWebSocket socket = new ClientWebSocket();
        private readonly ConcurrentDictionary<int, TaskCompletionSource<JObject>> richieste = new ConcurrentDictionary<int, TaskCompletionSource<JObject>>();
        private readonly SemaphoreSlim invio = new SemaphoreSlim(1, 1);
        private Process guardiano;
        private int ultimoId;

        /// <summary>Events of the protocol: method, session id, params.</summary>
        public event Action<string, string, JObject> Evento;

        public static async Task<ChromiumDevTools> AvviaAsync()
        {
            var devTools = new ChromiumDevTools();
            string profilo = Path.Combine(Path.GetTempPath(), "webview2-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(profilo);
            // A shell guards Chromium: when our end of its stdin closes (Dispose, or this process ending in any way)
            // or it is signalled, it stops Chromium, waits for it and removes the profile: no browser outlives the program.
            // As with WebView2, WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS adds arguments to the browser's command line.
            string argomentiAggiuntivi = Environment.GetEnvironmentVariable("WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS");
            var psi = new ProcessStartInfo("/bin/sh")
            {
                Arguments = "-c 'trap : INT TERM HUP; chromium --headless --no-sandbox --disable-gpu --no-first-run --disable-background-networking "
                    + "--disable-component-update --disable-sync --remote-debugging-port=0 --user-data-dir=\"$0\" " + argomentiAggiuntivi + " about:blank "
                    + ">/dev/null 2>&1 & p=$!; read x; kill $p; wait $p; "
                    + "for i in 1 2 3 4 5; do rm -rf \"$0\" 2>/dev/null && break; sleep 1; done' \"" + profilo + "\"",
                UseShellExecute = false,
                RedirectStandardInput = true,
            };
            devTools.guardiano = Process.Start(psi);
            try
            {
                // Chromium writes the port it chose and the browser's WebSocket path to DevToolsActivePort.
                string file = Path.Combine(profilo, "DevToolsActivePort");
                string[] righe = null;
                for (int i = 0; i < 300 && (righe == null || righe.Length < 2); i++)
                {
                    if (devTools.guardiano.HasExited) throw new InvalidOperationException("Chromium non si è avviato");
                    await Task.Delay(100);
                    if (File.Exists(file)) righe = File.ReadAllText(file).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                }
                if (righe == null || righe.Length < 2) throw new TimeoutException("Chromium non ha aperto la porta DevTools");
                await devTools.socket.ConnectAsync(new Uri("ws://127.0.0.1:" + righe[0].Trim() + righe[1].Trim()), CancellationToken.None);
            }
            catch
            {
                devTools.Dispose();
                throw;
            }
            _ = Task.Run(devTools.RiceviAsync);
            return devTools;
        }

        /// <summary>Sends a command (to the browser, or to a page's session) and returns its result.</summary>
        public async Task<JObject> InviaAsync(string pMetodo, JObject pParametri = null, string pSessione = null)
        {
            int id = Interlocked.Increment(ref ultimoId);
            var tcs = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
            richieste[id] = tcs;
            var messaggio = new JObject { ["id"] = id, ["method"] = pMetodo, ["params"] = pParametri ?? new JObject() };
            if (pSessione != null) messaggio["sessionId"] = pSessione;
            byte[] dati = Encoding.UTF8.GetBytes(messaggio.ToString(Newtonsoft.Json.Formatting.None));
            await invio.WaitAsync();
            try
            {
                await socket.SendAsync(new ArraySegment<byte>(dati), WebSocketMessageType.Text, true, CancellationToken.None);
            }
            catch (Exception ex)
            {
                richieste.TryRemove(id, out _);
                tcs.TrySetException(ex);
            }
            finally
            {
                invio.Release();
            }
            return await tcs.Task;
        }

        private async Task RiceviAsync()
        {
            var buffer = new byte[65536];
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    var messaggio = new MemoryStream();
                    WebSocketReceiveResult r;
                    do
                    {
                        r = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                        messaggio.Write(buffer, 0, r.Count);
                    } while (!r.EndOfMessage && r.MessageType != WebSocketMessageType.Close);
                    if (r.MessageType == WebSocketMessageType.Close) break;
                    var json = JObject.Parse(Encoding.UTF8.GetString(messaggio.GetBuffer(), 0, (int)messaggio.Length));
                    if (json["id"] != null)
                    {
                        if (!richieste.TryRemove((int)json["id"], out var tcs)) continue;
                        if (json["error"] != null) tcs.TrySetException(new InvalidOperationException((string)json["error"]["message"]));
                        else tcs.TrySetResult((JObject)json["result"]);
                    }
                    else
                    {
                        Evento?.Invoke((string)json["method"], (string)json["sessionId"], (JObject)json["params"]);
                    }
                }
            }
            catch (Exception)
            {
                // Connection lost or closed by Dispose: the pending commands fail below.
            }
            foreach (var id in richieste.Keys)
                if (richieste.TryRemove(id, out var tcs)) tcs.TrySetException(new ObjectDisposedException("CoreWebView2"));
        }

        public void Dispose()
        {
            socket.Abort();
            if (guardiano == null) return;
            try
            {
                guardiano.StandardInput.Close();
                guardiano.WaitForExit(10000);
            }
            catch (Exception)
            {
                // Already gone.
            }
            guardiano.Dispose();
            guardiano = null;
        }
    }
}
