// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreAssociazioneSDI
    {
        public CGestoreAssociazioneSDI(FrmEdge pBrowser) { }
        public Task<CEsitoOperazione> AssociaSDI(string pUtente, string pPassword, string pPin, List<CSoggettoFiscale> pSoggetti, string pSdi, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress, string pTipologiaUtenza) => throw new NotImplementedException();
    }
}
