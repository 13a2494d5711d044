// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CDatiCatastali_Richiesta
    {
        public CDatiCatastali_Richiesta(string p1, string p2) { }
        public List<CDatiCatastaliUI_Richiesta> listaUI { get; set; } = new List<CDatiCatastaliUI_Richiesta>();
    }
}
