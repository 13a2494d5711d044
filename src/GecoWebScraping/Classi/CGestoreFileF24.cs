// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreFileF24
    {
        public CGestoreFileF24(FrmEdge pBrowser) { }
        public Task<CEsitoOperazione> OttieniFileF24(string pUtente, string pPassword, string pPin, string pCodiceSegreto, DateTime pDallaData, DateTime pAllaData, List<CSoggettoFiscale> pSoggetti, TipoFileF24Enum pTipoFile, FormatoFile pFormato, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress, string pTipologiaUtenza) => throw new NotImplementedException();
    }
}
