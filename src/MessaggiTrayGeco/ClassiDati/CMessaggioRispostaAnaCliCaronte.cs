/*
 * A reply pairing an operation outcome with one customer record. Both are null until they are
 * assigned.
 */
using GecoWebScraping.Classi;
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRispostaAnaCliCaronte : CMessaggioNamedPipesBase
    {
        public CEsitoOperazione Esito { get; set; }
        public CAnagraficaClienteMsg Anagrafica { get; set; }
    }
}
