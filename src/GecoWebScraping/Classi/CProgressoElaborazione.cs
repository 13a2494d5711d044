// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CProgressoElaborazione
    {
        public int PercentualeAvanzamento { get; set; }
        public int NumeroElemento { get; set; }
        public int TotaleElementi { get; set; }
        public string MessaggioDaFormattare { get; set; }
        public string MessaggioPersonalizzato { get; set; }
    }
}
