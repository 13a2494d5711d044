// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;
using MessaggiTrayGeco.ClassiDati;

namespace GecoWebScraping.Classi
{
    public partial class CRispostaJsonApiGetAnagraficaDaCrm
    {
        public string codice_licenza { get; set; }
        public string password_licenza { get; set; }
        public string ragione_sociale { get; set; }
        public string cf { get; set; }
        public string iva { get; set; }
        public string email { get; set; }
        public string pec { get; set; }
        public string sdi { get; set; }
        public string indirizzo { get; set; }
        public string civico { get; set; }
        public string cap { get; set; }
        public string comune { get; set; }
        public string provincia { get; set; }
        public string telefono { get; set; }
        public string profilo { get; set; }
        public int demo { get; set; }
        public string data_inserimento { get; set; }
        public string descrizione_per_utente { get; set; }
        public string id { get; set; }
        public static CRispostaJsonApiGetAnagraficaDaCrm FromLauncher(CAnagraficaClienteMsg pAnagrafica) => throw new NotImplementedException();
    }
}
