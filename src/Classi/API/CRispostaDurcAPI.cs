// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CRispostaDurcAPI
    {
        public List<CRispostaDurcAPI_Richiedente> richiedenti { get; set; } = new List<CRispostaDurcAPI_Richiedente>();
    }
}
