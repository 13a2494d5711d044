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

namespace TestScrapingLauncher.Classi
{
    public partial class UcListaSoggettiFiscali : UcBase
    {
        public UcListaSoggettiFiscali(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) { }
        public List<CConfigurazioneProfiloCaronte> listaProfili { get; set; } = new List<CConfigurazioneProfiloCaronte>();
        public bool AttivaSelezione { get; set; }
        public bool MostraSoloUltimiAggiunti { get; set; }
        public bool ConsentiModificaSoggettiFiscali { get; set; }
        public bool MostraAncheRappresentanteLegale { get; set; }
        public bool DisattivaControlloServizi { get; set; }
        public bool AutoInserimentoSeVuoti { get; set; }
        public bool DoppioClickApreSoggetto { get; set; }
        public bool AbilitaVerifica { get; set; }
        public bool DisabilitaCondominiSenzaLicenza { get; set; }
        public bool AbilitaIncollaDaExcel { get; set; }
        public bool SceltaUnicoElemento { get; set; }
        public List<string> listaCFSoggettiDaPreSelezionare { get; set; } = new List<string>();
        public bool Verifica { get; set; }
        public Task<List<CSoggettoFiscale>> MostraForm() => throw new NotImplementedException();
    }
}
