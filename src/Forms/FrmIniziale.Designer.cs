namespace TestScrapingLauncher.Forms
{
    partial class FrmIniziale
    {
            private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadPanel pnlAlto;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdAbout;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdWizardProfilo;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdProfiliUtente;
        private Telerik.WinControls.UI.RadPanel pnlBarraProgress;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdInterrompi;
        private Telerik.WinControls.UI.RadProgressBar prgProgressBar;
        private Telerik.WinControls.UI.RadPanel pnlPulsantiLancio;
        private Telerik.WinControls.UI.RadPanel pnlOutput;
        private Telerik.WinControls.UI.RadPanel pnlAboutBox;
        private System.Windows.Forms.FlowLayoutPanel flowBottoni;
        private Telerik.WinControls.UI.RadCollapsiblePanel cpnlGenerale;
        private Telerik.WinControls.UI.RadCollapsiblePanel cpnlCommercialisti;
        private Telerik.WinControls.UI.RadCollapsiblePanel cpnlFiscali;
        private Telerik.WinControls.UI.RadCollapsiblePanel cpnlAltriServizi;
        private System.Windows.Forms.Button cmdDebug;
        private System.Windows.Forms.Button cmdMostraBrowser;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadButton radButton6;
        private Telerik.WinControls.UI.RadButton radButton4;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdFileF24;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdDuvri;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdVMeet;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdRilevatorePresenze;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdAssociazioneSoggetti;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdAttivaDeleghe;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdInvioTelematicoCU;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdCedFiscale;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdInvioModelloA56;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdInvioLavoriStraordinari;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdInvioTelematico770;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdPEC;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdH24;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdPostalizzazione;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdCed;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdVerificaCatasto;
        private System.Windows.Forms.ContextMenuStrip menuContestualeDebug;
        private System.Windows.Forms.ToolStripMenuItem ricaricaDatiLicenzeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mostraBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settaComeDaInviareCRM;
        private System.Windows.Forms.ToolStripMenuItem mostraBordoAreaLavoroToolStripMenuItem;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerAreaLavoro;
        private Telerik.WinControls.UI.SplitPanel splitPanelOutput;
        private Telerik.WinControls.UI.SplitPanel splitPanelLog;
        private System.Windows.Forms.RichTextBox txtLog;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdSoggettiFiscali;
        private Telerik.WinControls.UI.RadPanel pnlSpiegazioni;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdScaricoFatture;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdVerificaDurc;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdPrivacy;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdAreaRiservata;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdEseguiAssistenzaRemota;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdApriCartellaCaronte;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdCertificazioniAUT;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainerMain;
        private Telerik.WinControls.UI.SplitPanel splitPanelBottoni;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private System.Windows.Forms.ToolStripMenuItem spyToolStripMenuItem;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel lblDistributore;
        private Telerik.WinControls.UI.RadPictureBox picLogoDistributore;
        private Telerik.WinControls.UI.RadLabel lblCopyRightCaronte;
        private Telerik.WinControls.UI.RadPictureBox picLogoCopyRight;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdAggiornaDatiLicenze;
        private System.Windows.Forms.ToolStripMenuItem riapplicaTemaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mostraColoriTemaToolStripMenuItem;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdDownloadSoftware;
        private Telerik.WinControls.UI.RadPictureBox picLogo;
        private Telerik.WinControls.UI.RadCollapsiblePanel cpnlImportazioni;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdImportazioneDatiDaCLPC;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdDurcDaInail;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmd770ToCsv;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdCambiaPassword;
        private System.Windows.Forms.ToolStripMenuItem rimozioneSoggettiDuplicatiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tlpBarraPulsantiAlto;
        private TestScrapingLauncher.Controlli.TMaxRadButton cmdOpzioniAvanzate;
        private Telerik.WinControls.UI.RadButton radButton8;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
