/*
 * A reply with an outcome and a customer list. The list starts empty, so a reply with no customers
 * still has a list rather than null.
 */
using GecoWebScraping.Classi;
using System.Collections.Generic;
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRispostaGetClientiCaronte : CMessaggioNamedPipesBase
    {
        public CEsitoOperazione Esito { get; set; }
        public List<CAnagraficaClienteMsg> Anagrafiche { get; set; } = new List<CAnagraficaClienteMsg>();
    }
}
