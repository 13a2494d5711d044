// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CRispostaDurcAPI_Durc
    {
        public string data_scadenza { get; set; }
        public string nome_file { get; set; }
        public string file { get; set; }
    }
}
