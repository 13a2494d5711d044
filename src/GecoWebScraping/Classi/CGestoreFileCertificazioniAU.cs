// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreFileCertificazioniAU
    {
        public CGestoreFileCertificazioniAU(FrmEdge pBrowser) { }
        public Task<CEsitoOperazione> OttieniFile(string pUtente, string pPassword, string pPin, string pCodiceSegreto, int pAnno, List<CSoggettoFiscale> pSoggetti, FormatoFile pFormato, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, bool pDownloadFile, string pCartella, IProgress<CProgressoElaborazione> pProgress) => throw new NotImplementedException();
    }
}
