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
    public partial class CParametriLancioOperazioneBase
    {
        public CModalitaLancioOperazioneEnum ModalitaLancioOperazione { get; set; }
        public bool MostraBrowser { get; set; }
        public bool ProduceFiles { get; set; }
        public bool AbilitaProfiliMultipli { get; set; }
        public bool AbilitaCondominiMultipli { get; set; }
        public bool AbilitaSceltaCondomini { get; set; }
        public bool AbilitaOperazioneVerifica { get; set; }
        public bool AbilitaIncollaDaExcel { get; set; }
        public bool AbilitaControlloServiziNeiGestori { get; set; }
        public bool DisabilitaCondominiSenzaLicenza { get; set; }
        public bool UtilizzaUltimiParametriLancio { get; set; }
        public bool RichiedeCredenzialiAde { get; set; }
        public bool RichiediCodiceFiscale { get; set; }
        public bool SoloProfiliCaf { get; set; }
    }
}
