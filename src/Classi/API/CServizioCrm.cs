// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CServizioCrm
    {
        public string Nome { get; set; }
        public string Condomini { get; set; }
        public string Fiscali { get; set; }
        public string Rateo { get; set; }
        public List<CVarianteServizio> Varianti { get; set; } = new List<CVarianteServizio>();
    }
}
