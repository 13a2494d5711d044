// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Controlli
{
    public partial class TMaxRadButton : RadButton
    {
        public bool OperazioneConcessa { get; set; }
        public RadSvgImage SvgImagePos { get; set; }
    }
}
