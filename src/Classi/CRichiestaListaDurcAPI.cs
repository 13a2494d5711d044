/*
 * Holds the request and response shapes for a DURC list API. The request carries client
 * credentials, a date range and state codes. Each response item describes one DURC request with
 * its fiscal code, dates, state, id, business name and sender PEC.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace TestScrapingLauncher.Classi
{
    public class CRichiestaListaDurcAPI
    {
        /// <summary>
        /// Defaults to "caronte", so callers do not need to set it.
        /// </summary>
        public string applicativo { get; set; } = "caronte";
        public string cod_cliente { get; set; }
        public string password { get; set; }
        /// <summary>
        /// Both date bounds are plain strings, sent in whatever format the caller supplies.
        /// </summary>
        public string da_data { get; set; }
        public string a_data { get; set; }
        public List<int> stati { get; set; }

    }

    public class CRichiestaListaDurcAPIResponse
    {
        public string cf { get; set; }
        public string data_richiesta { get; set; }
        public string sog_richiedente { get; set; }
        public int stato { get; set; }
        public string data_scadenza { get; set; }
        public string durc_id { get; set;}
        public string ragione_sociale { get; set; }
        public string pec_mittente { get; set; }

    }
}
