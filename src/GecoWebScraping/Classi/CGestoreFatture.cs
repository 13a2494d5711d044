// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreFatture
    {
        public CGestoreFatture(FrmEdge pBrowser) { }
        public bool escludiSDITMax { get; set; }
        public List<CDatiFattura> listaFatture { get; } = new List<CDatiFattura>();
        public Task<CEsitoOperazione> InviaRichiesteDelegheAsync(string pUtente, string pPassword, string pPin, string pArg4, string pCodiceSegreto, List<CRichiestaDelega> pRichieste, CancellationToken pToken, bool pMostraBrowser) => throw new NotImplementedException();
        public Task<CEsitoOperazione> OttieniFattureXML(string pUtente, string pPassword, string pPin, DateTime pDallaData, DateTime pAllaData, List<string> pListaCfPiva, List<string> pDatiSugeco, List<string> pRegistraPrimaNota, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, List<string> pNomiFilesDaElaborare, bool pMostraBrowser, bool pSoloVerifica, IProgress<CProgressoElaborazione> pProgress, string pTipologiaUtenza, List<CSoggettoFiscale> pSoggetti, bool pSuddividiPerSDI, bool pVerificaDurc, bool pSalvaPDF, bool pFattureEmesse, bool pConvertip7mInXml) => throw new NotImplementedException();
    }
}
