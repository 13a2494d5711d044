namespace TestScrapingLauncher.Forms
{
    partial class FrmWizardProfilo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.wizProfilo = new Telerik.WinControls.UI.RadWizard();
            this.wizardCompletionPage = new Telerik.WinControls.UI.WizardCompletionPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtNomeProfilo = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCodiceLicenza = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPasswordLicenza = new System.Windows.Forms.TextBox();
            this.cmdVediCodiceControllo = new System.Windows.Forms.Button();
            this.cmdVediCodice = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkUtenteRegistrato = new System.Windows.Forms.CheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.rdbNonPossiedo = new Telerik.WinControls.UI.RadRadioButton();
            this.rdbPossiedoCodici = new Telerik.WinControls.UI.RadRadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.cmbTipoProfilo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCodiceSegreto = new System.Windows.Forms.TextBox();
            this.cmdShowCodiceSegreto = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtCodiceFiscale = new System.Windows.Forms.TextBox();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.chkUsaSPID = new System.Windows.Forms.CheckBox();
            this.cmdShowPassword = new System.Windows.Forms.Button();
            this.cmdShowPin = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.rdbNoCredenzialiAde = new Telerik.WinControls.UI.RadRadioButton();
            this.rdbSiCredenzialiAde = new Telerik.WinControls.UI.RadRadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.wizardPageWelcomePage = new Telerik.WinControls.UI.WizardWelcomePage();
            this.wizardPageDomandaPossiediCodici = new Telerik.WinControls.UI.WizardPage();
            this.wizardPageInserimentoCodiciLicenza = new Telerik.WinControls.UI.WizardPage();
            this.wizardPageSceltaTipoProfilo = new Telerik.WinControls.UI.WizardPage();
            this.wizardPageConvenzioni = new Telerik.WinControls.UI.WizardPage();
            this.wizardPageDomandaVuoiInserireCredenzialiAde = new Telerik.WinControls.UI.WizardPage();
            this.wizardPageCredenzialiADE = new Telerik.WinControls.UI.WizardPage();
            this.wizardPageSceltaCliGartevia = new Telerik.WinControls.UI.WizardPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbSceltaCliGartevia = new System.Windows.Forms.ComboBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.wizProfilo)).BeginInit();
            this.wizProfilo.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbNonPossiedo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbPossiedoCodici)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbNoCredenzialiAde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbSiCredenzialiAde)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // wizProfilo
            // 
            this.wizProfilo.CompletionPage = this.wizardCompletionPage;
            this.wizProfilo.Controls.Add(this.panel1);
            this.wizProfilo.Controls.Add(this.panel2);
            this.wizProfilo.Controls.Add(this.panel5);
            this.wizProfilo.Controls.Add(this.panel6);
            this.wizProfilo.Controls.Add(this.panel4);
            this.wizProfilo.Controls.Add(this.panel7);
            this.wizProfilo.Controls.Add(this.panel8);
            this.wizProfilo.Controls.Add(this.panel9);
            this.wizProfilo.Controls.Add(this.panel3);
            this.wizProfilo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizProfilo.Location = new System.Drawing.Point(0, 0);
            this.wizProfilo.Name = "wizProfilo";
            this.wizProfilo.PageHeaderIcon = null;
            this.wizProfilo.Pages.Add(this.wizardPageWelcomePage);
            this.wizProfilo.Pages.Add(this.wizardPageDomandaPossiediCodici);
            this.wizProfilo.Pages.Add(this.wizardPageInserimentoCodiciLicenza);
            this.wizProfilo.Pages.Add(this.wizardPageSceltaTipoProfilo);
            this.wizProfilo.Pages.Add(this.wizardPageConvenzioni);
            this.wizProfilo.Pages.Add(this.wizardPageDomandaVuoiInserireCredenzialiAde);
            this.wizProfilo.Pages.Add(this.wizardPageCredenzialiADE);
            this.wizProfilo.Pages.Add(this.wizardPageSceltaCliGartevia);
            this.wizProfilo.Pages.Add(this.wizardCompletionPage);
            this.wizProfilo.Size = new System.Drawing.Size(788, 379);
            this.wizProfilo.TabIndex = 0;
            this.wizProfilo.WelcomePage = this.wizardPageWelcomePage;
            this.wizProfilo.Next += new Telerik.WinControls.UI.WizardCancelEventHandler(this.wizProfilo_Next);
            this.wizProfilo.Previous += new Telerik.WinControls.UI.WizardCancelEventHandler(this.wizProfilo_Previous);
            // 
            // wizardCompletionPage
            // 
            this.wizardCompletionPage.ContentArea = this.panel6;
            this.wizardCompletionPage.Header = "";
            this.wizardCompletionPage.Name = "wizardCompletionPage";
            this.wizardCompletionPage.Title = "Procedura di configurazione del profilo completata";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.radLabel4);
            this.panel6.Controls.Add(this.txtNomeProfilo);
            this.panel6.Controls.Add(this.label31);
            this.panel6.Location = new System.Drawing.Point(150, 56);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(638, 275);
            this.panel6.TabIndex = 5;
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel4.Location = new System.Drawing.Point(19, 15);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(273, 25);
            this.radLabel4.TabIndex = 129;
            this.radLabel4.Text = "Dai un nome a questo profilo utente";
            // 
            // txtNomeProfilo
            // 
            this.txtNomeProfilo.Location = new System.Drawing.Point(25, 82);
            this.txtNomeProfilo.Name = "txtNomeProfilo";
            this.txtNomeProfilo.Size = new System.Drawing.Size(285, 20);
            this.txtNomeProfilo.TabIndex = 128;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(22, 64);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(116, 15);
            this.label31.TabIndex = 127;
            this.label31.Text = "Nome Profilo Utente";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.radLabel5);
            this.panel1.Location = new System.Drawing.Point(150, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(638, 275);
            this.panel1.TabIndex = 0;
            // 
            // radLabel5
            // 
            this.radLabel5.AutoSize = false;
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel5.Location = new System.Drawing.Point(17, 19);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(561, 39);
            this.radLabel5.TabIndex = 68;
            this.radLabel5.Text = "Procedura guidata per aggiungere un profilo utente.";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.radLabel2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtCodiceLicenza);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtPasswordLicenza);
            this.panel2.Controls.Add(this.cmdVediCodiceControllo);
            this.panel2.Controls.Add(this.cmdVediCodice);
            this.panel2.Location = new System.Drawing.Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(788, 267);
            this.panel2.TabIndex = 1;
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel2.Location = new System.Drawing.Point(12, 14);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(326, 25);
            this.radLabel2.TabIndex = 67;
            this.radLabel2.Text = "Inserisci il codice e la password della licenza";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(22, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(189, 15);
            this.label4.TabIndex = 60;
            this.label4.Text = "Codice Personale Licenza Software";
            // 
            // txtCodiceLicenza
            // 
            this.txtCodiceLicenza.Location = new System.Drawing.Point(60, 72);
            this.txtCodiceLicenza.Name = "txtCodiceLicenza";
            this.txtCodiceLicenza.Size = new System.Drawing.Size(142, 20);
            this.txtCodiceLicenza.TabIndex = 61;
            this.txtCodiceLicenza.PasswordChar = '*';
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(25, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 15);
            this.label1.TabIndex = 62;
            this.label1.Text = "Codice Controllo Licenza Software";
            // 
            // txtPasswordLicenza
            // 
            this.txtPasswordLicenza.Location = new System.Drawing.Point(60, 121);
            this.txtPasswordLicenza.Name = "txtPasswordLicenza";
            this.txtPasswordLicenza.Size = new System.Drawing.Size(142, 20);
            this.txtPasswordLicenza.TabIndex = 63;
            this.txtPasswordLicenza.PasswordChar = '*';
            // 
            // cmdVediCodiceControllo
            // 
            this.cmdVediCodiceControllo.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdVediCodiceControllo.Location = new System.Drawing.Point(28, 121);
            this.cmdVediCodiceControllo.Name = "cmdVediCodiceControllo";
            this.cmdVediCodiceControllo.Size = new System.Drawing.Size(30, 21);
            this.cmdVediCodiceControllo.TabIndex = 65;
            this.cmdVediCodiceControllo.TabStop = false;
            this.cmdVediCodiceControllo.UseVisualStyleBackColor = true;
            this.cmdVediCodiceControllo.Click += new System.EventHandler(this.cmdVediCodiceControllo_Click);
            // 
            // cmdVediCodice
            // 
            this.cmdVediCodice.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdVediCodice.Location = new System.Drawing.Point(28, 72);
            this.cmdVediCodice.Name = "cmdVediCodice";
            this.cmdVediCodice.Size = new System.Drawing.Size(30, 21);
            this.cmdVediCodice.TabIndex = 66;
            this.cmdVediCodice.TabStop = false;
            this.cmdVediCodice.UseVisualStyleBackColor = true;
            this.cmdVediCodice.Click += new System.EventHandler(this.cmdVediCodice_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.chkUtenteRegistrato);
            this.panel5.Controls.Add(this.radLabel1);
            this.panel5.Controls.Add(this.rdbNonPossiedo);
            this.panel5.Controls.Add(this.rdbPossiedoCodici);
            this.panel5.Location = new System.Drawing.Point(0, 64);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(788, 267);
            this.panel5.TabIndex = 4;
            // 
            // chkUtenteRegistrato
            // 
            this.chkUtenteRegistrato.AutoSize = true;
            this.chkUtenteRegistrato.Enabled = false;
            this.chkUtenteRegistrato.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUtenteRegistrato.Location = new System.Drawing.Point(66, 209);
            this.chkUtenteRegistrato.Name = "chkUtenteRegistrato";
            this.chkUtenteRegistrato.Size = new System.Drawing.Size(114, 19);
            this.chkUtenteRegistrato.TabIndex = 116;
            this.chkUtenteRegistrato.Text = "Utente registrato";
            this.chkUtenteRegistrato.UseVisualStyleBackColor = true;
            this.chkUtenteRegistrato.Visible = false;
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(26, 16);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(273, 25);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Possiedi già il codice e la password ?";
            // 
            // rdbNonPossiedo
            // 
            this.rdbNonPossiedo.Location = new System.Drawing.Point(38, 93);
            this.rdbNonPossiedo.Name = "rdbNonPossiedo";
            this.rdbNonPossiedo.Size = new System.Drawing.Size(267, 18);
            this.rdbNonPossiedo.TabIndex = 4;
            this.rdbNonPossiedo.TabStop = false;
            this.rdbNonPossiedo.Text = "No, non possiedo codice e password della licenza";
            // 
            // rdbPossiedoCodici
            // 
            this.rdbPossiedoCodici.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbPossiedoCodici.Location = new System.Drawing.Point(38, 69);
            this.rdbPossiedoCodici.Name = "rdbPossiedoCodici";
            this.rdbPossiedoCodici.Size = new System.Drawing.Size(257, 18);
            this.rdbPossiedoCodici.TabIndex = 3;
            this.rdbPossiedoCodici.Text = "Sì, possiedo già codice e password della licenza";
            this.rdbPossiedoCodici.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.radLabel6);
            this.panel4.Controls.Add(this.cmbTipoProfilo);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Location = new System.Drawing.Point(0, 64);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(788, 267);
            this.panel4.TabIndex = 6;
            // 
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel6.Location = new System.Drawing.Point(41, 14);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(222, 25);
            this.radLabel6.TabIndex = 126;
            this.radLabel6.Text = "Scegli una tipologia di profilo";
            // 
            // cmbTipoProfilo
            // 
            this.cmbTipoProfilo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoProfilo.FormattingEnabled = true;
            this.cmbTipoProfilo.Location = new System.Drawing.Point(41, 80);
            this.cmbTipoProfilo.Name = "cmbTipoProfilo";
            this.cmbTipoProfilo.Size = new System.Drawing.Size(330, 21);
            this.cmbTipoProfilo.TabIndex = 124;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(38, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 15);
            this.label2.TabIndex = 123;
            this.label2.Text = "Tipologia di Utenza";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.radLabel7);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.label17);
            this.panel7.Controls.Add(this.txtCodiceSegreto);
            this.panel7.Controls.Add(this.cmdShowCodiceSegreto);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.txtLogin);
            this.panel7.Controls.Add(this.txtPassword);
            this.panel7.Controls.Add(this.txtCodiceFiscale);
            this.panel7.Controls.Add(this.txtPin);
            this.panel7.Controls.Add(this.label22);
            this.panel7.Controls.Add(this.chkUsaSPID);
            this.panel7.Controls.Add(this.cmdShowPassword);
            this.panel7.Controls.Add(this.cmdShowPin);
            this.panel7.Location = new System.Drawing.Point(0, 64);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(788, 267);
            this.panel7.TabIndex = 7;
            // 
            // radLabel7
            // 
            this.radLabel7.AutoSize = false;
            this.radLabel7.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel7.Location = new System.Drawing.Point(24, 15);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(568, 33);
            this.radLabel7.TabIndex = 130;
            this.radLabel7.Text = "Inserimento credenziali per l'accesso al portale dell'Agenzia delle Entrate";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(471, 219);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(212, 13);
            this.label10.TabIndex = 147;
            this.label10.Text = "(Necessario per accesso come delegato)";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(471, 177);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(87, 15);
            this.label17.TabIndex = 143;
            this.label17.Text = "Codice Segreto";
            // 
            // txtCodiceSegreto
            // 
            this.txtCodiceSegreto.Location = new System.Drawing.Point(507, 196);
            this.txtCodiceSegreto.Name = "txtCodiceSegreto";
            this.txtCodiceSegreto.Size = new System.Drawing.Size(136, 20);
            this.txtCodiceSegreto.TabIndex = 144;
            this.txtCodiceSegreto.PasswordChar = '*';
            // 
            // cmdShowCodiceSegreto
            // 
            this.cmdShowCodiceSegreto.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowCodiceSegreto.Location = new System.Drawing.Point(474, 196);
            this.cmdShowCodiceSegreto.Name = "cmdShowCodiceSegreto";
            this.cmdShowCodiceSegreto.Size = new System.Drawing.Size(30, 21);
            this.cmdShowCodiceSegreto.TabIndex = 145;
            this.cmdShowCodiceSegreto.TabStop = false;
            this.cmdShowCodiceSegreto.UseVisualStyleBackColor = true;
            this.cmdShowCodiceSegreto.Click += new System.EventHandler(this.cmdShowCodiceSegreto_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(38, 139);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(151, 15);
            this.label7.TabIndex = 131;
            this.label7.Text = "Codice Fisconline / Entratel";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(38, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 15);
            this.label5.TabIndex = 132;
            this.label5.Text = "Password";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(266, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 15);
            this.label6.TabIndex = 133;
            this.label6.Text = "Codice PIN";
            // 
            // txtLogin
            // 
            this.txtLogin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLogin.Location = new System.Drawing.Point(43, 155);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(175, 20);
            this.txtLogin.TabIndex = 134;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(77, 196);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(141, 20);
            this.txtPassword.TabIndex = 135;
            this.txtPassword.PasswordChar = '*';
            // 
            // txtCodiceFiscale
            // 
            this.txtCodiceFiscale.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodiceFiscale.Location = new System.Drawing.Point(269, 155);
            this.txtCodiceFiscale.Name = "txtCodiceFiscale";
            this.txtCodiceFiscale.Size = new System.Drawing.Size(168, 20);
            this.txtCodiceFiscale.TabIndex = 141;
            // 
            // txtPin
            // 
            this.txtPin.Location = new System.Drawing.Point(301, 196);
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new System.Drawing.Size(136, 20);
            this.txtPin.TabIndex = 136;
            this.txtPin.PasswordChar = '*';
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(269, 139);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(82, 15);
            this.label22.TabIndex = 140;
            this.label22.Text = "Codice Fiscale";
            // 
            // chkUsaSPID
            // 
            this.chkUsaSPID.Checked = true;
            this.chkUsaSPID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUsaSPID.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUsaSPID.Location = new System.Drawing.Point(44, 63);
            this.chkUsaSPID.Name = "chkUsaSPID";
            this.chkUsaSPID.Size = new System.Drawing.Size(336, 36);
            this.chkUsaSPID.TabIndex = 139;
            this.chkUsaSPID.Text = "Autenticazione Senza Credenziali (sPID, Carta Servizi...)";
            this.chkUsaSPID.UseVisualStyleBackColor = true;
            // 
            // cmdShowPassword
            // 
            this.cmdShowPassword.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowPassword.Location = new System.Drawing.Point(44, 196);
            this.cmdShowPassword.Name = "cmdShowPassword";
            this.cmdShowPassword.Size = new System.Drawing.Size(30, 21);
            this.cmdShowPassword.TabIndex = 137;
            this.cmdShowPassword.TabStop = false;
            this.cmdShowPassword.UseVisualStyleBackColor = true;
            this.cmdShowPassword.Click += new System.EventHandler(this.cmdShowPassword_Click);
            // 
            // cmdShowPin
            // 
            this.cmdShowPin.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowPin.Location = new System.Drawing.Point(269, 196);
            this.cmdShowPin.Name = "cmdShowPin";
            this.cmdShowPin.Size = new System.Drawing.Size(30, 21);
            this.cmdShowPin.TabIndex = 138;
            this.cmdShowPin.TabStop = false;
            this.cmdShowPin.UseVisualStyleBackColor = true;
            this.cmdShowPin.Click += new System.EventHandler(this.cmdShowPin_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Controls.Add(this.radLabel8);
            this.panel8.Controls.Add(this.rdbNoCredenzialiAde);
            this.panel8.Controls.Add(this.rdbSiCredenzialiAde);
            this.panel8.Location = new System.Drawing.Point(0, 64);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(788, 267);
            this.panel8.TabIndex = 8;
            // 
            // radLabel8
            // 
            this.radLabel8.AutoSize = false;
            this.radLabel8.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel8.Location = new System.Drawing.Point(24, 20);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(647, 47);
            this.radLabel8.TabIndex = 8;
            this.radLabel8.Text = "Vuoi inserire in questo momento anche le credenziali per l'accesso al portale dell'Agenzia delle Entrate?";
            // 
            // rdbNoCredenzialiAde
            // 
            this.rdbNoCredenzialiAde.Location = new System.Drawing.Point(36, 107);
            this.rdbNoCredenzialiAde.Name = "rdbNoCredenzialiAde";
            this.rdbNoCredenzialiAde.Size = new System.Drawing.Size(215, 18);
            this.rdbNoCredenzialiAde.TabIndex = 7;
            this.rdbNoCredenzialiAde.TabStop = false;
            this.rdbNoCredenzialiAde.Text = "No, le inserirò in un secondo momento";
            // 
            // rdbSiCredenzialiAde
            // 
            this.rdbSiCredenzialiAde.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdbSiCredenzialiAde.Location = new System.Drawing.Point(36, 83);
            this.rdbSiCredenzialiAde.Name = "rdbSiCredenzialiAde";
            this.rdbSiCredenzialiAde.Size = new System.Drawing.Size(143, 18);
            this.rdbSiCredenzialiAde.TabIndex = 6;
            this.rdbSiCredenzialiAde.Text = "Sì voglio inserirle adesso";
            this.rdbSiCredenzialiAde.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Location = new System.Drawing.Point(0, 64);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(788, 267);
            this.panel9.TabIndex = 9;
            // 
            // wizardPageWelcomePage
            // 
            this.wizardPageWelcomePage.ContentArea = this.panel1;
            this.wizardPageWelcomePage.Header = "Procedura guidata per aggiungere un profilo utente.";
            this.wizardPageWelcomePage.Name = "wizardPageWelcomePage";
            this.wizardPageWelcomePage.Title = "Configurazione profilo";
            // 
            // wizardPageDomandaPossiediCodici
            // 
            this.wizardPageDomandaPossiediCodici.ContentArea = this.panel5;
            this.wizardPageDomandaPossiediCodici.Header = "";
            this.wizardPageDomandaPossiediCodici.Name = "wizardPageDomandaPossiediCodici";
            this.wizardPageDomandaPossiediCodici.Title = "Possiedi già il codice e la password?";
            // 
            // wizardPageInserimentoCodiciLicenza
            // 
            this.wizardPageInserimentoCodiciLicenza.ContentArea = this.panel2;
            this.wizardPageInserimentoCodiciLicenza.Header = "";
            this.wizardPageInserimentoCodiciLicenza.Name = "wizardPageInserimentoCodiciLicenza";
            this.wizardPageInserimentoCodiciLicenza.Title = "Inserimento codici licenza";
            // 
            // wizardPageSceltaTipoProfilo
            // 
            this.wizardPageSceltaTipoProfilo.ContentArea = this.panel4;
            this.wizardPageSceltaTipoProfilo.Header = "";
            this.wizardPageSceltaTipoProfilo.Name = "wizardPageSceltaTipoProfilo";
            this.wizardPageSceltaTipoProfilo.Title = "Scelta del tipo profilo";
            // 
            // wizardPageConvenzioni
            // 
            this.wizardPageConvenzioni.ContentArea = this.panel9;
            this.wizardPageConvenzioni.Header = "";
            this.wizardPageConvenzioni.Name = "wizardPageConvenzioni";
            this.wizardPageConvenzioni.Title = "Compila form di registrazione";
            // 
            // wizardPageDomandaVuoiInserireCredenzialiAde
            // 
            this.wizardPageDomandaVuoiInserireCredenzialiAde.ContentArea = this.panel8;
            this.wizardPageDomandaVuoiInserireCredenzialiAde.Header = "";
            this.wizardPageDomandaVuoiInserireCredenzialiAde.Name = "wizardPageDomandaVuoiInserireCredenzialiAde";
            this.wizardPageDomandaVuoiInserireCredenzialiAde.Title = "Vuoi inserire anche le credenziali per l'accesso al portale dell'Agenzia delle Entrate?";
            // 
            // wizardPageCredenzialiADE
            // 
            this.wizardPageCredenzialiADE.ContentArea = this.panel7;
            this.wizardPageCredenzialiADE.Header = "";
            this.wizardPageCredenzialiADE.Name = "wizardPageCredenzialiADE";
            this.wizardPageCredenzialiADE.Title = "Credenziali Agenzia delle entrate";
            // 
            // wizardPageSceltaCliGartevia
            // 
            this.wizardPageSceltaCliGartevia.ContentArea = this.panel3;
            this.wizardPageSceltaCliGartevia.Header = "Seleziona il cliente per la creazione di un profilo";
            this.wizardPageSceltaCliGartevia.Name = "wizardPageSceltaCliGartevia";
            this.wizardPageSceltaCliGartevia.Title = "Scelta cliente";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.radLabel3);
            this.panel3.Controls.Add(this.cmbSceltaCliGartevia);
            this.panel3.Location = new System.Drawing.Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(788, 250);
            this.panel3.TabIndex = 10;
            // 
            // cmbSceltaCliGartevia
            // 
            this.cmbSceltaCliGartevia.FormattingEnabled = true;
            this.cmbSceltaCliGartevia.Location = new System.Drawing.Point(30, 43);
            this.cmbSceltaCliGartevia.Name = "cmbSceltaCliGartevia";
            this.cmbSceltaCliGartevia.Size = new System.Drawing.Size(420, 21);
            this.cmbSceltaCliGartevia.TabIndex = 127;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(30, 19);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(90, 18);
            this.radLabel3.TabIndex = 128;
            this.radLabel3.Text = "Selezione cliente";
            // 
            // FrmWizardProfilo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 379);
            this.Controls.Add(this.wizProfilo);
            this.Name = "FrmWizardProfilo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wizard inserimento profilo";
            ((System.ComponentModel.ISupportInitialize)(this.wizProfilo)).EndInit();
            this.wizProfilo.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbNonPossiedo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbPossiedoCodici)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbNoCredenzialiAde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdbSiCredenzialiAde)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadWizard wizProfilo;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.WizardWelcomePage wizardPageWelcomePage;
        private System.Windows.Forms.Panel panel2;
        private Telerik.WinControls.UI.WizardPage wizardPageInserimentoCodiciLicenza;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCodiceLicenza;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPasswordLicenza;
        private System.Windows.Forms.Button cmdVediCodiceControllo;
        private System.Windows.Forms.Button cmdVediCodice;
        private System.Windows.Forms.Panel panel5;
        private Telerik.WinControls.UI.WizardPage wizardPageDomandaPossiediCodici;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadRadioButton rdbNonPossiedo;
        private Telerik.WinControls.UI.RadRadioButton rdbPossiedoCodici;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.WizardCompletionPage wizardCompletionPage;
        private System.Windows.Forms.Panel panel6;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private System.Windows.Forms.TextBox txtNomeProfilo;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Panel panel4;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private System.Windows.Forms.ComboBox cmbTipoProfilo;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.WizardPage wizardPageSceltaTipoProfilo;
        private System.Windows.Forms.CheckBox chkUtenteRegistrato;
        private System.Windows.Forms.Panel panel7;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.WizardPage wizardPageCredenzialiADE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtCodiceSegreto;
        private System.Windows.Forms.Button cmdShowCodiceSegreto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtCodiceFiscale;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox chkUsaSPID;
        private System.Windows.Forms.Button cmdShowPassword;
        private System.Windows.Forms.Button cmdShowPin;
        private System.Windows.Forms.Panel panel8;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadRadioButton rdbNoCredenzialiAde;
        private Telerik.WinControls.UI.RadRadioButton rdbSiCredenzialiAde;
        private Telerik.WinControls.UI.WizardPage wizardPageDomandaVuoiInserireCredenzialiAde;
        private System.Windows.Forms.Panel panel9;
        private Telerik.WinControls.UI.WizardPage wizardPageConvenzioni;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.WizardPage wizardPageSceltaCliGartevia;
        private System.Windows.Forms.ComboBox cmbSceltaCliGartevia;
        private Telerik.WinControls.UI.RadLabel radLabel3;
    }
}
