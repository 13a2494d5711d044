// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using MessaggiTrayGeco.ClassiDati;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CMessaggioRichiestaFileXmlCondomini : CMessaggioRichiestaBase
    {
        public string PercorsoFile { get; set; }
        public bool Aggiorna { get; set; }
    }
}
