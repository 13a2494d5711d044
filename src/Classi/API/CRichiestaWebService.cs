/*
 * Builds and sends HTTP requests to a web service whose url is a base plus a service name. Chained
 * AggiungiParametro calls collect parameters into two lists: ordinary values and local file paths.
 * GetAsync puts only the ordinary values in the query string. PostAsync sends form urlencoded
 * data, or multipart data once any file has been added. PostJSONAsync sends a raw JSON body. Every
 * send goes through InviaAsync on one shared HttpClient, which returns the body text or throws for
 * a non-2xx status.
 */
using GecoWebScraping.Classi;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Richiesta a un web service del crm: base (di default quella del crm della sessione) + nome del servizio,
    /// con i parametri aggiunti in sequenza. Una risposta HTTP non 2xx solleva un'eccezione con il testo ricevuto.
    /// </summary>
    public class CRichiestaWebService
    {
        /// <summary>
        /// One static client is shared by all instances and by the static upload method. Its
        /// five-minute timeout applies to every request.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient() { Timeout = TimeSpan.FromMinutes(5) };
        /// <summary>
        /// Ordinary name/value pairs in insertion order. A repeated name is kept twice, not
        /// replaced.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _parametri = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Pairs of form field name and local file path. The files are read only when a multipart
        /// body is built.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _files = new List<KeyValuePair<string, string>>();

        public string urlBase { get; set; }
        public string nomeWebService { get; set; }
        /// <summary>
        /// A null base counts as empty. Trailing slashes of the base are trimmed, but the service
        /// name is appended as is, so it needs its own leading "/". For example, base ".../crm/"
        /// plus "/api/servizi.php" gives ".../crm/api/servizi.php".
        /// </summary>
        public string urlCompleto { get { return (urlBase ?? "").TrimEnd('/') + nomeWebService; } }

        public CRichiestaWebService(string pNomeWebService)
        {
            nomeWebService = pNomeWebService;
            // The default base comes from the session's communications manager, or is empty when
            // there is none. CRestApiHelperDurc replaces it with the durc service base right after
            // construction.
            urlBase = AppCaronte.Session.GestoreComunicazioni?.urlBaseCrmTMaxLab ?? "";
        }

        /// <summary>
        /// Null values are stored as empty strings. The method returns the same instance so that
        /// calls can be chained.
        /// </summary>
        public CRichiestaWebService AggiungiParametro(string pNome, string pValore, TipoParametroEnum pTipo)
        {
            (pTipo == TipoParametroEnum.file ? _files : _parametri).Add(new KeyValuePair<string, string>(pNome, pValore ?? ""));
            return this;
        }

        public void MostraParametri()
        {
            // Ordinary parameters are listed first, then files, each as "name = value".
            string elenco = string.Join("\n", _parametri.Concat(_files).Select(p => p.Key + " = " + p.Value));
            CUtility.CaronteMessageBox(urlCompleto + "\n\n" + elenco, "Parametri web service", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public async Task<string> GetAsync()
        {
            // Keys and values are escaped with Uri.EscapeDataString, and file parameters are left
            // out. For example, ("cf", "A B") gives "cf=A%20B". With no parameters, no "?" is
            // added.
            string query = string.Join("&", _parametri.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            return await InviaAsync(new HttpRequestMessage(HttpMethod.Get, urlCompleto + (query == "" ? "" : "?" + query)));
        }

        /// <summary>
        /// Form urlencoded, oppure multipart quando ci sono parametri di tipo file.
        /// </summary>
        public async Task<string> PostAsync()
        {
            HttpContent contenuto;
            if (_files.Count == 0)
            {
                contenuto = new FormUrlEncodedContent(_parametri);
            }
            else
            {
                var multipart = new MultipartFormDataContent();
                foreach (var p in _parametri) multipart.Add(new StringContent(p.Value), p.Key);
                // Each file is read whole into memory at send time, so a path that doesn't exist
                // throws here, before any request is made. Only the file name part is sent as the
                // upload's name.
                foreach (var f in _files) multipart.Add(new ByteArrayContent(File.ReadAllBytes(f.Value)), f.Key, Path.GetFileName(f.Value));
                contenuto = multipart;
            }
            return await InviaAsync(new HttpRequestMessage(HttpMethod.Post, urlCompleto) { Content = contenuto });
        }

        public async Task<string> PostJSONAsync(string pJson)
        {
            return await InviaAsync(new HttpRequestMessage(HttpMethod.Post, urlCompleto) { Content = new StringContent(pJson, Encoding.UTF8, "application/json") });
        }

        /// <summary>
        /// Invia il file xml dei soggetti come parametro "file" insieme agli altri parametri.
        /// </summary>
        public async Task<string> PostXMLSoggettiAsync(string pPercorsoFile)
        {
            // Drops any earlier "file" entry, so calling this again sends only the latest file.
            _files.RemoveAll(f => f.Key == "file");
            _files.Add(new KeyValuePair<string, string>("file", pPercorsoFile));
            return await PostAsync();
        }

        public CRispostaJsonApiCrm DeserializzaRispostaAPI(string pRisposta)
        {
            // Only the contents field is bound. Other fields of the reply are ignored under
            // Json.NET's default settings.
            return JsonConvert.DeserializeObject<CRispostaJsonApiCrm>(pRisposta);
        }

        /// <summary>
        /// Invio sincrono multipart dei campi e dei file (allegato1, allegato2, ...); restituisce il testo della risposta.
        /// </summary>
        public static string UploadFilesToRemoteUrl(string pUrl, string[] pFiles, NameValueCollection pParametri)
        {
            var multipart = new MultipartFormDataContent();
            // Null field values become empty strings. Files are numbered from 1: two paths become
            // allegato1 and allegato2.
            foreach (string chiave in pParametri.AllKeys) multipart.Add(new StringContent(pParametri[chiave] ?? ""), chiave);
            for (int i = 0; i < pFiles.Length; i++)
            {
                multipart.Add(new ByteArrayContent(File.ReadAllBytes(pFiles[i])), "allegato" + (i + 1), Path.GetFileName(pFiles[i]));
            }
            // Eseguito fuori dal contesto di sincronizzazione dell'interfaccia per non bloccarlo in attesa di se stesso
            return Task.Run(() => InviaAsync(new HttpRequestMessage(HttpMethod.Post, pUrl) { Content = multipart })).GetAwaiter().GetResult();
        }

        private static async Task<string> InviaAsync(HttpRequestMessage pRichiesta)
        {
            // The response is disposed once its body has been read. ConfigureAwait(false) keeps
            // the continuations off the caller's context.
            using (HttpResponseMessage risposta = await _client.SendAsync(pRichiesta).ConfigureAwait(false))
            {
                // The body is read before the status check so that an error can carry the server's
                // text.
                string testo = await risposta.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!risposta.IsSuccessStatusCode)
                {
                    // The message has the form "status reason (uri): body", for example "500
                    // Internal Server Error (uri): text".
                    throw new HttpRequestException(string.Format("{0} {1} ({2}): {3}", (int)risposta.StatusCode, risposta.ReasonPhrase, pRichiesta.RequestUri, testo));
                }
                return testo;
            }
        }
    }
}
