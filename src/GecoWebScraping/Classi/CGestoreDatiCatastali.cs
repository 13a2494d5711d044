// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreDatiCatastali
    {
        public CGestoreDatiCatastali(FrmEdge pBrowser) { }
        public Task<CEsitoOperazione> EffettuaVerifica(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CDatiCatastali_Richiesta> pLista, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress) => throw new NotImplementedException();
    }
}
