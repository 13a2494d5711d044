// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CCondominio
    {
        public string codice { get; set; }
        public string amministratore { get; set; }
        public string tipo { get; set; }
        public string nome { get; set; }
        public string c_fisc { get; set; }
        public string indirizzo { get; set; }
        public string civico { get; set; }
        public string cap { get; set; }
        public string comune { get; set; }
        public string provincia { get; set; }
        public string nome_cassa1 { get; set; }
        public string nome_fondo1 { get; set; }
    }
}
