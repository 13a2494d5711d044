// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi.API;

namespace GecoWebScraping.Classi
{
    public partial class CServizio
    {
        public string codice { get; set; }
        public string nome { get; set; }
        public string descr { get; set; }
        public bool abilitato { get; set; }
        public bool ha_gestione_condomini { get; set; }
        public bool ha_gestione_fiscali { get; set; }
        public bool ha_gestione_ratei { get; set; }
        public List<CVarianteServizio> varianti { get; set; } = new List<CVarianteServizio>();
    }
}
