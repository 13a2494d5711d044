// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using MessaggiTrayGeco.ClassiDati;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CCondominioMsg
    {
        public string condominio_id { get; set; }
        public string codice_fiscale { get; set; }
        public string nome_condominio { get; set; }
        public bool? attivo { get; set; }
        public bool? archiviato { get; set; }
        public CIndirizzoMsg indirizzo { get; set; }
        public bool modificabile { get; set; }
    }
}
