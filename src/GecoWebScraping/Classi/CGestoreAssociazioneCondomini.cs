// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreAssociazioneCondomini
    {
        public CGestoreAssociazioneCondomini(FrmEdge pBrowser) { }
        public Task<CEsitoOperazione> AttivaCondomini(string pUtente, string pCodiceFiscale, string pPassword, string pPin, List<CRichiestaAttivazioneCondominio> pRichieste, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, string pCartella, IProgress<CProgressoElaborazione> pProgress) => throw new NotImplementedException();
    }
}
