// Stand-in for the CRM's customer portal opened in the program's browser: login (a plain stand-in that
// accepts any licence code and password), home with the side menu (#kt_aside) and quick panel
// (#kt_quick_panel_toggle, mrdoc.php), DUVRI publication, condominium privacy, data change and MrDoc requests.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace CrmServer
{
    public static class Portale
    {
        public static void Registra()
        {
            Server.Rotte["/login.php"] = Login;
            Server.Rotte["/index.php"] = r => ConLogin(r, () => Pagina("Area personale", $"<p>Benvenuto, licenza {Enc(r.Utente)}.</p>"));
            Server.Rotte["/clienti/duvri.php"] = r => ConLogin(r, () => PaginaRichieste(r, "duvri", "Pubblicazione Duvri-Dvr", new[] { "condominio", "descrizione" }, true));
            Server.Rotte["/clienti/vardati.php"] = r => ConLogin(r, () => PaginaRichieste(r, "vardati", "Variazione dati",
                new[] { "ragione_sociale", "codice_fiscale", "indirizzo", "cap", "comune", "provincia", "email", "pec", "telefono", "note" }, false));
            Server.Rotte["/mrdoc.php"] = r => ConLogin(r, () => PaginaRichieste(r, "mrdoc", "MrDoc - Richiesta documenti catastali",
                new[] { "comune", "foglio", "particella", "subalterno", "note" }, false));
            Server.Rotte["/clienti/privacy.php"] = r => ConLogin(r, () => Privacy(r));
            // Pagine pubbliche del sito: notizie (i servizi del catalogo), download e registrazione
            Server.Rotte["/notizie.php"] = r => Risposta.Html("<!DOCTYPE html><html><head><meta charset='utf-8'><title>Notizie</title></head><body><h1>Notizie</h1><ul>" +
                string.Concat(Crm.Catalogo().Properties().Select(p => "<li>" + Enc((string)p.Value["Nome"]) + "</li>")) + "</ul></body></html>");
            Server.Rotte["/download.php"] = r => Risposta.Html("<!DOCTYPE html><html><head><meta charset='utf-8'><title>Download</title></head><body><h1>Download</h1><ul>" +
                string.Concat((Directory.Exists(Path.Combine(Server.CartellaDati, "download")) ? Directory.GetFiles(Path.Combine(Server.CartellaDati, "download")) : new string[0])
                    .Select(f => "<li>" + Enc(Path.GetFileName(f)) + "</li>")) + "</ul></body></html>");
            Server.Rotte["/registrazione.php"] = r => PaginaRichieste(r, "registrazione", "Registrazione", new[] { "ragione_sociale", "codice_fiscale", "email", "telefono" }, false);
        }

        private static string Enc(string pTesto) => WebUtility.HtmlEncode(pTesto ?? "");

        private static Risposta ConLogin(Richiesta r, Func<Risposta> pPagina)
        {
            return string.IsNullOrEmpty(r.Utente) ? Risposta.Redirect("/login.php") : pPagina();
        }

        private static Risposta Login(Richiesta r)
        {
            string errore = "";
            if (r.Metodo == "POST")
            {
                string utente = r.Form["username"];
                if (!string.IsNullOrEmpty(utente) && !string.IsNullOrEmpty(r.Form["pwd"]))
                {
                    Risposta risposta = Risposta.Redirect("/index.php");
                    risposta.Cookie = "crm_utente=" + WebUtility.UrlEncode(utente) + "; Path=/";
                    return risposta;
                }
                errore = "<p class='errore'>Inserire codice licenza e password</p>";
            }
            return Risposta.Html("<!DOCTYPE html><html><head><meta charset='utf-8'><title>Accesso area clienti</title></head><body>" +
                "<h1>Accesso area clienti</h1>" + errore +
                "<form method='post' action='/login.php'>" +
                "<label>Codice licenza <input type='text' name='username' id='username'></label><br>" +
                "<label>Password <input type='password' name='pwd' id='pwd'></label><br>" +
                "<input type='submit' value='Accedi'></form></body></html>");
        }

        /// <summary>
        /// Struttura comune delle pagine dopo il login: menu laterale e pannello rapido con il link a MrDoc.
        /// </summary>
        private static Risposta Pagina(string pTitolo, string pCorpo)
        {
            return Risposta.Html("<!DOCTYPE html><html><head><meta charset='utf-8'><base href='/'><title>" + Enc(pTitolo) + "</title></head><body>" +
                "<div id='kt_aside'><a href='index.php'>Home</a> | <a href='clienti/duvri.php'>Duvri</a> | " +
                "<a href='clienti/privacy.php?op=cond'>Privacy condomini</a> | <a href='clienti/vardati.php'>Variazione dati</a></div>" +
                "<button id='kt_quick_panel_toggle' onclick=\"document.getElementById('kt_quick_panel').style.display='block'\">Servizi</button>" +
                "<div id='kt_quick_panel' style='display:none'><a href='mrdoc.php'>MrDoc</a></div>" +
                "<h1>" + Enc(pTitolo) + "</h1>" + pCorpo + "</body></html>");
        }

        /// <summary>
        /// Pagina con un modulo: ogni invio è registrato in portale/[nome]_[utente].json ed elencato sotto il modulo.
        /// </summary>
        private static Risposta PaginaRichieste(Richiesta r, string pNome, string pTitolo, string[] pCampi, bool pConFile)
        {
            string archivio = Path.Combine("portale", pNome + "_" + Server.NomeSicuro(r.Utente) + ".json");
            List<JObject> richieste = Server.LeggiJson<List<JObject>>(archivio);
            string esito = "";
            if (r.Metodo == "POST")
            {
                JObject richiesta = new JObject { ["data"] = DateTime.Now };
                foreach (string campo in pCampi) richiesta[campo] = r.Form[campo] ?? "";
                FileCaricato file = r.Files.FirstOrDefault(f => f.Campo == "documento" && f.Dati.Length > 0);
                if (file != null)
                {
                    string cartella = Path.Combine(Server.CartellaDati, "portale", pNome + "_" + Server.NomeSicuro(r.Utente));
                    Directory.CreateDirectory(cartella);
                    File.WriteAllBytes(Path.Combine(cartella, file.Nome), file.Dati);
                    richiesta["documento"] = file.Nome;
                }
                richieste.Add(richiesta);
                Server.ScriviJson(archivio, richieste);
                esito = "<p class='esito'>Richiesta registrata</p>";
            }
            string modulo = $"<form method='post' action='{r.Percorso.TrimStart('/')}'" + (pConFile ? " enctype='multipart/form-data'>" : ">") +
                string.Concat(pCampi.Select(c => $"<label>{c} <input type='text' name='{c}'></label><br>")) +
                (pConFile ? "<label>documento <input type='file' name='documento'></label><br>" : "") +
                "<input type='submit' value='Invia'></form>";
            string elenco = "<ul>" + string.Concat(richieste.Select(x => "<li>" + Enc(string.Join(" - ", x.Properties().Select(p => p.Value.ToString()))) + "</li>")) + "</ul>";
            return Pagina(pTitolo, esito + modulo + elenco);
        }

        /// <summary>
        /// Condomini della licenza (quelli inviati con il file xml) e se i loro dati privacy sono arrivati.
        /// </summary>
        private static Risposta Privacy(Richiesta r)
        {
            string filePrivacy = Path.Combine(Server.CartellaDati, "privacy", Server.NomeSicuro(r.Utente) + ".dat");
            HashSet<string> conPrivacy = new HashSet<string>(File.Exists(filePrivacy)
                ? File.ReadAllLines(filePrivacy).Where(l => l.StartsWith("010|")).Select(l => l.Split('|').ElementAtOrDefault(9) ?? "")
                : Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);
            string righe = string.Concat(Crm.CondominiLicenza(r.Utente).Select(c =>
                $"<tr><td>{Enc(c.cf)}</td><td>{Enc(c.nome)}</td><td>{Enc(c.comune)}</td><td>{(conPrivacy.Contains(c.cf) ? "dati privacy ricevuti" : "dati privacy mancanti")}</td></tr>"));
            return Pagina("Privacy condomini", "<table id='condomini'><tr><th>Codice fiscale</th><th>Nome</th><th>Comune</th><th>Privacy</th></tr>" + righe + "</table>");
        }
    }
}
