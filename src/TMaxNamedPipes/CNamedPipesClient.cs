using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace TMaxNamedPipes
{
    /// <summary>
    /// Client del canale named pipes aperto dal launcher: invia richieste (una riga json ciascuna) e ne attende
    /// la risposta, riconosciuta dall'id della richiesta. I messaggi che non rispondono a nulla vanno a OnRicezioneMessaggio.
    /// </summary>
    public class CNamedPipesClient
    {
        /// <summary>
        /// 5000 ms, so Connetti gives up after 5 seconds and returns a failed esito.
        /// </summary>
        private const int _timeoutConnessioneMs = 5000;
        private readonly string _nomeCanale;
        private readonly Guid _idClient;
        private NamedPipeClientStream _canale;
        private StreamWriter _scrittore;
        /// <summary>
        /// One write at a time: concurrent WriteLineAsync calls on the same StreamWriter would
        /// interleave or throw.
        /// </summary>
        private readonly SemaphoreSlim _semaforoScrittura = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Keyed by IdMessaggio; the finally block removes the entry whatever the outcome.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, TaskCompletionSource<JObject>> _richiesteInAttesa = new ConcurrentDictionary<Guid, TaskCompletionSource<JObject>>();

        /// <summary>
        /// Raised on the reading task, not on the UI thread.
        /// </summary>
        public event Action<CMessaggioNamedPipesBase> OnRicezioneMessaggio;

        public CNamedPipesClient(string pNomeCanale, Guid pIdClient)
        {
            _nomeCanale = pNomeCanale;
            _idClient = pIdClient;
        }

        public async Task<CEsitoNamedPipes> Connetti()
        {
            try
            {
                _canale = new NamedPipeClientStream(".", _nomeCanale, PipeDirection.InOut, PipeOptions.Asynchronous);
                await _canale.ConnectAsync(_timeoutConnessioneMs).ConfigureAwait(false);
                // No BOM, so the first line does not start with a byte-order mark. AutoFlush sends
                // each line at once.
                _scrittore = new StreamWriter(_canale, new UTF8Encoding(false)) { AutoFlush = true };
                StreamReader lettore = new StreamReader(_canale, new UTF8Encoding(false));
                // Not awaited: the reading loop runs for the whole life of the connection.
                _ = Task.Run(() => Ricezione(lettore));
                return new CEsitoNamedPipes { IsOk = true };
            }
            catch (Exception ex)
            {
                // A failed connection leaves no stream open, and _scrittore stays null, so sends
                // fail at once.
                _canale?.Dispose();
                _canale = null;
                return new CEsitoNamedPipes { descrizione = string.Format("Connessione al launcher sul canale '{0}' non riuscita: {1}", _nomeCanale, ex.Message) };
            }
        }

        public async Task<CEsitoNamedPipes<T>> InviaMessaggioEAttendiRisposta<T>(CMessaggioNamedPipesBase pRichiesta, int pTimeoutSecondi)
        {
            // Null before Connetti and again after the reading loop has ended.
            if (_scrittore == null)
            {
                return new CEsitoNamedPipes<T> { descrizione = "Client named pipes non connesso al launcher" };
            }
            pRichiesta.IdClient = _idClient;
            pRichiesta.IdMessaggio = Guid.NewGuid();
            // Without RunContinuationsAsynchronously, TrySetResult in the reading loop would run
            // this continuation inline and hold up reading.
            var attesa = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Registered before the write so that a reply arriving straight after it finds the
            // entry.
            _richiesteInAttesa[pRichiesta.IdMessaggio] = attesa;
            try
            {
                await _semaforoScrittura.WaitAsync().ConfigureAwait(false);
                try
                {
                    await _scrittore.WriteLineAsync(JsonConvert.SerializeObject(pRichiesta)).ConfigureAwait(false);
                }
                finally
                {
                    _semaforoScrittura.Release();
                }

                // On timeout the entry is removed, so a late reply goes to OnRicezioneMessaggio.
                if (await Task.WhenAny(attesa.Task, Task.Delay(TimeSpan.FromSeconds(pTimeoutSecondi))).ConfigureAwait(false) != attesa.Task)
                {
                    return new CEsitoNamedPipes<T> { descrizione = string.Format("Nessuna risposta dal launcher a '{0}' entro {1} secondi", pRichiesta.Tipo, pTimeoutSecondi) };
                }
                // The task has already completed, so Result does not block.
                JObject risposta = attesa.Task.Result;
                // Null is what Ricezione sets when the channel ends.
                if (risposta == null)
                {
                    return new CEsitoNamedPipes<T> { descrizione = "Connessione con il launcher interrotta" };
                }
                string errore = (string)risposta[nameof(CMessaggioNamedPipesBase.Errore)];
                if (!string.IsNullOrEmpty(errore))
                {
                    return new CEsitoNamedPipes<T> { descrizione = errore };
                }
                string tipo = (string)risposta[nameof(CMessaggioNamedPipesBase.Tipo)];
                // For T = CMessaggioRispostaDurc the reply must have Tipo
                // "CMessaggioRispostaDurc".
                if (tipo != typeof(T).Name)
                {
                    return new CEsitoNamedPipes<T> { descrizione = string.Format("Risposta '{0}' inattesa: attesa '{1}'", tipo, typeof(T).Name) };
                }
                return new CEsitoNamedPipes<T> { IsOk = true, datoAggiuntivo = risposta.ToObject<T>() };
            }
            catch (Exception ex)
            {
                return new CEsitoNamedPipes<T> { descrizione = string.Format("Errore nello scambio con il launcher: {0}", ex.Message) };
            }
            finally
            {
                _richiesteInAttesa.TryRemove(pRichiesta.IdMessaggio, out _);
            }
        }

        private async Task Ricezione(StreamReader pLettore)
        {
            try
            {
                string riga;
                // ReadLineAsync returns null when the launcher closes the channel.
                while ((riga = await pLettore.ReadLineAsync().ConfigureAwait(false)) != null)
                {
                    JObject messaggio = JObject.Parse(riga);
                    // Without IdRisposta, or with an id nobody waits for, the message goes to the
                    // event.
                    Guid? idRisposta = (Guid?)messaggio[nameof(CMessaggioNamedPipesBase.IdRisposta)];
                    if (idRisposta.HasValue && _richiesteInAttesa.TryGetValue(idRisposta.Value, out var attesa))
                    {
                        attesa.TrySetResult(messaggio);
                    }
                    else
                    {
                        OnRicezioneMessaggio?.Invoke(messaggio.ToObject<CMessaggioNamedPipesBase>());
                    }
                }
            }
            catch (Exception)
            {
                // Canale chiuso o messaggio illeggibile: la connessione è finita
            }
            // Chi attende ancora una risposta non la riceverà più
            _scrittore = null;
            // Every wait still open ends with null, which reads as a broken connection.
            foreach (var attesa in _richiesteInAttesa.Values) attesa.TrySetResult(null);
        }
    }
}
