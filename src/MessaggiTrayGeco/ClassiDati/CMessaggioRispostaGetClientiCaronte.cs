// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CMessaggioRispostaGetClientiCaronte : CMessaggioNamedPipesBase
    {
        public CEsitoOperazione Esito { get; set; }
        public List<CAnagraficaClienteMsg> Anagrafiche { get; set; } = new List<CAnagraficaClienteMsg>();
    }
}
