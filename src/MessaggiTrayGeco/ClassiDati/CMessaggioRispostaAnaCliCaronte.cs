// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public partial class CMessaggioRispostaAnaCliCaronte : CMessaggioNamedPipesBase
    {
        public CEsitoOperazione Esito { get; set; }
        public CAnagraficaClienteMsg Anagrafica { get; set; }
    }
}
