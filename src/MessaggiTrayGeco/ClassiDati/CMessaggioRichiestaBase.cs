// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CMessaggioRichiestaBase : CMessaggioNamedPipesBase
    {
        public string Utente { get; set; }
        public string Password { get; set; }
    }
}
