// Stand-in for the Agenzia delle Entrate portal (see FrmEdge.Portale.cs): the portal can't be reached from this
// installation, so every subject or request given gets an outcome saying so; nothing is downloaded or sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GecoWebScraping.Classi
{
    public class CGestoreAssociazioneCondomini
    {
        public CGestoreAssociazioneCondomini(FrmEdge pBrowser) { }

        public Task<CEsitoOperazione> AttivaCondomini(string pUtente, string pCodiceFiscale, string pPassword, string pPin, List<CRichiestaAttivazioneCondominio> pRichieste, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, string pCartella, IProgress<CProgressoElaborazione> pProgress)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile($"Associazione condomini all'incaricato {pCodiceFiscale}", pRichieste.Select(r => r.CodiceFiscaleCondominio)));
        }
    }
}
