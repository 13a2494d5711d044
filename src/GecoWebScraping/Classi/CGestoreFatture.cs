// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using GecoWebScraping;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using CodicePerDLL.Classi.Dati;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;
using TestScrapingLauncher;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.API;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Classi.Operazioni;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using Microsoft.Web.WebView2.WinForms;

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
