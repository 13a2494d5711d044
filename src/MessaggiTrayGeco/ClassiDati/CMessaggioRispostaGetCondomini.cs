// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CMessaggioRispostaGetCondomini : CMessaggioNamedPipesBase
    {
        public List<CCondominioMsg> condomini { get; set; } = new List<CCondominioMsg>();
    }
}
