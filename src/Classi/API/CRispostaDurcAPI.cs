using System.Collections.Generic;

namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Risposta del servizio durc alla richiesta info (url_api_durc + "/geco"), anche via launcher: una voce per codice
    /// fiscale richiesto. Le date sono stringhe, esito è il valore numerico di CStatoDurcFornitoreEnum.
    /// </summary>
    public class CRispostaDurcAPI
    {
        public List<Richiedente> richiedenti { get; set; } = new List<Richiedente>();

        public class Richiedente
        {
            public string cf { get; set; }
            public Richiesta richiesta { get; set; }
        }

        public class Richiesta
        {
            public string data_richiesta { get; set; }
            public int? esito { get; set; }
            /// <summary>
            /// Presente solo quando il durc è stato emesso; file è il pdf in base64.
            /// </summary>
            public Durc durc { get; set; }
        }

        public class Durc
        {
            public string data_scadenza { get; set; }
            public string nome_file { get; set; }
            public string file { get; set; }
        }
    }
}
