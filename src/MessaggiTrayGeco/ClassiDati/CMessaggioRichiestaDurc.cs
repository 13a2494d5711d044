// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using MessaggiTrayGeco.ClassiDati;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CMessaggioRichiestaDurc : CMessaggioRichiestaBase
    {
        public List<string> cod_fiscale { get; set; } = new List<string>();
        public string applicativo { get; set; }
    }
}
