// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CDatiCatastaliUI_Richiesta
    {
        public CDatiCatastaliUI_Richiesta(string p1, string p2, string p3, string p4, string p5, string p6, int p7, string p8, string p9, string p10) { }
    }
}
