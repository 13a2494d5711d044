// Stand-in for the vendor's CRM web APIs: services catalogue, subjects of a licence, tickets, privacy and
// telematic uploads, service orders (recorded, unpaid) and the licence server, which always refuses.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace CrmServer
{
    public class Condominio
    {
        public int idcondominio;
        public string cf;
        public string nome;
        public int attivo;
        public int archiviato;
        public string indirizzo;
        public string civico;
        public string localita;
        public string comune;
        public string provincia;
        public string cap;
        public string lat = "";
        public string lng = "";
        public string presso;
        public bool modificabile = true;
    }

    public static class Crm
    {
        private const string LicenzaNonValida = "Licenza non valida o scaduta";

        public static void Registra()
        {
            Server.Rotte["/api/servizi.php"] = Servizi;
            Server.Rotte["/api/lista_condomini.php"] = ListaCondomini;
            Server.Rotte["/api/filexml_condomini.php"] = FileXmlCondomini;
            Server.Rotte["/api/crea_ticket.php"] = CreaTicket;
            Server.Rotte["/servizi/privacy/script/parser.php"] = DatiPrivacy;
            Server.Rotte["/api/invio_file_telematico.php"] = FileTelematico;
            Server.Rotte["/api/ordina_servizi.php"] = OrdinaServizi;
            // Server licenze: rifiuta sempre
            Server.Rotte["/script/verifica_servizio.php"] = r => Risposta.Json(new { licenza_valida = false, messaggio = LicenzaNonValida, servizi = new object[0] });
            Server.Rotte["/api/dati_anagrafica.php"] = r => Risposta.Json(new { contents = LicenzaNonValida }, 403);
        }

        /// <summary>
        /// Catalogo dei servizi (servizi.json accanto all'eseguibile).
        /// </summary>
        public static JObject Catalogo()
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servizi.json")));
        }

        private static Risposta Servizi(Richiesta r)
        {
            if (string.IsNullOrEmpty(r.Form["whois"])) return Risposta.Json(new { contents = "Parametro whois mancante" }, 400);
            return Risposta.Json(new { Servizi = Catalogo() });
        }

        private static string FileCondomini(string pCodiceLicenza) => Path.Combine("condomini", Server.NomeSicuro(pCodiceLicenza) + ".json");

        public static List<Condominio> CondominiLicenza(string pCodiceLicenza) => Server.LeggiJson<List<Condominio>>(FileCondomini(pCodiceLicenza));

        private static Risposta ListaCondomini(Richiesta r)
        {
            string codice = r.Form["cod_cliente"];
            if (string.IsNullOrEmpty(codice)) return Risposta.Json(new { contents = "Codice cliente mancante" }, 400);
            return Risposta.Json(new { condomini = CondominiLicenza(codice) });
        }

        /// <summary>
        /// Xml di AttivazioneLicenzeXML: licenza/codice e i soggetti sotto condomini. Con aggiorna=1 i soggetti
        /// sono uniti a quelli presenti (per cf), altrimenti li sostituiscono.
        /// </summary>
        private static Risposta FileXmlCondomini(Richiesta r)
        {
            FileCaricato file = r.Files.FirstOrDefault(f => f.Campo == "file");
            if (file == null) return Risposta.Json(new { contents = "File mancante" }, 400);
            XElement radice = XDocument.Parse(Encoding.UTF8.GetString(file.Dati)).Root;
            string codice = Figlio(radice.Elements().FirstOrDefault(e => e.Name.LocalName == "licenza"), "codice");
            if (string.IsNullOrEmpty(codice)) return Risposta.Json(new { contents = "Codice licenza mancante nel file" }, 400);

            List<Condominio> lista = r.Form["aggiorna"] == "1" ? CondominiLicenza(codice) : new List<Condominio>();
            XElement elenco = radice.Elements().FirstOrDefault(e => e.Name.LocalName == "condomini");
            int ricevuti = 0;
            foreach (XElement s in elenco?.Elements() ?? Enumerable.Empty<XElement>())
            {
                string cf = Figlio(s, "cf_piva");
                if (string.IsNullOrEmpty(cf)) continue;
                Condominio c = lista.FirstOrDefault(x => string.Equals(x.cf, cf, StringComparison.OrdinalIgnoreCase));
                if (c == null)
                {
                    c = new Condominio { cf = cf, idcondominio = lista.Select(x => x.idcondominio).DefaultIfEmpty(0).Max() + 1 };
                    lista.Add(c);
                }
                c.nome = Figlio(s, "nome");
                c.presso = Figlio(s, "presso");
                c.indirizzo = Figlio(s, "indirizzo");
                c.civico = Figlio(s, "civico");
                c.localita = Figlio(s, "localita");
                c.comune = Figlio(s, "comune");
                c.provincia = Figlio(s, "provincia");
                c.cap = Figlio(s, "cap");
                c.attivo = Figlio(s, "attivo") == "false" ? 0 : 1;
                ricevuti++;
            }
            Server.ScriviJson(FileCondomini(codice), lista);
            File.WriteAllBytes(Path.Combine(Server.CartellaDati, "condomini", Server.NomeSicuro(codice) + ".xml"), file.Dati);
            return Risposta.Json(new { contents = "File ricevuto", condomini = ricevuti });
        }

        private static string Figlio(XElement pElemento, string pNome)
        {
            return pElemento?.Elements().FirstOrDefault(e => e.Name.LocalName == pNome)?.Value;
        }

        private static Risposta CreaTicket(Richiesta r)
        {
            if (string.IsNullOrEmpty(r.Form["cod_cliente"])) return Risposta.Json(new { contents = "Codice cliente mancante" });
            if (string.IsNullOrEmpty(r.Form["oggetto"]) || string.IsNullOrEmpty(r.Form["messaggio"])) return Risposta.Json(new { contents = "Oggetto e messaggio sono obbligatori" });
            if (r.Files.Count > 5) return Risposta.Json(new { contents = "Sono ammessi al massimo 5 allegati" });

            var (numero, cartella) = Server.NuovaCartellaNumerata("ticket");
            foreach (FileCaricato f in r.Files) File.WriteAllBytes(Path.Combine(cartella, f.Nome), f.Dati);
            Server.ScriviJson(Path.Combine(cartella, "ticket.json"), new
            {
                cod_cliente = r.Form["cod_cliente"],
                oggetto = r.Form["oggetto"],
                messaggio = r.Form["messaggio"],
                codice_gruppo = r.Form["codice_gruppo"],
                priorita = r.Form["priorita"],
                ticket_presente = r.Form["ticket_presente"],
                verifica_testo = r.Form["verifica_testo"],
                allegati = r.Files.Select(f => f.Nome),
                data = DateTime.Now
            });
            return Risposta.Json(new { contents = "Ticket inviato", id_ticket = numero });
        }

        /// <summary>
        /// File dei dati privacy: righe 010 (condominio e responsabile esterno) e 020 (altri responsabili).
        /// </summary>
        private static Risposta DatiPrivacy(Richiesta r)
        {
            string codice = r.Query["cod_cliente"];
            FileCaricato file = r.Files.FirstOrDefault(f => f.Campo == "file");
            if (string.IsNullOrEmpty(codice) || file == null) return Risposta.Json(new { contents = "Codice cliente o file mancante" }, 400);
            string[] righe = Encoding.UTF8.GetString(file.Dati).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < righe.Length; i++)
            {
                if (!righe[i].StartsWith("010|") && !righe[i].StartsWith("020|")) return Risposta.Json(new { contents = $"Riga {i + 1} non valida" }, 400);
            }
            Directory.CreateDirectory(Path.Combine(Server.CartellaDati, "privacy"));
            File.WriteAllBytes(Path.Combine(Server.CartellaDati, "privacy", Server.NomeSicuro(codice) + ".dat"), file.Dati);
            return Risposta.Json(new { contents = "Dati ricevuti", condomini = righe.Count(x => x.StartsWith("010|")) });
        }

        private static Risposta FileTelematico(Richiesta r)
        {
            FileCaricato file = r.Files.FirstOrDefault(f => f.Campo == "file");
            if (string.IsNullOrEmpty(r.Form["cod_cliente"]) || file == null) return Risposta.Json(new { contents = "Codice cliente o file mancante" });

            var (numero, cartella) = Server.NuovaCartellaNumerata("telematici");
            File.WriteAllBytes(Path.Combine(cartella, file.Nome), file.Dati);
            Server.ScriviJson(Path.Combine(cartella, "richiesta.json"), new
            {
                cod_cliente = r.Form["cod_cliente"],
                tipo_file = r.Form["tipo_file"],
                tipo_fatturazione = r.Form["tipo_fatturazione"],
                soggetti = r.Form["soggetti"],
                file = file.Nome,
                data = DateTime.Now
            });
            return Risposta.Json(new { contents = "File inviato", id_pratica = numero });
        }

        /// <summary>
        /// Ordine di servizi del catalogo (codici separati da virgola): registrato e risposto come non pagato.
        /// </summary>
        private static Risposta OrdinaServizi(Richiesta r)
        {
            string codice = r.Form["cod_cliente"];
            List<string> servizi = (r.Form["servizi"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            if (string.IsNullOrEmpty(codice) || servizi.Count == 0) return Risposta.Json(new { contents = "Codice cliente o servizi mancanti" }, 400);
            JObject catalogo = Catalogo();
            string sconosciuto = servizi.FirstOrDefault(s => catalogo[s] == null);
            if (sconosciuto != null) return Risposta.Json(new { contents = $"Servizio sconosciuto: {sconosciuto}" }, 400);

            List<JObject> ordini = Server.LeggiJson<List<JObject>>("ordini.json");
            int numero = ordini.Count + 1;
            ordini.Add(JObject.FromObject(new { id_ordine = numero, cod_cliente = codice, servizi, data = DateTime.Now, pagato = false }));
            Server.ScriviJson("ordini.json", ordini);
            return Risposta.Json(new { contents = "Ordine registrato, in attesa di pagamento", id_ordine = numero, pagato = false });
        }
    }
}
