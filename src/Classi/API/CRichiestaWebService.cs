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

namespace TestScrapingLauncher.Classi.API
{
    public partial class CRichiestaWebService
    {
        public CRichiestaWebService(string pNomeWebService) { }
        public string urlBase { get; set; }
        public string nomeWebService { get; set; }
        public string urlCompleto { get; set; }
        public CRichiestaWebService AggiungiParametro(string pNome, string pValore, TipoParametroEnum pTipo) => throw new NotImplementedException();
        public void MostraParametri() => throw new NotImplementedException();
        public Task<string> GetAsync() => throw new NotImplementedException();
        public Task<string> PostAsync() => throw new NotImplementedException();
        public Task<string> PostJSONAsync(string pJson) => throw new NotImplementedException();
        public Task<string> PostXMLSoggettiAsync(string pPercorsoFile) => throw new NotImplementedException();
        public CRispostaJsonApiCrm DeserializzaRispostaAPI(string pRisposta) => throw new NotImplementedException();
        public static string UploadFilesToRemoteUrl(string pUrl, string[] pFiles, NameValueCollection pParametri) => throw new NotImplementedException();
    }
}
