// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;
using TestScrapingLauncher.Classi.API;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CMessaggioRispostaDurc : CMessaggioNamedPipesBase
    {
        public CRispostaDurcAPI RispostaDurc { get; set; }
    }
}
