// Stand-in for the DURC web API (the program's setting url_api_durc, here http://127.0.0.1:<port>/durc):
//   POST /durc/geco            {cod_cliente, password, cod_fiscale[]} -> {richiedenti:[{cf, richiesta:{data_richiesta, esito, durc}}]}
//                              a fiscal code not yet known to the licence is stored as a new request (state 0, never requested);
//                              durc {data_scadenza, nome_file, file: base64 PDF} comes with an issued DURC (generated here)
//   POST /durc/geco/richieste  {cod_cliente, password, da_data, a_data, stati[]} -> [{cf, data_richiesta, sog_richiedente, stato,
//                              data_scadenza, durc_id, ragione_sociale, pec_mittente}], by request date and states
//   A PEC received by the SMTP stand-in (Pec.cs) with the lines "codice_licenza:" and "codice_fiscale_durc:" becomes state 1.
//   Moving a request on: GET /durc/admin/stato?cf=CF&stato=N[&cod_cliente=LIC][&ragione_sociale=NAME] (creates it when
//   cod_cliente is given and it does not exist); 5 issues the DURC (valid 120 days, then answered as 4).
// States as CStatoDurcFornitoreEnum: 0 never requested, 1 new request, 2 in progress, 3 cancelled, 4 expired, 5 valid,
// 6 not present. The licence code and password must be given, but they are not checked: this is no licence check.
// Requests are kept in <data>/durc/richieste.json, which can also be edited between calls.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CrmServer
{
    public class RichiestaDurc
    {
        public string cod_cliente;
        public string cf;
        public int stato;
        public string data_richiesta;
        public string sog_richiedente;
        public string pec_mittente;
        public string ragione_sociale;
        public string durc_id;
        public string data_scadenza;
    }

    public static class Durc
    {
        private const string FileRichieste = "durc/richieste.json";
        private const int Valido = 5, Scaduto = 4, NuovaRichiesta = 1;
        // Le richieste arrivano anche dal server smtp, su un altro thread
        private static readonly object _lock = new object();

        public static void Registra()
        {
            Server.Rotte["/durc/geco"] = r => ConLicenza(r, InfoDurc);
            Server.Rotte["/durc/geco/richieste"] = r => ConLicenza(r, ElencoRichieste);
            Server.Rotte["/durc/admin/stato"] = CambiaStato;
        }

        private static string Oggi => DateTime.Today.ToString("yyyy-MM-dd");

        private static Risposta ConLicenza(Richiesta r, Func<JObject, List<RichiestaDurc>, object> pGestore)
        {
            JObject corpo = JObject.Parse(string.IsNullOrEmpty(r.Corpo) ? "{}" : r.Corpo);
            if (string.IsNullOrEmpty((string)corpo["cod_cliente"]) || string.IsNullOrEmpty((string)corpo["password"]))
                return Risposta.Json(new { errore = "Codice cliente o password mancanti" }, 401);
            lock (_lock)
            {
                List<RichiestaDurc> lista = Server.LeggiJson<List<RichiestaDurc>>(FileRichieste);
                object risposta = pGestore(corpo, lista);
                Server.ScriviJson(FileRichieste, lista);
                return Risposta.Json(risposta);
            }
        }

        private static int Stato(RichiestaDurc pRichiesta)
        {
            return pRichiesta.stato == Valido && string.Compare(pRichiesta.data_scadenza, Oggi, StringComparison.Ordinal) < 0 ? Scaduto : pRichiesta.stato;
        }

        private static RichiestaDurc Trova(List<RichiestaDurc> pLista, string pCodCliente, string pCf)
        {
            return pLista.FirstOrDefault(x => x.cod_cliente == pCodCliente && string.Equals(x.cf, pCf, StringComparison.OrdinalIgnoreCase));
        }

        private static object InfoDurc(JObject pCorpo, List<RichiestaDurc> pLista)
        {
            string codCliente = (string)pCorpo["cod_cliente"];
            var richiedenti = new List<object>();
            foreach (string cf in pCorpo["cod_fiscale"]?.Values<string>() ?? Enumerable.Empty<string>())
            {
                RichiestaDurc richiesta = Trova(pLista, codCliente, cf);
                if (richiesta == null)
                {
                    richiesta = new RichiestaDurc { cod_cliente = codCliente, cf = cf };
                    pLista.Add(richiesta);
                }
                object durc = richiesta.durc_id == null ? null : new
                {
                    richiesta.data_scadenza,
                    nome_file = richiesta.durc_id + ".pdf",
                    file = Convert.ToBase64String(PdfDurc(richiesta))
                };
                richiedenti.Add(new { cf, richiesta = new { richiesta.data_richiesta, esito = Stato(richiesta), durc } });
            }
            return new { richiedenti };
        }

        /// <summary>
        /// Richieste della licenza negli stati chiesti (nessuno: tutti); il periodo vale per la data della richiesta,
        /// quelle mai richieste restano.
        /// </summary>
        private static object ElencoRichieste(JObject pCorpo, List<RichiestaDurc> pLista)
        {
            string codCliente = (string)pCorpo["cod_cliente"], da = (string)pCorpo["da_data"], a = (string)pCorpo["a_data"];
            List<int> stati = pCorpo["stati"]?.Type == JTokenType.Array ? pCorpo["stati"].Values<int>().ToList() : new List<int>();
            return pLista.Where(x => x.cod_cliente == codCliente && (stati.Count == 0 || stati.Contains(Stato(x))) &&
                    (x.data_richiesta == null || ((da == null || string.Compare(x.data_richiesta, da, StringComparison.Ordinal) >= 0) &&
                                                  (a == null || string.Compare(x.data_richiesta, a, StringComparison.Ordinal) <= 0))))
                .Select(x => new { x.cf, x.data_richiesta, x.sog_richiedente, stato = Stato(x), x.data_scadenza, x.durc_id, x.ragione_sociale, x.pec_mittente })
                .ToList();
        }

        /// <summary>
        /// Richiesta di durc arrivata via PEC (Pec.cs).
        /// </summary>
        public static void RichiestaViaPec(string pCodCliente, string pCf, string pCfCondominio, string pPecMittente)
        {
            lock (_lock)
            {
                List<RichiestaDurc> lista = Server.LeggiJson<List<RichiestaDurc>>(FileRichieste);
                RichiestaDurc richiesta = Trova(lista, pCodCliente, pCf);
                if (richiesta == null)
                {
                    richiesta = new RichiestaDurc { cod_cliente = pCodCliente, cf = pCf };
                    lista.Add(richiesta);
                }
                richiesta.stato = NuovaRichiesta;
                richiesta.data_richiesta = Oggi;
                richiesta.sog_richiedente = pCfCondominio;
                richiesta.pec_mittente = pPecMittente;
                Server.ScriviJson(FileRichieste, lista);
            }
        }

        private static Risposta CambiaStato(Richiesta r)
        {
            string cf = r.Query["cf"], codCliente = r.Query["cod_cliente"];
            if (string.IsNullOrEmpty(cf) || !int.TryParse(r.Query["stato"], out int stato) || stato < 0 || stato > 6)
                return Risposta.Json(new { errore = "Parametri: cf, stato (0-6), cod_cliente facoltativo" }, 400);
            lock (_lock)
            {
                List<RichiestaDurc> lista = Server.LeggiJson<List<RichiestaDurc>>(FileRichieste);
                List<RichiestaDurc> trovate = lista.Where(x => string.Equals(x.cf, cf, StringComparison.OrdinalIgnoreCase) && (codCliente == null || x.cod_cliente == codCliente)).ToList();
                if (trovate.Count == 0 && codCliente != null)
                {
                    trovate.Add(new RichiestaDurc { cod_cliente = codCliente, cf = cf });
                    lista.AddRange(trovate);
                }
                if (trovate.Count == 0) return Risposta.Json(new { errore = "Nessuna richiesta per " + cf }, 404);
                foreach (RichiestaDurc richiesta in trovate)
                {
                    richiesta.stato = stato;
                    richiesta.ragione_sociale = r.Query["ragione_sociale"] ?? richiesta.ragione_sociale;
                    if (stato != 0 && richiesta.data_richiesta == null) richiesta.data_richiesta = Oggi;
                    if (stato == Valido)
                    {
                        richiesta.durc_id = "INAIL_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                        richiesta.data_scadenza = DateTime.Today.AddDays(120).ToString("yyyy-MM-dd");
                    }
                }
                Server.ScriviJson(FileRichieste, lista);
                return Risposta.Json(trovate);
            }
        }

        /// <summary>
        /// Pdf di una pagina con i dati del durc, scritto per intero qui (testo ASCII, font standard Helvetica).
        /// </summary>
        private static byte[] PdfDurc(RichiestaDurc pRichiesta)
        {
            string[] righe =
            {
                "DURC - Documento Unico di Regolarita Contributiva",
                "Codice fiscale: " + pRichiesta.cf,
                "Denominazione: " + pRichiesta.ragione_sociale,
                "Numero protocollo: " + pRichiesta.durc_id,
                "Scadenza validita: " + pRichiesta.data_scadenza,
                "Esito: RISULTA REGOLARE"
            };
            string testo = string.Join("\n", righe.Select((riga, i) => string.Format("BT /F1 12 Tf 50 {0} Td ({1}) Tj ET", 780 - i * 20,
                new string((riga ?? "").Select(c => c < 32 || c > 126 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)"))));
            string[] oggetti =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + testo.Length + " >>\nstream\n" + testo + "\nendstream"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> posizioni = new List<int>();
            for (int i = 0; i < oggetti.Length; i++)
            {
                posizioni.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(oggetti[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(oggetti.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int posizione in posizioni) pdf.Append(posizione.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(oggetti.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
