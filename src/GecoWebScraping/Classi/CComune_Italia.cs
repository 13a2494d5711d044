// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CComune_Italia
    {
        public string nome { get; set; }
        public string codiceCatastale { get; set; }
        public string provincia { get; set; }
        public string cap { get; set; }
    }
}
