// Stand-in for the vendor's CRM web server (web APIs, licence server, customer portal pages).
// Serves on 127.0.0.1 with System.Net.HttpListener; what it stores goes under the data folder.
// Start: mono CrmServer.exe [--port 8765] [--data <folder>] [--smtp-port 2525]   (default folder: <temp>/CrmServer)
// It also stands in for the DURC web API (Durc.cs) and the user's SMTP/PEC server (Pec.cs).
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace CrmServer
{
    public class FileCaricato
    {
        public string Campo;
        public string Nome;
        public byte[] Dati;
    }

    public class Richiesta
    {
        public string Metodo;
        public string Percorso;
        public NameValueCollection Query;
        public NameValueCollection Form = new NameValueCollection();
        public List<FileCaricato> Files = new List<FileCaricato>();
        public string Corpo = "";
        /// <summary>Utente del portale (cookie impostato dal login), null se non autenticato.</summary>
        public string Utente;
    }

    public class Risposta
    {
        public int Stato = 200;
        public string Tipo = "application/json; charset=utf-8";
        public string Testo = "";
        public string Location;
        public string Cookie;

        public static Risposta Json(object pOggetto, int pStato = 200) => new Risposta { Stato = pStato, Testo = JsonConvert.SerializeObject(pOggetto) };
        public static Risposta Html(string pHtml) => new Risposta { Tipo = "text/html; charset=utf-8", Testo = pHtml };
        public static Risposta Redirect(string pUrl) => new Risposta { Stato = 302, Location = pUrl };
    }

    public static class Server
    {
        public static string CartellaDati;

        /// <summary>
        /// Percorso → gestore. Ogni file del server aggiunge le sue rotte nel proprio Registra(), chiamato da Main.
        /// </summary>
        public static readonly Dictionary<string, Func<Richiesta, Risposta>> Rotte = new Dictionary<string, Func<Richiesta, Risposta>>(StringComparer.OrdinalIgnoreCase);

        private static readonly object _lock = new object();

        public static void Main(string[] args)
        {
            int porta = 8765, portaSmtp = 2525;
            CartellaDati = Path.Combine(Path.GetTempPath(), "CrmServer");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") porta = int.Parse(args[i + 1]);
                else if (args[i] == "--smtp-port") portaSmtp = int.Parse(args[i + 1]);
                else if (args[i] == "--data") CartellaDati = Path.GetFullPath(args[i + 1]);
            }
            Directory.CreateDirectory(CartellaDati);

            Crm.Registra();
            Portale.Registra();
            Durc.Registra();
            Pec.Avvia(portaSmtp);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{porta}/");
            listener.Start();
            Console.WriteLine($"CrmServer su http://127.0.0.1:{porta}/ - dati in {CartellaDati}");
            while (true)
            {
                HttpListenerContext contesto = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Gestisci(contesto));
            }
        }

        private static void Gestisci(HttpListenerContext pContesto)
        {
            Risposta risposta;
            try
            {
                Richiesta richiesta = Leggi(pContesto.Request);
                if (Rotte.TryGetValue(richiesta.Percorso, out var gestore))
                {
                    // Una richiesta alla volta sui file dei dati
                    lock (_lock) risposta = gestore(richiesta);
                }
                else
                {
                    risposta = new Risposta { Stato = 404, Tipo = "text/plain", Testo = "Pagina non trovata" };
                }
            }
            catch (Exception ex)
            {
                risposta = new Risposta { Stato = 500, Tipo = "text/plain", Testo = ex.ToString() };
            }
            Console.WriteLine($"{pContesto.Request.HttpMethod} {pContesto.Request.Url.PathAndQuery} -> {risposta.Stato}");

            HttpListenerResponse r = pContesto.Response;
            r.StatusCode = risposta.Stato;
            r.ContentType = risposta.Tipo;
            if (risposta.Location != null) r.AddHeader("Location", risposta.Location);
            if (risposta.Cookie != null) r.AppendHeader("Set-Cookie", risposta.Cookie);
            byte[] dati = Encoding.UTF8.GetBytes(risposta.Testo);
            r.ContentLength64 = dati.Length;
            r.OutputStream.Write(dati, 0, dati.Length);
            r.Close();
        }

        private static Richiesta Leggi(HttpListenerRequest pRequest)
        {
            Richiesta richiesta = new Richiesta
            {
                Metodo = pRequest.HttpMethod,
                Percorso = pRequest.Url.AbsolutePath,
                Query = HttpUtility.ParseQueryString(pRequest.Url.Query),
                Utente = pRequest.Cookies["crm_utente"]?.Value
            };
            if (!string.IsNullOrEmpty(richiesta.Utente)) richiesta.Utente = HttpUtility.UrlDecode(richiesta.Utente);

            byte[] corpo;
            using (MemoryStream ms = new MemoryStream())
            {
                pRequest.InputStream.CopyTo(ms);
                corpo = ms.ToArray();
            }
            string tipo = pRequest.ContentType ?? "";
            if (tipo.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                string boundary = tipo.Split(';').Select(p => p.Trim()).First(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase)).Substring(9).Trim('"');
                LeggiMultipart(corpo, boundary, richiesta);
            }
            else if (tipo.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                richiesta.Form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(corpo));
            }
            else
            {
                richiesta.Corpo = Encoding.UTF8.GetString(corpo);
            }
            return richiesta;
        }

        private static void LeggiMultipart(byte[] pCorpo, string pBoundary, Richiesta pRichiesta)
        {
            byte[] separatore = Encoding.ASCII.GetBytes("--" + pBoundary);
            byte[] fineIntestazione = Encoding.ASCII.GetBytes("\r\n\r\n");
            int pos = IndiceDi(pCorpo, separatore, 0);
            while (pos >= 0)
            {
                int inizio = pos + separatore.Length + 2;
                int successivo = IndiceDi(pCorpo, separatore, inizio);
                if (successivo < 0) break;
                int fineInt = IndiceDi(pCorpo, fineIntestazione, inizio);
                string intestazione = Encoding.UTF8.GetString(pCorpo, inizio, fineInt - inizio);
                int inizioDati = fineInt + 4;
                byte[] dati = new byte[successivo - 2 - inizioDati];
                Array.Copy(pCorpo, inizioDati, dati, 0, dati.Length);

                string nome = AttributoIntestazione(intestazione, "name");
                string nomeFile = AttributoIntestazione(intestazione, "filename");
                if (nomeFile != null)
                    pRichiesta.Files.Add(new FileCaricato { Campo = nome, Nome = Path.GetFileName(nomeFile), Dati = dati });
                else
                    pRichiesta.Form.Add(nome, Encoding.UTF8.GetString(dati));
                pos = successivo;
            }
        }

        private static string AttributoIntestazione(string pIntestazione, string pAttributo)
        {
            foreach (string parte in pIntestazione.Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string p = parte.Trim();
                if (p.StartsWith(pAttributo + "=", StringComparison.OrdinalIgnoreCase)) return p.Substring(pAttributo.Length + 1).Trim('"');
            }
            return null;
        }

        private static int IndiceDi(byte[] pDati, byte[] pCerca, int pDa)
        {
            for (int i = pDa; i <= pDati.Length - pCerca.Length; i++)
            {
                int j = 0;
                while (j < pCerca.Length && pDati[i + j] == pCerca[j]) j++;
                if (j == pCerca.Length) return i;
            }
            return -1;
        }

        /// <summary>
        /// Lettura/scrittura di un file json sotto la cartella dati (default se assente).
        /// </summary>
        public static T LeggiJson<T>(string pPercorsoRelativo) where T : new()
        {
            string percorso = Path.Combine(CartellaDati, pPercorsoRelativo);
            return File.Exists(percorso) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(percorso)) : new T();
        }

        public static void ScriviJson(string pPercorsoRelativo, object pOggetto)
        {
            string percorso = Path.Combine(CartellaDati, pPercorsoRelativo);
            Directory.CreateDirectory(Path.GetDirectoryName(percorso));
            File.WriteAllText(percorso, JsonConvert.SerializeObject(pOggetto, Formatting.Indented));
        }

        /// <summary>
        /// Nuova sottocartella numerata (1, 2, ...) sotto pCartella, per pratiche e ticket.
        /// </summary>
        public static (int numero, string percorso) NuovaCartellaNumerata(string pCartella)
        {
            string cartella = Path.Combine(CartellaDati, pCartella);
            Directory.CreateDirectory(cartella);
            int numero = Directory.GetDirectories(cartella).Select(d => int.TryParse(Path.GetFileName(d), out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            string percorso = Path.Combine(cartella, numero.ToString());
            Directory.CreateDirectory(percorso);
            return (numero, percorso);
        }

        /// <summary>
        /// Nome di file sicuro da un codice ricevuto (codice licenza, utente).
        /// </summary>
        public static string NomeSicuro(string pTesto)
        {
            return new string((pTesto ?? "").Select(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_').ToArray());
        }
    }
}
