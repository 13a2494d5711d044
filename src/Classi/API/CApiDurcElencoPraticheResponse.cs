// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CApiDurcElencoPraticheResponse
    {
        public string cf { get; set; }
        public int numero_richieste { get; set; }
        public OrigineRichiestaDurcEnum origine { get; set; }
        public string linkFileDurc { get; set; }
    }
}
