// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping;
using GecoWebScraping.Classi;
using Microsoft.Web.WebView2.WinForms;

namespace GecoWebScraping
{
    public partial class FrmEdge : Form
    {
        public FrmEdge(string pIdentificativo) { }
        public CLogWriter logWriter { get; set; }
        public bool DebugConsole { get; set; }
        public bool SvuotaCache { get; set; }
        public bool AutenticazioneConSPID { get; set; }
        public bool AutenticazioneConCredenzialiCAFBPM { get; set; }
        public string CartellaDownloadFiles { get; set; }
        public bool SeparaInCartellePerCondominio { get; set; }
        public void SetCancellationToken(CancellationTokenSource pCts) => throw new NotImplementedException();
        public Task<CEsitoOperazione> InizializzaWebBrowser() => throw new NotImplementedException();
        public void MostraFinestraBrowser() => throw new NotImplementedException();
        public void ImpostaZoom(double pZoom) => throw new NotImplementedException();
        public void ResetOperazioneInCorso() => throw new NotImplementedException();
        public WebView2 getBrowser() => throw new NotImplementedException();
        public Task NavigaEAttendiPagina(string pUrl, int pTimeoutSecondi = 30) => throw new NotImplementedException();
        public Task<bool> WaitForVisibility(string pSelettore, int pTimeoutSecondi) => throw new NotImplementedException();
        public Task ImpostaTestoCampoForm(string pIdCampo, string pValore) => throw new NotImplementedException();
        public Task querySelectorAllClick(string pSelettore) => throw new NotImplementedException();
        public Task<CEsitoOperazione> VerificaAutenticazioneAsync(string pUtente, string pPassword, string pPin, CancellationTokenSource pCts, int pTimeout, bool pMostraBrowser, TipoLoginEnum pTipoLogin, bool pFlag, bool pDeterminaScadenzaPwd) => throw new NotImplementedException();
        public CEsitoOperazione OttieniFileF24Sync(string pUtente, string pPassword, string pPin, string pCfPiva, string pArg5, DateTime pDallaData, DateTime pAllaData, TipoFileF24Enum pTipoFile, FormatoFile pFormato, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag) => throw new NotImplementedException();
        public CEsitoOperazione OttieniFattureXMLSync(string pUtente, string pPassword, string pPin, DateTime pDallaData, DateTime pAllaData, List<string> pListaCfPiva, List<string> pDatiSugeco, List<string> pRegistraPrimaNota, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pFlag1, int pTimeout, List<string> pNomiFilesDaElaborare, bool pMostraBrowser, bool pFlag2, bool pEscludiSdiTmax, bool pFlag3, bool pCreaCartellaPerSoggetto, TipoLoginEnum pTipoLogin, string pCartella, bool pFlag4, bool pFattureEmesse) => throw new NotImplementedException();
        public CEsitoOperazione OttieniFileCertificazioniSync(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CSoggettoFiscale> pSoggetti, int pAnno, FormatoFile pFormato, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag, int pTimeout) => throw new NotImplementedException();
        public CEsitoOperazione VerificaDatiCatastaliSync(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CDatiCatastali_Richiesta> pLista, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag, object pArg13, int pTimeout) => throw new NotImplementedException();
    }
}
