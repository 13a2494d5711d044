// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CRispostaDurcAPI_Richiedente
    {
        public string cf { get; set; }
        public CRispostaDurcAPI_Richiesta richiesta { get; set; }
    }
}
