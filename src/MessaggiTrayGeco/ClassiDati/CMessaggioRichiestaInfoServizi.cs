// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using MessaggiTrayGeco.ClassiDati;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CMessaggioRichiestaInfoServizi : CMessaggioRichiestaBase
    {
        public bool servizi { get; set; }
        public bool condomini { get; set; }
    }
}
