using System.Collections.Generic;
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRispostaGetCondomini : CMessaggioNamedPipesBase
    {
        /// <summary>
        /// The list starts empty when the reply has no condomini key.
        /// </summary>
        public List<CCondominioMsg> condomini { get; set; } = new List<CCondominioMsg>();
    }
}
