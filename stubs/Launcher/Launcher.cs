// Stand-in for the launcher that starts the program: it opens the named pipe, starts the program with the pipe
// name and its client id, and answers each request (CRM, licence, DURC, privacy) by doing its work against the
// CRM and DURC replacements over HTTP. Licence requests go to the CRM replacement, which refuses them.
// Messages are json lines (see TMaxNamedPipes.CMessaggioNamedPipesBase in the program).
// Start: mono Launcher.exe [--crm URL] [--durc URL] [--pipe NOME] [--client GUID] [percorso/TestScrapingLauncher.exe]
// (default crm http://127.0.0.1:8765, durc = crm). Without the program's path it only serves the pipe.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Launcher
{
    public static class Launcher
    {
        private static string _urlCrm = "http://127.0.0.1:8765";
        private static string _urlDurc;
        private static Guid _idClient = Guid.NewGuid();
        private static readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };

        public static int Main(string[] args)
        {
            string nomeCanale = "TLauncherNamedPipe_" + Guid.NewGuid();
            string programma = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--crm": _urlCrm = args[++i]; break;
                    case "--durc": _urlDurc = args[++i]; break;
                    case "--pipe": nomeCanale = args[++i]; break;
                    case "--client": _idClient = Guid.Parse(args[++i]); break;
                    default: programma = args[i]; break;
                }
            }
            _urlCrm = _urlCrm.TrimEnd('/');
            _urlDurc = (_urlDurc ?? _urlCrm).TrimEnd('/');

            // Il canale è in ascolto prima che il programma parta
            Task ascolto = Ascolta(nomeCanale);
            Console.WriteLine($"Launcher: canale {nomeCanale}, client {_idClient}, crm {_urlCrm}, durc {_urlDurc}");
            if (programma == null)
            {
                ascolto.Wait();
                return 0;
            }
            Process processo = Process.Start(new ProcessStartInfo("mono", $"\"{programma}\" {nomeCanale} {_idClient}") { UseShellExecute = false });
            processo.WaitForExit();
            return processo.ExitCode;
        }

        private static async Task Ascolta(string pNomeCanale)
        {
            while (true)
            {
                var canale = new NamedPipeServerStream(pNomeCanale, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                await canale.WaitForConnectionAsync();
                Console.WriteLine("Client connesso");
                _ = Task.Run(() => Servi(canale));
            }
        }

        /// <summary>
        /// Una richiesta alla volta per connessione; la risposta porta il tipo di risposta e l'id della richiesta.
        /// </summary>
        private static async Task Servi(NamedPipeServerStream pCanale)
        {
            using (pCanale)
            {
                var lettore = new StreamReader(pCanale, new UTF8Encoding(false));
                var scrittore = new StreamWriter(pCanale, new UTF8Encoding(false)) { AutoFlush = true };
                string riga;
                while ((riga = await lettore.ReadLineAsync()) != null)
                {
                    JObject richiesta = JObject.Parse(riga);
                    string tipo = (string)richiesta["Tipo"];
                    JObject risposta;
                    try
                    {
                        if ((Guid)richiesta["IdClient"] != _idClient) throw new Exception("Client non riconosciuto dal launcher");
                        risposta = await Esegui(tipo, richiesta);
                    }
                    catch (Exception ex)
                    {
                        risposta = new JObject { ["Errore"] = ex.Message };
                    }
                    risposta["Tipo"] = tipo.Replace("Richiesta", "Risposta");
                    risposta["IdClient"] = _idClient;
                    risposta["IdMessaggio"] = Guid.NewGuid();
                    risposta["IdRisposta"] = richiesta["IdMessaggio"];
                    await scrittore.WriteLineAsync(risposta.ToString(Formatting.None));
                    Console.WriteLine($"{tipo} -> {(string)risposta["Errore"] ?? "risposto"}");
                }
            }
            Console.WriteLine("Client disconnesso");
        }

        private static async Task<JObject> Esegui(string pTipo, JObject r)
        {
            string utente = (string)r["Utente"] ?? "", password = (string)r["Password"] ?? "";
            switch (pTipo)
            {
                case "CMessaggioRichiestaInfoServizi":
                    string query = $"cod_cliente={Uri.EscapeDataString(utente)}&pwd={Uri.EscapeDataString(password)}" +
                        $"&servizi={((bool)r["servizi"] ? 1 : 0)}&condomini={((bool)r["condomini"] ? 1 : 0)}";
                    return new JObject { ["DatiServizi"] = await Invia(new HttpRequestMessage(HttpMethod.Get, _urlCrm + "/script/verifica_servizio.php?" + query)) };

                case "CMessaggioRichiestaAnaCliCaronte":
                case "CMessaggioRichiestaGetClientiCaronte":
                    // Scheda della licenza dal crm; un rifiuto è l'esito della risposta, non un errore del canale
                    JObject anagrafica;
                    try
                    {
                        string md5 = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(utente + password)).Select(b => b.ToString("x2")));
                        anagrafica = JObject.Parse(await Post(_urlCrm + "/api/dati_anagrafica.php", new FormUrlEncodedContent(new Dictionary<string, string> { ["stringamd5"] = md5 })));
                    }
                    catch (HttpRequestException ex)
                    {
                        return new JObject { ["Esito"] = new JObject { ["esito"] = "errore", ["descrizione"] = ex.Message } };
                    }
                    return pTipo == "CMessaggioRichiestaAnaCliCaronte"
                        ? new JObject { ["Esito"] = new JObject { ["esito"] = "OK" }, ["Anagrafica"] = anagrafica }
                        : new JObject { ["Esito"] = new JObject { ["esito"] = "OK" }, ["Anagrafiche"] = new JArray(anagrafica) };

                case "CMessaggioRichiestaGetCondomini":
                    var condomini = JObject.Parse(await Post(_urlCrm + "/api/lista_condomini.php", new FormUrlEncodedContent(new Dictionary<string, string> { ["cod_cliente"] = (string)r["codice_licenza"] })))["condomini"];
                    return new JObject
                    {
                        ["condomini"] = new JArray(condomini.Select(c => new JObject
                        {
                            ["condominio_id"] = (string)c["idcondominio"],
                            ["codice_fiscale"] = c["cf"],
                            ["nome_condominio"] = c["nome"],
                            ["attivo"] = (int)c["attivo"] == 1,
                            ["archiviato"] = (int)c["archiviato"] == 1,
                            ["modificabile"] = c["modificabile"],
                            ["indirizzo"] = new JObject
                            {
                                ["via"] = c["indirizzo"], ["civico"] = c["civico"], ["localita"] = c["localita"], ["comune"] = c["comune"],
                                ["provincia"] = c["provincia"], ["cap"] = c["cap"], ["lat"] = c["lat"], ["lng"] = c["lng"], ["presso"] = c["presso"]
                            }
                        }))
                    };

                case "CMessaggioRichiestaFileXmlCondomini":
                    await Post(_urlCrm + "/api/filexml_condomini.php", ConFile((string)r["PercorsoFile"], "aggiorna", (bool)r["Aggiorna"] ? "1" : "0"));
                    return new JObject();

                case "CMessaggioRichiestaUploadDatiPrivacy":
                    await Post($"{_urlCrm}/servizi/privacy/script/parser.php?cod_cliente={Uri.EscapeDataString(utente)}&password={Uri.EscapeDataString(password)}", ConFile((string)r["PercorsoFile"]));
                    return new JObject();

                case "CMessaggioRichiestaDurc":
                    var corpo = new JObject { ["cod_cliente"] = utente, ["password"] = password, ["cod_fiscale"] = r["cod_fiscale"], ["applicativo"] = r["applicativo"] };
                    return new JObject { ["RispostaDurc"] = JToken.Parse(await Post(_urlDurc + "/geco", new StringContent(corpo.ToString(), Encoding.UTF8, "application/json"))) };

                default:
                    throw new Exception($"Messaggio '{pTipo}' non gestito dal launcher");
            }
        }

        private static MultipartFormDataContent ConFile(string pPercorso, params string[] pCampi)
        {
            var contenuto = new MultipartFormDataContent();
            for (int i = 0; i + 1 < pCampi.Length; i += 2) contenuto.Add(new StringContent(pCampi[i + 1]), pCampi[i]);
            contenuto.Add(new ByteArrayContent(File.ReadAllBytes(pPercorso)), "file", Path.GetFileName(pPercorso));
            return contenuto;
        }

        private static Task<string> Post(string pUrl, HttpContent pContenuto) => Invia(new HttpRequestMessage(HttpMethod.Post, pUrl) { Content = pContenuto });

        private static async Task<string> Invia(HttpRequestMessage pRichiesta)
        {
            using (HttpResponseMessage risposta = await _http.SendAsync(pRichiesta))
            {
                string testo = await risposta.Content.ReadAsStringAsync();
                if (!risposta.IsSuccessStatusCode)
                {
                    throw new HttpRequestException($"{(int)risposta.StatusCode} {risposta.ReasonPhrase} ({pRichiesta.RequestUri}): {testo}");
                }
                return testo;
            }
        }
    }
}
