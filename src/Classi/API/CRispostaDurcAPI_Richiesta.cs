// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CRispostaDurcAPI_Richiesta
    {
        public string data_richiesta { get; set; }
        public int? esito { get; set; }
        public CRispostaDurcAPI_Durc durc { get; set; }
    }
}
