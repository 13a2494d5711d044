namespace TestScrapingLauncher.Forms
{
    partial class FrmIniziale
    {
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

        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radSplitContainerMain = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanelBottoni = new Telerik.WinControls.UI.SplitPanel();
            this.pnlPulsantiLancio = new Telerik.WinControls.UI.RadPanel();
            this.flowBottoni = new System.Windows.Forms.FlowLayoutPanel();
            this.cpnlGenerale = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.cmdCertificazioniAUT = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdScaricoFatture = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdPrivacy = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdVerificaDurc = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdFileF24 = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdVMeet = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdDuvri = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdAssociazioneSoggetti = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdRilevatorePresenze = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cpnlCommercialisti = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.cmdAttivaDeleghe = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cpnlFiscali = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.cmdInvioTelematicoCU = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdInvioTelematico770 = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdInvioLavoriStraordinari = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdCedFiscale = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdInvioModelloA56 = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cpnlAltriServizi = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.cmdH24 = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdPostalizzazione = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdVerificaCatasto = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdCed = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdPEC = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cpnlImportazioni = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.cmdImportazioneDatiDaCLPC = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdDurcDaInail = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmd770ToCsv = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radSplitContainerAreaLavoro = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanelOutput = new Telerik.WinControls.UI.SplitPanel();
            this.pnlOutput = new Telerik.WinControls.UI.RadPanel();
            this.splitPanelLog = new Telerik.WinControls.UI.SplitPanel();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.pnlBarraProgress = new Telerik.WinControls.UI.RadPanel();
            this.prgProgressBar = new Telerik.WinControls.UI.RadProgressBar();
            this.cmdInterrompi = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdMostraBrowser = new System.Windows.Forms.Button();
            this.cmdDebug = new System.Windows.Forms.Button();
            this.pnlSpiegazioni = new Telerik.WinControls.UI.RadPanel();
            this.lblCopyRightCaronte = new Telerik.WinControls.UI.RadLabel();
            this.picLogoCopyRight = new Telerik.WinControls.UI.RadPictureBox();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.lblDistributore = new Telerik.WinControls.UI.RadLabel();
            this.picLogoDistributore = new Telerik.WinControls.UI.RadPictureBox();
            this.pnlAlto = new Telerik.WinControls.UI.RadPanel();
            this.tlpBarraPulsantiAlto = new System.Windows.Forms.TableLayoutPanel();
            this.cmdProfiliUtente = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdCambiaPassword = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdWizardProfilo = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdSoggettiFiscali = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdAggiornaDatiLicenze = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdDownloadSoftware = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdAbout = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdAreaRiservata = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdEseguiAssistenzaRemota = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdApriCartellaCaronte = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.cmdOpzioniAvanzate = new TestScrapingLauncher.Controlli.TMaxRadButton();
            this.pnlAboutBox = new Telerik.WinControls.UI.RadPanel();
            this.picLogo = new Telerik.WinControls.UI.RadPictureBox();
            this.menuContestualeDebug = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ricaricaDatiLicenzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mostraBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settaComeDaInviareCRM = new System.Windows.Forms.ToolStripMenuItem();
            this.mostraBordoAreaLavoroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.riapplicaTemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mostraColoriTemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rimozioneSoggettiDuplicatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radButton4 = new Telerik.WinControls.UI.RadButton();
            this.radButton6 = new Telerik.WinControls.UI.RadButton();
            this.radButton8 = new Telerik.WinControls.UI.RadButton();
            this.radSplitContainerMain.SuspendLayout();
            this.splitPanelBottoni.SuspendLayout();
            this.pnlPulsantiLancio.SuspendLayout();
            this.flowBottoni.SuspendLayout();
            this.cpnlGenerale.SuspendLayout();
            this.cpnlCommercialisti.SuspendLayout();
            this.cpnlFiscali.SuspendLayout();
            this.cpnlAltriServizi.SuspendLayout();
            this.cpnlImportazioni.SuspendLayout();
            this.splitPanel2.SuspendLayout();
            this.radSplitContainerAreaLavoro.SuspendLayout();
            this.splitPanelOutput.SuspendLayout();
            this.pnlOutput.SuspendLayout();
            this.splitPanelLog.SuspendLayout();
            this.pnlBarraProgress.SuspendLayout();
            this.pnlSpiegazioni.SuspendLayout();
            this.radPanel1.SuspendLayout();
            this.pnlAlto.SuspendLayout();
            this.tlpBarraPulsantiAlto.SuspendLayout();
            this.pnlAboutBox.SuspendLayout();
            this.menuContestualeDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // radSplitContainerMain
            // 
            this.radSplitContainerMain.Controls.Add(this.splitPanelBottoni);
            this.radSplitContainerMain.Controls.Add(this.splitPanel2);
            this.radSplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainerMain.Name = "radSplitContainerMain";
            // 
            // splitPanelBottoni
            // 
            this.splitPanelBottoni.Controls.Add(this.pnlPulsantiLancio);
            this.splitPanelBottoni.Name = "splitPanelBottoni";
            // 
            // pnlPulsantiLancio
            // 
            this.pnlPulsantiLancio.Controls.Add(this.flowBottoni);
            this.pnlPulsantiLancio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPulsantiLancio.Name = "pnlPulsantiLancio";
            // 
            // flowBottoni
            // 
            this.flowBottoni.Controls.Add(this.cpnlGenerale);
            this.flowBottoni.Controls.Add(this.cpnlCommercialisti);
            this.flowBottoni.Controls.Add(this.cpnlFiscali);
            this.flowBottoni.Controls.Add(this.cpnlAltriServizi);
            this.flowBottoni.Controls.Add(this.cpnlImportazioni);
            this.flowBottoni.AutoScroll = true;
            this.flowBottoni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowBottoni.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowBottoni.Name = "flowBottoni";
            this.flowBottoni.WrapContents = false;
            // 
            // cpnlGenerale
            // 
            this.cpnlGenerale.Controls.Add(this.cmdCertificazioniAUT);
            this.cpnlGenerale.Controls.Add(this.cmdScaricoFatture);
            this.cpnlGenerale.Controls.Add(this.cmdPrivacy);
            this.cpnlGenerale.Controls.Add(this.cmdVerificaDurc);
            this.cpnlGenerale.Controls.Add(this.cmdFileF24);
            this.cpnlGenerale.Controls.Add(this.cmdVMeet);
            this.cpnlGenerale.Controls.Add(this.cmdDuvri);
            this.cpnlGenerale.Controls.Add(this.cmdAssociazioneSoggetti);
            this.cpnlGenerale.Controls.Add(this.cmdRilevatorePresenze);
            this.cpnlGenerale.Name = "cpnlGenerale";
            this.cpnlGenerale.Size = new System.Drawing.Size(380, 230);
            this.cpnlGenerale.Text = "Generale";
            // 
            // cmdCertificazioniAUT
            // 
            this.cmdCertificazioniAUT.Location = new System.Drawing.Point(6, 6);
            this.cmdCertificazioniAUT.Name = "cmdCertificazioniAUT";
            this.cmdCertificazioniAUT.Size = new System.Drawing.Size(118, 60);
            this.cmdCertificazioniAUT.Text = "Certificazioni AU";
            // 
            // cmdScaricoFatture
            // 
            this.cmdScaricoFatture.Location = new System.Drawing.Point(128, 6);
            this.cmdScaricoFatture.Name = "cmdScaricoFatture";
            this.cmdScaricoFatture.Size = new System.Drawing.Size(118, 60);
            this.cmdScaricoFatture.Text = "Fatture elettroniche";
            // 
            // cmdPrivacy
            // 
            this.cmdPrivacy.Location = new System.Drawing.Point(250, 6);
            this.cmdPrivacy.Name = "cmdPrivacy";
            this.cmdPrivacy.Size = new System.Drawing.Size(118, 60);
            this.cmdPrivacy.Text = "Privacy";
            // 
            // cmdVerificaDurc
            // 
            this.cmdVerificaDurc.Location = new System.Drawing.Point(6, 72);
            this.cmdVerificaDurc.Name = "cmdVerificaDurc";
            this.cmdVerificaDurc.Size = new System.Drawing.Size(118, 60);
            this.cmdVerificaDurc.Text = "Verifica Durc";
            // 
            // cmdFileF24
            // 
            this.cmdFileF24.Location = new System.Drawing.Point(128, 72);
            this.cmdFileF24.Name = "cmdFileF24";
            this.cmdFileF24.Size = new System.Drawing.Size(118, 60);
            this.cmdFileF24.Text = "Tributi F24";
            // 
            // cmdVMeet
            // 
            this.cmdVMeet.Location = new System.Drawing.Point(250, 72);
            this.cmdVMeet.Name = "cmdVMeet";
            this.cmdVMeet.Size = new System.Drawing.Size(118, 60);
            this.cmdVMeet.Text = "V-Meet";
            // 
            // cmdDuvri
            // 
            this.cmdDuvri.Location = new System.Drawing.Point(6, 138);
            this.cmdDuvri.Name = "cmdDuvri";
            this.cmdDuvri.Size = new System.Drawing.Size(118, 60);
            this.cmdDuvri.Text = "Duvri-Dvr";
            // 
            // cmdAssociazioneSoggetti
            // 
            this.cmdAssociazioneSoggetti.Location = new System.Drawing.Point(128, 138);
            this.cmdAssociazioneSoggetti.Name = "cmdAssociazioneSoggetti";
            this.cmdAssociazioneSoggetti.Size = new System.Drawing.Size(118, 60);
            this.cmdAssociazioneSoggetti.Text = "Associazione soggetti fiscali";
            // 
            // cmdRilevatorePresenze
            // 
            this.cmdRilevatorePresenze.Location = new System.Drawing.Point(250, 138);
            this.cmdRilevatorePresenze.Name = "cmdRilevatorePresenze";
            this.cmdRilevatorePresenze.Size = new System.Drawing.Size(118, 60);
            this.cmdRilevatorePresenze.Text = "QRTIME";
            // 
            // cpnlCommercialisti
            // 
            this.cpnlCommercialisti.Controls.Add(this.cmdAttivaDeleghe);
            this.cpnlCommercialisti.Name = "cpnlCommercialisti";
            this.cpnlCommercialisti.Size = new System.Drawing.Size(380, 98);
            this.cpnlCommercialisti.Text = "Commercialisti";
            // 
            // cmdAttivaDeleghe
            // 
            this.cmdAttivaDeleghe.Location = new System.Drawing.Point(6, 6);
            this.cmdAttivaDeleghe.Name = "cmdAttivaDeleghe";
            this.cmdAttivaDeleghe.Size = new System.Drawing.Size(118, 60);
            this.cmdAttivaDeleghe.Text = "Attivazione deleghe";
            // 
            // cpnlFiscali
            // 
            this.cpnlFiscali.Controls.Add(this.cmdInvioTelematicoCU);
            this.cpnlFiscali.Controls.Add(this.cmdInvioTelematico770);
            this.cpnlFiscali.Controls.Add(this.cmdInvioLavoriStraordinari);
            this.cpnlFiscali.Controls.Add(this.cmdCedFiscale);
            this.cpnlFiscali.Controls.Add(this.cmdInvioModelloA56);
            this.cpnlFiscali.Name = "cpnlFiscali";
            this.cpnlFiscali.Size = new System.Drawing.Size(380, 164);
            this.cpnlFiscali.Text = "Fiscali";
            // 
            // cmdInvioTelematicoCU
            // 
            this.cmdInvioTelematicoCU.Location = new System.Drawing.Point(6, 6);
            this.cmdInvioTelematicoCU.Name = "cmdInvioTelematicoCU";
            this.cmdInvioTelematicoCU.Size = new System.Drawing.Size(118, 60);
            this.cmdInvioTelematicoCU.Text = "Invio telematico CU";
            // 
            // cmdInvioTelematico770
            // 
            this.cmdInvioTelematico770.Location = new System.Drawing.Point(128, 6);
            this.cmdInvioTelematico770.Name = "cmdInvioTelematico770";
            this.cmdInvioTelematico770.Size = new System.Drawing.Size(118, 60);
            this.cmdInvioTelematico770.Text = "Invio telematico 770";
            // 
            // cmdInvioLavoriStraordinari
            // 
            this.cmdInvioLavoriStraordinari.Location = new System.Drawing.Point(250, 6);
            this.cmdInvioLavoriStraordinari.Name = "cmdInvioLavoriStraordinari";
            this.cmdInvioLavoriStraordinari.Size = new System.Drawing.Size(118, 60);
            this.cmdInvioLavoriStraordinari.Text = "Invio lavori straordinari";
            // 
            // cmdCedFiscale
            // 
            this.cmdCedFiscale.Location = new System.Drawing.Point(6, 72);
            this.cmdCedFiscale.Name = "cmdCedFiscale";
            this.cmdCedFiscale.Size = new System.Drawing.Size(118, 60);
            this.cmdCedFiscale.Text = "Pratiche fiscali";
            // 
            // cmdInvioModelloA56
            // 
            this.cmdInvioModelloA56.Location = new System.Drawing.Point(128, 72);
            this.cmdInvioModelloA56.Name = "cmdInvioModelloA56";
            this.cmdInvioModelloA56.Size = new System.Drawing.Size(118, 60);
            this.cmdInvioModelloA56.Text = "Modulo AA5/6";
            // 
            // cpnlAltriServizi
            // 
            this.cpnlAltriServizi.Controls.Add(this.cmdH24);
            this.cpnlAltriServizi.Controls.Add(this.cmdPostalizzazione);
            this.cpnlAltriServizi.Controls.Add(this.cmdVerificaCatasto);
            this.cpnlAltriServizi.Controls.Add(this.cmdCed);
            this.cpnlAltriServizi.Controls.Add(this.cmdPEC);
            this.cpnlAltriServizi.Name = "cpnlAltriServizi";
            this.cpnlAltriServizi.Size = new System.Drawing.Size(380, 164);
            this.cpnlAltriServizi.Text = "Altri servizi";
            // 
            // cmdH24
            // 
            this.cmdH24.Location = new System.Drawing.Point(6, 6);
            this.cmdH24.Name = "cmdH24";
            this.cmdH24.Size = new System.Drawing.Size(118, 60);
            this.cmdH24.Text = "T-Phone";
            // 
            // cmdPostalizzazione
            // 
            this.cmdPostalizzazione.Location = new System.Drawing.Point(128, 6);
            this.cmdPostalizzazione.Name = "cmdPostalizzazione";
            this.cmdPostalizzazione.Size = new System.Drawing.Size(118, 60);
            this.cmdPostalizzazione.Text = "Postalizzazione";
            // 
            // cmdVerificaCatasto
            // 
            this.cmdVerificaCatasto.Location = new System.Drawing.Point(250, 6);
            this.cmdVerificaCatasto.Name = "cmdVerificaCatasto";
            this.cmdVerificaCatasto.Size = new System.Drawing.Size(118, 60);
            this.cmdVerificaCatasto.Text = "Verifiche catastali";
            // 
            // cmdCed
            // 
            this.cmdCed.Location = new System.Drawing.Point(6, 72);
            this.cmdCed.Name = "cmdCed";
            this.cmdCed.Size = new System.Drawing.Size(118, 60);
            this.cmdCed.Text = "Invio richieste";
            // 
            // cmdPEC
            // 
            this.cmdPEC.Location = new System.Drawing.Point(128, 72);
            this.cmdPEC.Name = "cmdPEC";
            this.cmdPEC.Size = new System.Drawing.Size(118, 60);
            this.cmdPEC.Text = "Richiesta PEC";
            // 
            // cpnlImportazioni
            // 
            this.cpnlImportazioni.Controls.Add(this.cmdImportazioneDatiDaCLPC);
            this.cpnlImportazioni.Controls.Add(this.cmdDurcDaInail);
            this.cpnlImportazioni.Controls.Add(this.cmd770ToCsv);
            this.cpnlImportazioni.Name = "cpnlImportazioni";
            this.cpnlImportazioni.Size = new System.Drawing.Size(380, 98);
            this.cpnlImportazioni.Text = "Importazioni";
            // 
            // cmdImportazioneDatiDaCLPC
            // 
            this.cmdImportazioneDatiDaCLPC.Location = new System.Drawing.Point(6, 6);
            this.cmdImportazioneDatiDaCLPC.Name = "cmdImportazioneDatiDaCLPC";
            this.cmdImportazioneDatiDaCLPC.Size = new System.Drawing.Size(118, 60);
            this.cmdImportazioneDatiDaCLPC.Text = "Importazione dati lavori straordinari";
            // 
            // cmdDurcDaInail
            // 
            this.cmdDurcDaInail.Location = new System.Drawing.Point(128, 6);
            this.cmdDurcDaInail.Name = "cmdDurcDaInail";
            this.cmdDurcDaInail.Size = new System.Drawing.Size(118, 60);
            this.cmdDurcDaInail.Text = "Durc da Inail";
            // 
            // cmd770ToCsv
            // 
            this.cmd770ToCsv.Location = new System.Drawing.Point(250, 6);
            this.cmd770ToCsv.Name = "cmd770ToCsv";
            this.cmd770ToCsv.Size = new System.Drawing.Size(118, 60);
            this.cmd770ToCsv.Text = "Conversione 770 in Csv";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radSplitContainerAreaLavoro);
            this.splitPanel2.Controls.Add(this.pnlBarraProgress);
            this.splitPanel2.Name = "splitPanel2";
            // 
            // radSplitContainerAreaLavoro
            // 
            this.radSplitContainerAreaLavoro.Controls.Add(this.splitPanelOutput);
            this.radSplitContainerAreaLavoro.Controls.Add(this.splitPanelLog);
            this.radSplitContainerAreaLavoro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainerAreaLavoro.Name = "radSplitContainerAreaLavoro";
            this.radSplitContainerAreaLavoro.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitPanelOutput
            // 
            this.splitPanelOutput.Controls.Add(this.pnlOutput);
            this.splitPanelOutput.Name = "splitPanelOutput";
            // 
            // pnlOutput
            // 
            this.pnlOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutput.Name = "pnlOutput";
            // 
            // splitPanelLog
            // 
            this.splitPanelLog.Controls.Add(this.txtLog);
            this.splitPanelLog.Name = "splitPanelLog";
            this.splitPanelLog.SizeInfo.AbsoluteSize = new System.Drawing.Size(0, 150);
            this.splitPanelLog.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            // 
            // pnlBarraProgress
            // 
            this.pnlBarraProgress.Controls.Add(this.prgProgressBar);
            this.pnlBarraProgress.Controls.Add(this.cmdInterrompi);
            this.pnlBarraProgress.Controls.Add(this.cmdMostraBrowser);
            this.pnlBarraProgress.Controls.Add(this.cmdDebug);
            this.pnlBarraProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBarraProgress.Name = "pnlBarraProgress";
            this.pnlBarraProgress.Size = new System.Drawing.Size(820, 40);
            // 
            // prgProgressBar
            // 
            this.prgProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgProgressBar.Name = "prgProgressBar";
            this.prgProgressBar.Click += new System.EventHandler(this.prgProgressBar_Click);
            // 
            // cmdInterrompi
            // 
            this.cmdInterrompi.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdInterrompi.Name = "cmdInterrompi";
            this.cmdInterrompi.Size = new System.Drawing.Size(90, 40);
            this.cmdInterrompi.Text = "Interrompi";
            this.cmdInterrompi.Click += new System.EventHandler(this.cmdInterrompi_Click);
            // 
            // cmdMostraBrowser
            // 
            this.cmdMostraBrowser.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdMostraBrowser.Name = "cmdMostraBrowser";
            this.cmdMostraBrowser.Size = new System.Drawing.Size(110, 40);
            this.cmdMostraBrowser.Text = "Mostra browser";
            this.cmdMostraBrowser.Click += new System.EventHandler(this.cmdMostraBrowser_Click);
            // 
            // cmdDebug
            // 
            this.cmdDebug.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdDebug.Name = "cmdDebug";
            this.cmdDebug.Size = new System.Drawing.Size(70, 40);
            this.cmdDebug.Text = "Debug";
            this.cmdDebug.Click += new System.EventHandler(this.cmdDebug_Click);
            // 
            // pnlSpiegazioni
            // 
            this.pnlSpiegazioni.Controls.Add(this.lblCopyRightCaronte);
            this.pnlSpiegazioni.Controls.Add(this.picLogoCopyRight);
            this.pnlSpiegazioni.Controls.Add(this.radPanel1);
            this.pnlSpiegazioni.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSpiegazioni.Name = "pnlSpiegazioni";
            this.pnlSpiegazioni.Size = new System.Drawing.Size(1280, 28);
            // 
            // lblCopyRightCaronte
            // 
            this.lblCopyRightCaronte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCopyRightCaronte.Name = "lblCopyRightCaronte";
            // 
            // picLogoCopyRight
            // 
            this.picLogoCopyRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.picLogoCopyRight.Name = "picLogoCopyRight";
            this.picLogoCopyRight.Size = new System.Drawing.Size(28, 28);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.lblDistributore);
            this.radPanel1.Controls.Add(this.picLogoDistributore);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(420, 28);
            // 
            // lblDistributore
            // 
            this.lblDistributore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDistributore.Name = "lblDistributore";
            // 
            // picLogoDistributore
            // 
            this.picLogoDistributore.Dock = System.Windows.Forms.DockStyle.Right;
            this.picLogoDistributore.Name = "picLogoDistributore";
            this.picLogoDistributore.Size = new System.Drawing.Size(100, 28);
            // 
            // pnlAlto
            // 
            this.pnlAlto.Controls.Add(this.tlpBarraPulsantiAlto);
            this.pnlAlto.Controls.Add(this.pnlAboutBox);
            this.pnlAlto.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAlto.Name = "pnlAlto";
            this.pnlAlto.Size = new System.Drawing.Size(1280, 70);
            // 
            // tlpBarraPulsantiAlto
            // 
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdProfiliUtente, 1, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdCambiaPassword, 2, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdWizardProfilo, 3, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdSoggettiFiscali, 4, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdAggiornaDatiLicenze, 5, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdDownloadSoftware, 6, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdAbout, 7, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdAreaRiservata, 8, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdEseguiAssistenzaRemota, 9, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdApriCartellaCaronte, 10, 0);
            this.tlpBarraPulsantiAlto.Controls.Add(this.cmdOpzioniAvanzate, 11, 0);
            this.tlpBarraPulsantiAlto.ColumnCount = 12;
            this.tlpBarraPulsantiAlto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBarraPulsantiAlto.Name = "tlpBarraPulsantiAlto";
            this.tlpBarraPulsantiAlto.RowCount = 1;
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBarraPulsantiAlto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // cmdProfiliUtente
            // 
            this.cmdProfiliUtente.Name = "cmdProfiliUtente";
            this.cmdProfiliUtente.Size = new System.Drawing.Size(84, 62);
            this.cmdProfiliUtente.Text = "Profili utente";
            this.cmdProfiliUtente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdProfiliUtente.Click += new System.EventHandler(this.cmdProfiliUtente_Click);
            // 
            // cmdCambiaPassword
            // 
            this.cmdCambiaPassword.Name = "cmdCambiaPassword";
            this.cmdCambiaPassword.Size = new System.Drawing.Size(84, 62);
            this.cmdCambiaPassword.Text = "Cambio password";
            this.cmdCambiaPassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdCambiaPassword.Click += new System.EventHandler(this.cmdCambiaPassword_Click);
            // 
            // cmdWizardProfilo
            // 
            this.cmdWizardProfilo.Name = "cmdWizardProfilo";
            this.cmdWizardProfilo.Size = new System.Drawing.Size(84, 62);
            this.cmdWizardProfilo.Text = "Wizard profilo";
            this.cmdWizardProfilo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdWizardProfilo.Click += new System.EventHandler(this.cmdWizardProfilo_Click);
            // 
            // cmdSoggettiFiscali
            // 
            this.cmdSoggettiFiscali.Name = "cmdSoggettiFiscali";
            this.cmdSoggettiFiscali.Size = new System.Drawing.Size(84, 62);
            this.cmdSoggettiFiscali.Text = "Soggetti fiscali";
            this.cmdSoggettiFiscali.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdSoggettiFiscali.Click += new System.EventHandler(this.cmdSoggettiFiscali_Click);
            // 
            // cmdAggiornaDatiLicenze
            // 
            this.cmdAggiornaDatiLicenze.Name = "cmdAggiornaDatiLicenze";
            this.cmdAggiornaDatiLicenze.Size = new System.Drawing.Size(84, 62);
            this.cmdAggiornaDatiLicenze.Text = "Aggiorna licenze";
            this.cmdAggiornaDatiLicenze.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdAggiornaDatiLicenze.Click += new System.EventHandler(this.cmdAggiornaDatiLicenze_Click);
            // 
            // cmdDownloadSoftware
            // 
            this.cmdDownloadSoftware.Name = "cmdDownloadSoftware";
            this.cmdDownloadSoftware.Size = new System.Drawing.Size(84, 62);
            this.cmdDownloadSoftware.Text = "Gestionale";
            this.cmdDownloadSoftware.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdDownloadSoftware.Click += new System.EventHandler(this.cmdDownloadSoftware_Click);
            // 
            // cmdAbout
            // 
            this.cmdAbout.Name = "cmdAbout";
            this.cmdAbout.Size = new System.Drawing.Size(84, 62);
            this.cmdAbout.Text = "Info";
            this.cmdAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdAbout.Click += new System.EventHandler(this.cmdAbout_Click);
            // 
            // cmdAreaRiservata
            // 
            this.cmdAreaRiservata.Name = "cmdAreaRiservata";
            this.cmdAreaRiservata.Size = new System.Drawing.Size(84, 62);
            this.cmdAreaRiservata.Text = "Area riservata";
            this.cmdAreaRiservata.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdAreaRiservata.Click += new System.EventHandler(this.cmdAreaRiservata_Click);
            // 
            // cmdEseguiAssistenzaRemota
            // 
            this.cmdEseguiAssistenzaRemota.Name = "cmdEseguiAssistenzaRemota";
            this.cmdEseguiAssistenzaRemota.Size = new System.Drawing.Size(84, 62);
            this.cmdEseguiAssistenzaRemota.Text = "Assistenza remota";
            this.cmdEseguiAssistenzaRemota.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdEseguiAssistenzaRemota.Click += new System.EventHandler(this.cmdEseguiAssistenzaRemota_Click);
            // 
            // cmdApriCartellaCaronte
            // 
            this.cmdApriCartellaCaronte.Name = "cmdApriCartellaCaronte";
            this.cmdApriCartellaCaronte.Size = new System.Drawing.Size(84, 62);
            this.cmdApriCartellaCaronte.Text = "Cartella dati";
            this.cmdApriCartellaCaronte.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdApriCartellaCaronte.Click += new System.EventHandler(this.cmdApriCartellaCaronte_Click);
            // 
            // cmdOpzioniAvanzate
            // 
            this.cmdOpzioniAvanzate.Name = "cmdOpzioniAvanzate";
            this.cmdOpzioniAvanzate.Size = new System.Drawing.Size(84, 62);
            this.cmdOpzioniAvanzate.Text = "Opzioni";
            this.cmdOpzioniAvanzate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdOpzioniAvanzate.Click += new System.EventHandler(this.cmdOpzioniAvanzate_Click);
            // 
            // pnlAboutBox
            // 
            this.pnlAboutBox.Controls.Add(this.picLogo);
            this.pnlAboutBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAboutBox.Name = "pnlAboutBox";
            this.pnlAboutBox.Size = new System.Drawing.Size(220, 70);
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLogo.Name = "picLogo";
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // menuContestualeDebug
            // 
            this.menuContestualeDebug.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ricaricaDatiLicenzeToolStripMenuItem,
            this.mostraBrowserToolStripMenuItem,
            this.settaComeDaInviareCRM,
            this.mostraBordoAreaLavoroToolStripMenuItem,
            this.spyToolStripMenuItem,
            this.riapplicaTemaToolStripMenuItem,
            this.mostraColoriTemaToolStripMenuItem,
            this.rimozioneSoggettiDuplicatiToolStripMenuItem,
            this.testToolStripMenuItem});
            this.menuContestualeDebug.Name = "menuContestualeDebug";
            // 
            // ricaricaDatiLicenzeToolStripMenuItem
            // 
            this.ricaricaDatiLicenzeToolStripMenuItem.Name = "ricaricaDatiLicenzeToolStripMenuItem";
            this.ricaricaDatiLicenzeToolStripMenuItem.Text = "Ricarica dati licenze";
            this.ricaricaDatiLicenzeToolStripMenuItem.Click += new System.EventHandler(this.ricaricaDatiLicenzeToolStripMenuItem_Click);
            // 
            // mostraBrowserToolStripMenuItem
            // 
            this.mostraBrowserToolStripMenuItem.Name = "mostraBrowserToolStripMenuItem";
            this.mostraBrowserToolStripMenuItem.Text = "Mostra browser";
            this.mostraBrowserToolStripMenuItem.Click += new System.EventHandler(this.mostraBrowserToolStripMenuItem_Click);
            // 
            // settaComeDaInviareCRM
            // 
            this.settaComeDaInviareCRM.Name = "settaComeDaInviareCRM";
            this.settaComeDaInviareCRM.Text = "Setta soggetti come da inviare al Crm";
            this.settaComeDaInviareCRM.Click += new System.EventHandler(this.settaComeDaInviareCRM_Click);
            // 
            // mostraBordoAreaLavoroToolStripMenuItem
            // 
            this.mostraBordoAreaLavoroToolStripMenuItem.Name = "mostraBordoAreaLavoroToolStripMenuItem";
            this.mostraBordoAreaLavoroToolStripMenuItem.Text = "Mostra bordo area lavoro";
            this.mostraBordoAreaLavoroToolStripMenuItem.Click += new System.EventHandler(this.mostraBordoAreaLavoroToolStripMenuItem_Click);
            // 
            // spyToolStripMenuItem
            // 
            this.spyToolStripMenuItem.Name = "spyToolStripMenuItem";
            this.spyToolStripMenuItem.Text = "Spy";
            this.spyToolStripMenuItem.Click += new System.EventHandler(this.spyToolStripMenuItem_Click);
            // 
            // riapplicaTemaToolStripMenuItem
            // 
            this.riapplicaTemaToolStripMenuItem.Name = "riapplicaTemaToolStripMenuItem";
            this.riapplicaTemaToolStripMenuItem.Text = "Riapplica tema";
            this.riapplicaTemaToolStripMenuItem.Click += new System.EventHandler(this.riapplicaTemaToolStripMenuItem_Click);
            // 
            // mostraColoriTemaToolStripMenuItem
            // 
            this.mostraColoriTemaToolStripMenuItem.Name = "mostraColoriTemaToolStripMenuItem";
            this.mostraColoriTemaToolStripMenuItem.Text = "Mostra colori tema";
            this.mostraColoriTemaToolStripMenuItem.Click += new System.EventHandler(this.mostraColoriTemaToolStripMenuItem_Click);
            // 
            // rimozioneSoggettiDuplicatiToolStripMenuItem
            // 
            this.rimozioneSoggettiDuplicatiToolStripMenuItem.Name = "rimozioneSoggettiDuplicatiToolStripMenuItem";
            this.rimozioneSoggettiDuplicatiToolStripMenuItem.Text = "Rimozione soggetti duplicati";
            this.rimozioneSoggettiDuplicatiToolStripMenuItem.Click += new System.EventHandler(this.rimozioneSoggettiDuplicatiToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "Test";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // radButton3
            // 
            this.radButton3.Name = "radButton3";
            this.radButton3.Visible = false;
            // 
            // radButton4
            // 
            this.radButton4.Name = "radButton4";
            this.radButton4.Visible = false;
            // 
            // radButton6
            // 
            this.radButton6.Name = "radButton6";
            this.radButton6.Visible = false;
            // 
            // radButton8
            // 
            this.radButton8.Name = "radButton8";
            this.radButton8.Visible = false;
            // 
            // FrmIniziale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radSplitContainerMain);
            this.Controls.Add(this.pnlSpiegazioni);
            this.Controls.Add(this.pnlAlto);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.radButton6);
            this.Controls.Add(this.radButton8);
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Name = "FrmIniziale";
            this.radSplitContainerMain.ResumeLayout(false);
            this.splitPanelBottoni.ResumeLayout(false);
            this.pnlPulsantiLancio.ResumeLayout(false);
            this.flowBottoni.ResumeLayout(false);
            this.cpnlGenerale.ResumeLayout(false);
            this.cpnlCommercialisti.ResumeLayout(false);
            this.cpnlFiscali.ResumeLayout(false);
            this.cpnlAltriServizi.ResumeLayout(false);
            this.cpnlImportazioni.ResumeLayout(false);
            this.splitPanel2.ResumeLayout(false);
            this.radSplitContainerAreaLavoro.ResumeLayout(false);
            this.splitPanelOutput.ResumeLayout(false);
            this.pnlOutput.ResumeLayout(false);
            this.splitPanelLog.ResumeLayout(false);
            this.pnlBarraProgress.ResumeLayout(false);
            this.pnlSpiegazioni.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.pnlAlto.ResumeLayout(false);
            this.tlpBarraPulsantiAlto.ResumeLayout(false);
            this.pnlAboutBox.ResumeLayout(false);
            this.menuContestualeDebug.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
