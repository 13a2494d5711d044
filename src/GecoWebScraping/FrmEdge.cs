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
    }
}
