// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CRispostaJsonApiCrm
    {
        public string contents { get; set; }
    }
}
