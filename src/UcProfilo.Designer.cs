namespace TestScrapingLauncher
{
    partial class UcProfilo
    {
        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.lblElencoProfili = new Telerik.WinControls.UI.RadLabel();
            this.grdProfili = new Telerik.WinControls.UI.RadGridView();
            this.multiTab = new Telerik.WinControls.UI.RadPageView();
            this.cmdNuovoProfilo = new Telerik.WinControls.UI.RadButton();
            this.cmdEliminaProfilo = new Telerik.WinControls.UI.RadButton();
            this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
            this.cmdSalvaProfilo = new Telerik.WinControls.UI.RadButton();
            this.tabUtente = new Telerik.WinControls.UI.RadPageViewPage();
            this.label31 = new System.Windows.Forms.Label();
            this.txtNomeProfilo = new System.Windows.Forms.TextBox();
            this.cmdCambiaNomeProfilo = new Telerik.WinControls.UI.RadButton();
            this.label33 = new System.Windows.Forms.Label();
            this.cmbTipoUtente = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtEmailUtente = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtDataInserimento = new Telerik.WinControls.UI.RadDateTimePicker();
            this.txtInformativaPrivacy = new System.Windows.Forms.RichTextBox();
            this.chkPrivacy = new System.Windows.Forms.CheckBox();
            this.cmdRegistrazione = new Telerik.WinControls.UI.RadButton();
            this.chkUtenteRegistrato = new System.Windows.Forms.CheckBox();
            this.chkDemo = new System.Windows.Forms.CheckBox();
            this.tabLicenza = new Telerik.WinControls.UI.RadPageViewPage();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCodiceLicenza = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPasswordLicenza = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDescrizioneLicenza = new System.Windows.Forms.TextBox();
            this.cmdAttivaLicenza = new Telerik.WinControls.UI.RadButton();
            this.cmdRicaricaDatiLicenze = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRagioneSociale = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCF_Piva_Fatturazione = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSdiFatturazione = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtIndirizzoFatturazione = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCivicoFatturazione = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtCapFatturazione = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtLocalitaFatturazione = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cmbComunePerFatturazione = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtProvinciaFatturazione = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtEmailFatturazione = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtPecFatturazione = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTelefonoFatturazione = new System.Windows.Forms.TextBox();
            this.cmdRichiediLicenza = new Telerik.WinControls.UI.RadButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdCopiaDaDatiLicenza = new Telerik.WinControls.UI.RadButton();
            this.label58 = new System.Windows.Forms.Label();
            this.txtRagioneSocialeAmm = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.txtCF_PivaAmm = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtIndirizzoAmm = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txtCivicoAmm = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtCapAmm = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtLocalitaAmm = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cmbComuneAmm = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtProvinciaAmm = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtEmailAmm = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtPecAmm = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtTelefonoAmm = new System.Windows.Forms.TextBox();
            this.tabAutenticazione = new Telerik.WinControls.UI.RadPageViewPage();
            this.label7 = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCodiceFiscale = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCodiceSegreto = new System.Windows.Forms.TextBox();
            this.cmdShowCodiceSegreto = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txtDataScadenzaPassword = new Telerik.WinControls.UI.RadDateTimePicker();
            this.cmdCambioPassword = new Telerik.WinControls.UI.RadButton();
            this.chkUsaSPID = new System.Windows.Forms.CheckBox();
            this.chkAccediTramiteCAF = new System.Windows.Forms.CheckBox();
            this.cmdVerificaCredenziali = new Telerik.WinControls.UI.RadButton();
            this.tabSoggettiFiscali = new Telerik.WinControls.UI.RadPageViewPage();
            this.cmdEstraiCondomini = new Telerik.WinControls.UI.RadButton();
            this.cmdImportaDaCRM = new Telerik.WinControls.UI.RadButton();
            this.cmdImportCsv = new Telerik.WinControls.UI.RadButton();
            this.cmdModelloImportCSV = new Telerik.WinControls.UI.RadButton();
            this.cmdInviaCrm = new Telerik.WinControls.UI.RadButton();
            this.cmdExportPerGeco = new Telerik.WinControls.UI.RadButton();
            this.ucGridSoggettiFiscali = new TestScrapingLauncher.Controlli.UcGridSoggettiFiscali();
            this.tabEmailSettings = new Telerik.WinControls.UI.RadPageViewPage();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSmtpPort = new System.Windows.Forms.TextBox();
            this.chkUsaSSL = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtUserSmtp = new System.Windows.Forms.TextBox();
            this.cmdShowUtenteSmtp = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPasswordSmtp = new System.Windows.Forms.TextBox();
            this.cmdShowPasswordSmtp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtDescrizioneAccountPec = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtNomeMittentePec = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtEmailMittentePec = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtIndirizzoRispostaPec = new System.Windows.Forms.TextBox();
            this.cmdInviaMessaggioProva = new Telerik.WinControls.UI.RadButton();
            this.tabVMEET = new Telerik.WinControls.UI.RadPageViewPage();
            this.label9 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtLoginVmeet = new System.Windows.Forms.TextBox();
            this.cmdShowLoginVmeet = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPasswordVMeet = new System.Windows.Forms.TextBox();
            this.cmdShowPasswordVMEET = new System.Windows.Forms.Button();
            this.tabTPHONE = new Telerik.WinControls.UI.RadPageViewPage();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtLoginTPhone = new System.Windows.Forms.TextBox();
            this.cmdShowLoginTPhone = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.txtPasswordTPhone = new System.Windows.Forms.TextBox();
            this.cmdPasswordTPhone = new System.Windows.Forms.Button();
            this.tabMRDOC = new Telerik.WinControls.UI.RadPageViewPage();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtLoginMrDoc = new System.Windows.Forms.TextBox();
            this.cmdShowLoginMrDoc = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.txtPasswordMrDoc = new System.Windows.Forms.TextBox();
            this.cmdShowPasswordMrDoc = new System.Windows.Forms.Button();
            this.tabQRTime = new Telerik.WinControls.UI.RadPageViewPage();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtLoginQrTime = new System.Windows.Forms.TextBox();
            this.cmdShowLoginQrTime = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.txtPasswordQrTime = new System.Windows.Forms.TextBox();
            this.cmdShowPasswordQrTime = new System.Windows.Forms.Button();
            this.tabPostalizzazione = new Telerik.WinControls.UI.RadPageViewPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.cmbPostalizzatore = new Telerik.WinControls.UI.RadDropDownList();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLoginPostalizzazione = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtPasswordPostalizzazione = new System.Windows.Forms.TextBox();
            this.multiTab.SuspendLayout();
            this.tabUtente.SuspendLayout();
            this.tabLicenza.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabAutenticazione.SuspendLayout();
            this.tabSoggettiFiscali.SuspendLayout();
            this.tabEmailSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabVMEET.SuspendLayout();
            this.tabTPHONE.SuspendLayout();
            this.tabMRDOC.SuspendLayout();
            this.tabQRTime.SuspendLayout();
            this.tabPostalizzazione.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblElencoProfili
            // 
            this.lblElencoProfili.AutoSize = true;
            this.lblElencoProfili.Location = new System.Drawing.Point(10, 10);
            this.lblElencoProfili.Name = "lblElencoProfili";
            this.lblElencoProfili.Text = "Elenco profili utente";
            // 
            // grdProfili
            // 
            this.grdProfili.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.grdProfili.Location = new System.Drawing.Point(10, 32);
            this.grdProfili.Name = "grdProfili";
            this.grdProfili.Size = new System.Drawing.Size(240, 506);
            // 
            // multiTab
            // 
            this.multiTab.Controls.Add(this.tabUtente);
            this.multiTab.Controls.Add(this.tabLicenza);
            this.multiTab.Controls.Add(this.tabAutenticazione);
            this.multiTab.Controls.Add(this.tabSoggettiFiscali);
            this.multiTab.Controls.Add(this.tabEmailSettings);
            this.multiTab.Controls.Add(this.tabVMEET);
            this.multiTab.Controls.Add(this.tabTPHONE);
            this.multiTab.Controls.Add(this.tabMRDOC);
            this.multiTab.Controls.Add(this.tabQRTime);
            this.multiTab.Controls.Add(this.tabPostalizzazione);
            this.multiTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.multiTab.Location = new System.Drawing.Point(260, 10);
            this.multiTab.Name = "multiTab";
            this.multiTab.SelectedPage = this.tabUtente;
            this.multiTab.Size = new System.Drawing.Size(730, 528);
            // 
            // cmdNuovoProfilo
            // 
            this.cmdNuovoProfilo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.cmdNuovoProfilo.Location = new System.Drawing.Point(10, 552);
            this.cmdNuovoProfilo.Name = "cmdNuovoProfilo";
            this.cmdNuovoProfilo.Size = new System.Drawing.Size(115, 24);
            this.cmdNuovoProfilo.Text = "Nuovo profilo";
            this.cmdNuovoProfilo.Click += new System.EventHandler(this.cmdNuovoProfilo_Click);
            // 
            // cmdEliminaProfilo
            // 
            this.cmdEliminaProfilo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.cmdEliminaProfilo.Location = new System.Drawing.Point(135, 552);
            this.cmdEliminaProfilo.Name = "cmdEliminaProfilo";
            this.cmdEliminaProfilo.Size = new System.Drawing.Size(115, 24);
            this.cmdEliminaProfilo.Text = "Elimina profilo";
            this.cmdEliminaProfilo.Click += new System.EventHandler(this.cmdEliminaProfilo_Click);
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.cmdAnnulla.Location = new System.Drawing.Point(790, 552);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(95, 24);
            this.cmdAnnulla.Text = "Annulla";
            this.cmdAnnulla.Click += new System.EventHandler(this.cmdAnnulla_Click);
            // 
            // cmdSalvaProfilo
            // 
            this.cmdSalvaProfilo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.cmdSalvaProfilo.Location = new System.Drawing.Point(895, 552);
            this.cmdSalvaProfilo.Name = "cmdSalvaProfilo";
            this.cmdSalvaProfilo.Size = new System.Drawing.Size(95, 24);
            this.cmdSalvaProfilo.Text = "Salva";
            this.cmdSalvaProfilo.Click += new System.EventHandler(this.cmdSalvaProfilo_Click);
            // 
            // tabUtente
            // 
            this.tabUtente.Controls.Add(this.label31);
            this.tabUtente.Controls.Add(this.txtNomeProfilo);
            this.tabUtente.Controls.Add(this.cmdCambiaNomeProfilo);
            this.tabUtente.Controls.Add(this.label33);
            this.tabUtente.Controls.Add(this.cmbTipoUtente);
            this.tabUtente.Controls.Add(this.label32);
            this.tabUtente.Controls.Add(this.txtEmailUtente);
            this.tabUtente.Controls.Add(this.label49);
            this.tabUtente.Controls.Add(this.txtDataInserimento);
            this.tabUtente.Controls.Add(this.txtInformativaPrivacy);
            this.tabUtente.Controls.Add(this.chkPrivacy);
            this.tabUtente.Controls.Add(this.cmdRegistrazione);
            this.tabUtente.Controls.Add(this.chkUtenteRegistrato);
            this.tabUtente.Controls.Add(this.chkDemo);
            this.tabUtente.Name = "tabUtente";
            this.tabUtente.Text = "Profilo utente";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 10);
            this.label31.Name = "label31";
            this.label31.Text = "Nome Profilo Utente";
            // 
            // txtNomeProfilo
            // 
            this.txtNomeProfilo.Location = new System.Drawing.Point(10, 26);
            this.txtNomeProfilo.Name = "txtNomeProfilo";
            this.txtNomeProfilo.Size = new System.Drawing.Size(300, 20);
            // 
            // cmdCambiaNomeProfilo
            // 
            this.cmdCambiaNomeProfilo.Location = new System.Drawing.Point(320, 24);
            this.cmdCambiaNomeProfilo.Name = "cmdCambiaNomeProfilo";
            this.cmdCambiaNomeProfilo.Size = new System.Drawing.Size(120, 24);
            this.cmdCambiaNomeProfilo.Text = "Cambia nome...";
            this.cmdCambiaNomeProfilo.Click += new System.EventHandler(this.cmdCambiaNomeProfilo_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 56);
            this.label33.Name = "label33";
            this.label33.Text = "Tipologia di Utenza";
            // 
            // cmbTipoUtente
            // 
            this.cmbTipoUtente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoUtente.Location = new System.Drawing.Point(10, 72);
            this.cmbTipoUtente.Name = "cmbTipoUtente";
            this.cmbTipoUtente.Size = new System.Drawing.Size(300, 21);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 102);
            this.label32.Name = "label32";
            this.label32.Text = "Email";
            // 
            // txtEmailUtente
            // 
            this.txtEmailUtente.Location = new System.Drawing.Point(10, 118);
            this.txtEmailUtente.Name = "txtEmailUtente";
            this.txtEmailUtente.Size = new System.Drawing.Size(300, 20);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(320, 102);
            this.label49.Name = "label49";
            this.label49.Text = "Data inserimento";
            // 
            // txtDataInserimento
            // 
            this.txtDataInserimento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataInserimento.Location = new System.Drawing.Point(320, 118);
            this.txtDataInserimento.Name = "txtDataInserimento";
            this.txtDataInserimento.Size = new System.Drawing.Size(150, 20);
            // 
            // txtInformativaPrivacy
            // 
            this.txtInformativaPrivacy.Location = new System.Drawing.Point(10, 152);
            this.txtInformativaPrivacy.Name = "txtInformativaPrivacy";
            this.txtInformativaPrivacy.ReadOnly = true;
            this.txtInformativaPrivacy.Size = new System.Drawing.Size(700, 80);
            this.txtInformativaPrivacy.Text = "La registrazione serve solo a censire gli utenti che utilizzano l'applicativo: i dati inseriti non verranno utilizzati per altri scopi senza il tuo esplicito consenso.";
            // 
            // chkPrivacy
            // 
            this.chkPrivacy.AutoSize = true;
            this.chkPrivacy.Location = new System.Drawing.Point(10, 240);
            this.chkPrivacy.Name = "chkPrivacy";
            this.chkPrivacy.Text = "Ho letto l'informativa sulla privacy";
            // 
            // cmdRegistrazione
            // 
            this.cmdRegistrazione.Location = new System.Drawing.Point(10, 268);
            this.cmdRegistrazione.Name = "cmdRegistrazione";
            this.cmdRegistrazione.Size = new System.Drawing.Size(120, 24);
            this.cmdRegistrazione.Text = "Registrati";
            this.cmdRegistrazione.Click += new System.EventHandler(this.cmdRegistrazione_Click);
            // 
            // chkUtenteRegistrato
            // 
            this.chkUtenteRegistrato.AutoSize = true;
            this.chkUtenteRegistrato.Location = new System.Drawing.Point(150, 272);
            this.chkUtenteRegistrato.Name = "chkUtenteRegistrato";
            this.chkUtenteRegistrato.Text = "Utente registrato";
            // 
            // chkDemo
            // 
            this.chkDemo.AutoSize = true;
            this.chkDemo.Location = new System.Drawing.Point(300, 272);
            this.chkDemo.Name = "chkDemo";
            this.chkDemo.Text = "Demo";
            this.chkDemo.Visible = false;
            // 
            // tabLicenza
            // 
            this.tabLicenza.Controls.Add(this.label4);
            this.tabLicenza.Controls.Add(this.txtCodiceLicenza);
            this.tabLicenza.Controls.Add(this.label1);
            this.tabLicenza.Controls.Add(this.txtPasswordLicenza);
            this.tabLicenza.Controls.Add(this.label2);
            this.tabLicenza.Controls.Add(this.txtDescrizioneLicenza);
            this.tabLicenza.Controls.Add(this.cmdAttivaLicenza);
            this.tabLicenza.Controls.Add(this.cmdRicaricaDatiLicenze);
            this.tabLicenza.Controls.Add(this.label3);
            this.tabLicenza.Controls.Add(this.panel1);
            this.tabLicenza.Controls.Add(this.cmdRichiediLicenza);
            this.tabLicenza.Controls.Add(this.panel2);
            this.tabLicenza.Name = "tabLicenza";
            this.tabLicenza.Text = "Dati licenza";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 10);
            this.label4.Name = "label4";
            this.label4.Text = "Codice Personale Licenza Software";
            // 
            // txtCodiceLicenza
            // 
            this.txtCodiceLicenza.Location = new System.Drawing.Point(10, 26);
            this.txtCodiceLicenza.Name = "txtCodiceLicenza";
            this.txtCodiceLicenza.Size = new System.Drawing.Size(200, 20);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(220, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Codice Controllo Licenza Software";
            // 
            // txtPasswordLicenza
            // 
            this.txtPasswordLicenza.Location = new System.Drawing.Point(220, 26);
            this.txtPasswordLicenza.Name = "txtPasswordLicenza";
            this.txtPasswordLicenza.Size = new System.Drawing.Size(200, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(430, 10);
            this.label2.Name = "label2";
            this.label2.Text = "Descrizione licenza";
            // 
            // txtDescrizioneLicenza
            // 
            this.txtDescrizioneLicenza.Location = new System.Drawing.Point(430, 26);
            this.txtDescrizioneLicenza.Name = "txtDescrizioneLicenza";
            this.txtDescrizioneLicenza.ReadOnly = true;
            this.txtDescrizioneLicenza.Size = new System.Drawing.Size(280, 20);
            // 
            // cmdAttivaLicenza
            // 
            this.cmdAttivaLicenza.Location = new System.Drawing.Point(10, 54);
            this.cmdAttivaLicenza.Name = "cmdAttivaLicenza";
            this.cmdAttivaLicenza.Size = new System.Drawing.Size(180, 24);
            this.cmdAttivaLicenza.Text = "Attiva / Aggiorna licenza";
            this.cmdAttivaLicenza.Click += new System.EventHandler(this.cmdAttivaLicenza_Click);
            // 
            // cmdRicaricaDatiLicenze
            // 
            this.cmdRicaricaDatiLicenze.Location = new System.Drawing.Point(200, 54);
            this.cmdRicaricaDatiLicenze.Name = "cmdRicaricaDatiLicenze";
            this.cmdRicaricaDatiLicenze.Size = new System.Drawing.Size(160, 24);
            this.cmdRicaricaDatiLicenze.Text = "Ricarica dati licenze";
            this.cmdRicaricaDatiLicenze.Click += new System.EventHandler(this.cmdRicaricaDatiLicenze_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 90);
            this.label3.Name = "label3";
            this.label3.Text = "Dati per l'acquisto di una licenza d'uso";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtRagioneSociale);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtCF_Piva_Fatturazione);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.txtSdiFatturazione);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.txtIndirizzoFatturazione);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txtCivicoFatturazione);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.txtCapFatturazione);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.txtLocalitaFatturazione);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.cmbComunePerFatturazione);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.txtProvinciaFatturazione);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.txtEmailFatturazione);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.txtPecFatturazione);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.txtTelefonoFatturazione);
            this.panel1.Location = new System.Drawing.Point(10, 108);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 134);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Text = "Ragione sociale";
            // 
            // txtRagioneSociale
            // 
            this.txtRagioneSociale.Location = new System.Drawing.Point(0, 16);
            this.txtRagioneSociale.Name = "txtRagioneSociale";
            this.txtRagioneSociale.Size = new System.Drawing.Size(300, 20);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(310, 0);
            this.label19.Name = "label19";
            this.label19.Text = "Codice fiscale / Partita IVA";
            // 
            // txtCF_Piva_Fatturazione
            // 
            this.txtCF_Piva_Fatturazione.Location = new System.Drawing.Point(310, 16);
            this.txtCF_Piva_Fatturazione.Name = "txtCF_Piva_Fatturazione";
            this.txtCF_Piva_Fatturazione.Size = new System.Drawing.Size(180, 20);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(500, 0);
            this.label26.Name = "label26";
            this.label26.Text = "Codice SDI";
            // 
            // txtSdiFatturazione
            // 
            this.txtSdiFatturazione.Location = new System.Drawing.Point(500, 16);
            this.txtSdiFatturazione.Name = "txtSdiFatturazione";
            this.txtSdiFatturazione.Size = new System.Drawing.Size(100, 20);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(0, 44);
            this.label20.Name = "label20";
            this.label20.Text = "Indirizzo";
            // 
            // txtIndirizzoFatturazione
            // 
            this.txtIndirizzoFatturazione.Location = new System.Drawing.Point(0, 60);
            this.txtIndirizzoFatturazione.Name = "txtIndirizzoFatturazione";
            this.txtIndirizzoFatturazione.Size = new System.Drawing.Size(250, 20);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(260, 44);
            this.label18.Name = "label18";
            this.label18.Text = "Civico";
            // 
            // txtCivicoFatturazione
            // 
            this.txtCivicoFatturazione.Location = new System.Drawing.Point(260, 60);
            this.txtCivicoFatturazione.Name = "txtCivicoFatturazione";
            this.txtCivicoFatturazione.Size = new System.Drawing.Size(60, 20);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(330, 44);
            this.label27.Name = "label27";
            this.label27.Text = "CAP";
            // 
            // txtCapFatturazione
            // 
            this.txtCapFatturazione.Location = new System.Drawing.Point(330, 60);
            this.txtCapFatturazione.Name = "txtCapFatturazione";
            this.txtCapFatturazione.Size = new System.Drawing.Size(60, 20);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(400, 44);
            this.label28.Name = "label28";
            this.label28.Text = "Località";
            // 
            // txtLocalitaFatturazione
            // 
            this.txtLocalitaFatturazione.Location = new System.Drawing.Point(400, 60);
            this.txtLocalitaFatturazione.Name = "txtLocalitaFatturazione";
            this.txtLocalitaFatturazione.Size = new System.Drawing.Size(200, 20);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(0, 88);
            this.label29.Name = "label29";
            this.label29.Text = "Comune";
            // 
            // cmbComunePerFatturazione
            // 
            this.cmbComunePerFatturazione.Location = new System.Drawing.Point(0, 104);
            this.cmbComunePerFatturazione.Name = "cmbComunePerFatturazione";
            this.cmbComunePerFatturazione.Size = new System.Drawing.Size(200, 21);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(210, 88);
            this.label30.Name = "label30";
            this.label30.Text = "Provincia";
            // 
            // txtProvinciaFatturazione
            // 
            this.txtProvinciaFatturazione.Location = new System.Drawing.Point(210, 104);
            this.txtProvinciaFatturazione.Name = "txtProvinciaFatturazione";
            this.txtProvinciaFatturazione.Size = new System.Drawing.Size(50, 20);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(270, 88);
            this.label61.Name = "label61";
            this.label61.Text = "Email";
            // 
            // txtEmailFatturazione
            // 
            this.txtEmailFatturazione.Location = new System.Drawing.Point(270, 104);
            this.txtEmailFatturazione.Name = "txtEmailFatturazione";
            this.txtEmailFatturazione.Size = new System.Drawing.Size(150, 20);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(430, 88);
            this.label24.Name = "label24";
            this.label24.Text = "Pec";
            // 
            // txtPecFatturazione
            // 
            this.txtPecFatturazione.Location = new System.Drawing.Point(430, 104);
            this.txtPecFatturazione.Name = "txtPecFatturazione";
            this.txtPecFatturazione.Size = new System.Drawing.Size(140, 20);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(580, 88);
            this.label23.Name = "label23";
            this.label23.Text = "Telefono";
            // 
            // txtTelefonoFatturazione
            // 
            this.txtTelefonoFatturazione.Location = new System.Drawing.Point(580, 104);
            this.txtTelefonoFatturazione.Name = "txtTelefonoFatturazione";
            this.txtTelefonoFatturazione.Size = new System.Drawing.Size(110, 20);
            // 
            // cmdRichiediLicenza
            // 
            this.cmdRichiediLicenza.Location = new System.Drawing.Point(10, 248);
            this.cmdRichiediLicenza.Name = "cmdRichiediLicenza";
            this.cmdRichiediLicenza.Size = new System.Drawing.Size(160, 24);
            this.cmdRichiediLicenza.Text = "Richiedi licenza...";
            this.cmdRichiediLicenza.Click += new System.EventHandler(this.cmdRichiediLicenza_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdCopiaDaDatiLicenza);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Controls.Add(this.txtRagioneSocialeAmm);
            this.panel2.Controls.Add(this.label57);
            this.panel2.Controls.Add(this.txtCF_PivaAmm);
            this.panel2.Controls.Add(this.label56);
            this.panel2.Controls.Add(this.txtIndirizzoAmm);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Controls.Add(this.txtCivicoAmm);
            this.panel2.Controls.Add(this.label53);
            this.panel2.Controls.Add(this.txtCapAmm);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Controls.Add(this.txtLocalitaAmm);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.cmbComuneAmm);
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.txtProvinciaAmm);
            this.panel2.Controls.Add(this.label60);
            this.panel2.Controls.Add(this.txtEmailAmm);
            this.panel2.Controls.Add(this.label55);
            this.panel2.Controls.Add(this.txtPecAmm);
            this.panel2.Controls.Add(this.label59);
            this.panel2.Controls.Add(this.txtTelefonoAmm);
            this.panel2.Location = new System.Drawing.Point(10, 284);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 164);
            // 
            // cmdCopiaDaDatiLicenza
            // 
            this.cmdCopiaDaDatiLicenza.Location = new System.Drawing.Point(0, 0);
            this.cmdCopiaDaDatiLicenza.Name = "cmdCopiaDaDatiLicenza";
            this.cmdCopiaDaDatiLicenza.Size = new System.Drawing.Size(300, 24);
            this.cmdCopiaDaDatiLicenza.Text = "Copia i dati licenza nei dati anagrafici utente";
            this.cmdCopiaDaDatiLicenza.Click += new System.EventHandler(this.cmdCopiaDaDatiLicenza_Click);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(0, 30);
            this.label58.Name = "label58";
            this.label58.Text = "Ragione sociale";
            // 
            // txtRagioneSocialeAmm
            // 
            this.txtRagioneSocialeAmm.Location = new System.Drawing.Point(0, 46);
            this.txtRagioneSocialeAmm.Name = "txtRagioneSocialeAmm";
            this.txtRagioneSocialeAmm.Size = new System.Drawing.Size(300, 20);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(310, 30);
            this.label57.Name = "label57";
            this.label57.Text = "Codice fiscale / Partita IVA";
            // 
            // txtCF_PivaAmm
            // 
            this.txtCF_PivaAmm.Location = new System.Drawing.Point(310, 46);
            this.txtCF_PivaAmm.Name = "txtCF_PivaAmm";
            this.txtCF_PivaAmm.Size = new System.Drawing.Size(180, 20);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(0, 74);
            this.label56.Name = "label56";
            this.label56.Text = "Indirizzo";
            // 
            // txtIndirizzoAmm
            // 
            this.txtIndirizzoAmm.Location = new System.Drawing.Point(0, 90);
            this.txtIndirizzoAmm.Name = "txtIndirizzoAmm";
            this.txtIndirizzoAmm.Size = new System.Drawing.Size(250, 20);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(260, 74);
            this.label54.Name = "label54";
            this.label54.Text = "Civico";
            // 
            // txtCivicoAmm
            // 
            this.txtCivicoAmm.Location = new System.Drawing.Point(260, 90);
            this.txtCivicoAmm.Name = "txtCivicoAmm";
            this.txtCivicoAmm.Size = new System.Drawing.Size(60, 20);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(330, 74);
            this.label53.Name = "label53";
            this.label53.Text = "CAP";
            // 
            // txtCapAmm
            // 
            this.txtCapAmm.Location = new System.Drawing.Point(330, 90);
            this.txtCapAmm.Name = "txtCapAmm";
            this.txtCapAmm.Size = new System.Drawing.Size(60, 20);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(400, 74);
            this.label52.Name = "label52";
            this.label52.Text = "Località";
            // 
            // txtLocalitaAmm
            // 
            this.txtLocalitaAmm.Location = new System.Drawing.Point(400, 90);
            this.txtLocalitaAmm.Name = "txtLocalitaAmm";
            this.txtLocalitaAmm.Size = new System.Drawing.Size(200, 20);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(0, 118);
            this.label51.Name = "label51";
            this.label51.Text = "Comune";
            // 
            // cmbComuneAmm
            // 
            this.cmbComuneAmm.Location = new System.Drawing.Point(0, 134);
            this.cmbComuneAmm.Name = "cmbComuneAmm";
            this.cmbComuneAmm.Size = new System.Drawing.Size(200, 21);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(210, 118);
            this.label50.Name = "label50";
            this.label50.Text = "Provincia";
            // 
            // txtProvinciaAmm
            // 
            this.txtProvinciaAmm.Location = new System.Drawing.Point(210, 134);
            this.txtProvinciaAmm.Name = "txtProvinciaAmm";
            this.txtProvinciaAmm.Size = new System.Drawing.Size(50, 20);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(270, 118);
            this.label60.Name = "label60";
            this.label60.Text = "Email";
            // 
            // txtEmailAmm
            // 
            this.txtEmailAmm.Location = new System.Drawing.Point(270, 134);
            this.txtEmailAmm.Name = "txtEmailAmm";
            this.txtEmailAmm.Size = new System.Drawing.Size(150, 20);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(430, 118);
            this.label55.Name = "label55";
            this.label55.Text = "Pec";
            // 
            // txtPecAmm
            // 
            this.txtPecAmm.Location = new System.Drawing.Point(430, 134);
            this.txtPecAmm.Name = "txtPecAmm";
            this.txtPecAmm.Size = new System.Drawing.Size(140, 20);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(580, 118);
            this.label59.Name = "label59";
            this.label59.Text = "Telefono";
            // 
            // txtTelefonoAmm
            // 
            this.txtTelefonoAmm.Location = new System.Drawing.Point(580, 134);
            this.txtTelefonoAmm.Name = "txtTelefonoAmm";
            this.txtTelefonoAmm.Size = new System.Drawing.Size(110, 20);
            // 
            // tabAutenticazione
            // 
            this.tabAutenticazione.Controls.Add(this.label7);
            this.tabAutenticazione.Controls.Add(this.txtLogin);
            this.tabAutenticazione.Controls.Add(this.label5);
            this.tabAutenticazione.Controls.Add(this.txtPassword);
            this.tabAutenticazione.Controls.Add(this.label6);
            this.tabAutenticazione.Controls.Add(this.txtPin);
            this.tabAutenticazione.Controls.Add(this.label22);
            this.tabAutenticazione.Controls.Add(this.txtCodiceFiscale);
            this.tabAutenticazione.Controls.Add(this.label17);
            this.tabAutenticazione.Controls.Add(this.txtCodiceSegreto);
            this.tabAutenticazione.Controls.Add(this.cmdShowCodiceSegreto);
            this.tabAutenticazione.Controls.Add(this.label10);
            this.tabAutenticazione.Controls.Add(this.label63);
            this.tabAutenticazione.Controls.Add(this.txtDataScadenzaPassword);
            this.tabAutenticazione.Controls.Add(this.cmdCambioPassword);
            this.tabAutenticazione.Controls.Add(this.chkUsaSPID);
            this.tabAutenticazione.Controls.Add(this.chkAccediTramiteCAF);
            this.tabAutenticazione.Controls.Add(this.cmdVerificaCredenziali);
            this.tabAutenticazione.Name = "tabAutenticazione";
            this.tabAutenticazione.Text = "Credenziali AdE";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 10);
            this.label7.Name = "label7";
            this.label7.Text = "Codice Fisconline / Entratel";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(10, 26);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(200, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 10);
            this.label5.Name = "label5";
            this.label5.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(220, 26);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(150, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(380, 10);
            this.label6.Name = "label6";
            this.label6.Text = "Codice PIN";
            // 
            // txtPin
            // 
            this.txtPin.Location = new System.Drawing.Point(380, 26);
            this.txtPin.Name = "txtPin";
            this.txtPin.PasswordChar = '*';
            this.txtPin.Size = new System.Drawing.Size(100, 20);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 56);
            this.label22.Name = "label22";
            this.label22.Text = "Codice Fiscale";
            // 
            // txtCodiceFiscale
            // 
            this.txtCodiceFiscale.Location = new System.Drawing.Point(10, 72);
            this.txtCodiceFiscale.Name = "txtCodiceFiscale";
            this.txtCodiceFiscale.Size = new System.Drawing.Size(200, 20);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(220, 56);
            this.label17.Name = "label17";
            this.label17.Text = "Codice Segreto";
            // 
            // txtCodiceSegreto
            // 
            this.txtCodiceSegreto.Location = new System.Drawing.Point(220, 72);
            this.txtCodiceSegreto.Name = "txtCodiceSegreto";
            this.txtCodiceSegreto.PasswordChar = '*';
            this.txtCodiceSegreto.Size = new System.Drawing.Size(150, 20);
            // 
            // cmdShowCodiceSegreto
            // 
            this.cmdShowCodiceSegreto.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowCodiceSegreto.Location = new System.Drawing.Point(376, 71);
            this.cmdShowCodiceSegreto.Name = "cmdShowCodiceSegreto";
            this.cmdShowCodiceSegreto.Size = new System.Drawing.Size(30, 21);
            this.cmdShowCodiceSegreto.TabStop = false;
            this.cmdShowCodiceSegreto.Click += new System.EventHandler(this.cmdShowCodiceSegreto_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(412, 75);
            this.label10.Name = "label10";
            this.label10.Text = "(Necessario per accesso come delegato)";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 102);
            this.label63.Name = "label63";
            this.label63.Text = "Scadenza password";
            // 
            // txtDataScadenzaPassword
            // 
            this.txtDataScadenzaPassword.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataScadenzaPassword.Location = new System.Drawing.Point(10, 118);
            this.txtDataScadenzaPassword.Name = "txtDataScadenzaPassword";
            this.txtDataScadenzaPassword.Size = new System.Drawing.Size(150, 20);
            // 
            // cmdCambioPassword
            // 
            this.cmdCambioPassword.Location = new System.Drawing.Point(170, 116);
            this.cmdCambioPassword.Name = "cmdCambioPassword";
            this.cmdCambioPassword.Size = new System.Drawing.Size(130, 24);
            this.cmdCambioPassword.Text = "Cambio password";
            this.cmdCambioPassword.Click += new System.EventHandler(this.cmdCambioPassword_Click);
            // 
            // chkUsaSPID
            // 
            this.chkUsaSPID.AutoSize = true;
            this.chkUsaSPID.Location = new System.Drawing.Point(10, 152);
            this.chkUsaSPID.Name = "chkUsaSPID";
            this.chkUsaSPID.Text = "Autenticazione senza credenziali (SPID, Carta Servizi...)";
            // 
            // chkAccediTramiteCAF
            // 
            this.chkAccediTramiteCAF.AutoSize = true;
            this.chkAccediTramiteCAF.Location = new System.Drawing.Point(10, 176);
            this.chkAccediTramiteCAF.Name = "chkAccediTramiteCAF";
            this.chkAccediTramiteCAF.Text = "Accedi tramite CAF";
            // 
            // cmdVerificaCredenziali
            // 
            this.cmdVerificaCredenziali.Location = new System.Drawing.Point(10, 206);
            this.cmdVerificaCredenziali.Name = "cmdVerificaCredenziali";
            this.cmdVerificaCredenziali.Size = new System.Drawing.Size(160, 24);
            this.cmdVerificaCredenziali.Text = "Verifica credenziali";
            this.cmdVerificaCredenziali.Click += new System.EventHandler(this.cmdVerificaCredenziali_Click);
            // 
            // tabSoggettiFiscali
            // 
            this.tabSoggettiFiscali.Controls.Add(this.cmdEstraiCondomini);
            this.tabSoggettiFiscali.Controls.Add(this.cmdImportaDaCRM);
            this.tabSoggettiFiscali.Controls.Add(this.cmdImportCsv);
            this.tabSoggettiFiscali.Controls.Add(this.cmdModelloImportCSV);
            this.tabSoggettiFiscali.Controls.Add(this.cmdInviaCrm);
            this.tabSoggettiFiscali.Controls.Add(this.cmdExportPerGeco);
            this.tabSoggettiFiscali.Controls.Add(this.ucGridSoggettiFiscali);
            this.tabSoggettiFiscali.Name = "tabSoggettiFiscali";
            this.tabSoggettiFiscali.Size = new System.Drawing.Size(722, 502);
            this.tabSoggettiFiscali.Text = "Soggetti fiscali";
            // 
            // cmdEstraiCondomini
            // 
            this.cmdEstraiCondomini.Location = new System.Drawing.Point(6, 6);
            this.cmdEstraiCondomini.Name = "cmdEstraiCondomini";
            this.cmdEstraiCondomini.Size = new System.Drawing.Size(112, 30);
            this.cmdEstraiCondomini.Text = "Estrai da AdE";
            this.cmdEstraiCondomini.Click += new System.EventHandler(this.cmdEstraiCondomini_Click);
            // 
            // cmdImportaDaCRM
            // 
            this.cmdImportaDaCRM.Location = new System.Drawing.Point(124, 6);
            this.cmdImportaDaCRM.Name = "cmdImportaDaCRM";
            this.cmdImportaDaCRM.Size = new System.Drawing.Size(112, 30);
            this.cmdImportaDaCRM.Text = "Importa da Crm";
            this.cmdImportaDaCRM.Click += new System.EventHandler(this.cmdImportaDaCRM_Click);
            // 
            // cmdImportCsv
            // 
            this.cmdImportCsv.Location = new System.Drawing.Point(242, 6);
            this.cmdImportCsv.Name = "cmdImportCsv";
            this.cmdImportCsv.Size = new System.Drawing.Size(112, 30);
            this.cmdImportCsv.Text = "Importa da CSV";
            this.cmdImportCsv.Click += new System.EventHandler(this.cmdImportSoggettiDaCsv_Click);
            // 
            // cmdModelloImportCSV
            // 
            this.cmdModelloImportCSV.Location = new System.Drawing.Point(360, 6);
            this.cmdModelloImportCSV.Name = "cmdModelloImportCSV";
            this.cmdModelloImportCSV.Size = new System.Drawing.Size(112, 30);
            this.cmdModelloImportCSV.Text = "Modello CSV";
            this.cmdModelloImportCSV.Click += new System.EventHandler(this.cmdModelloImportCSV_Click);
            // 
            // cmdInviaCrm
            // 
            this.cmdInviaCrm.Location = new System.Drawing.Point(478, 6);
            this.cmdInviaCrm.Name = "cmdInviaCrm";
            this.cmdInviaCrm.Size = new System.Drawing.Size(112, 30);
            this.cmdInviaCrm.Text = "Invia a Crm";
            this.cmdInviaCrm.Click += new System.EventHandler(this.cmdInviaCrm_Click);
            // 
            // cmdExportPerGeco
            // 
            this.cmdExportPerGeco.Location = new System.Drawing.Point(596, 6);
            this.cmdExportPerGeco.Name = "cmdExportPerGeco";
            this.cmdExportPerGeco.Size = new System.Drawing.Size(112, 30);
            this.cmdExportPerGeco.Text = "Esporta per Geco";
            this.cmdExportPerGeco.Click += new System.EventHandler(this.cmdExportPerGeco_Click);
            // 
            // ucGridSoggettiFiscali
            // 
            this.ucGridSoggettiFiscali.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.ucGridSoggettiFiscali.Location = new System.Drawing.Point(6, 42);
            this.ucGridSoggettiFiscali.Name = "ucGridSoggettiFiscali";
            this.ucGridSoggettiFiscali.Size = new System.Drawing.Size(714, 450);
            // 
            // tabEmailSettings
            // 
            this.tabEmailSettings.Controls.Add(this.label37);
            this.tabEmailSettings.Controls.Add(this.groupBox1);
            this.tabEmailSettings.Controls.Add(this.groupBox2);
            this.tabEmailSettings.Controls.Add(this.cmdInviaMessaggioProva);
            this.tabEmailSettings.Name = "tabEmailSettings";
            this.tabEmailSettings.Text = "Account PEC";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 10);
            this.label37.Name = "label37";
            this.label37.Text = "Account PEC utilizzato per l'invio delle richieste di Durc";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtSmtpServer);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtSmtpPort);
            this.groupBox1.Controls.Add(this.chkUsaSSL);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txtUserSmtp);
            this.groupBox1.Controls.Add(this.cmdShowUtenteSmtp);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtPasswordSmtp);
            this.groupBox1.Controls.Add(this.cmdShowPasswordSmtp);
            this.groupBox1.Location = new System.Drawing.Point(10, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(700, 112);
            this.groupBox1.Text = "Server di posta in uscita (SMTP)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 20);
            this.label13.Name = "label13";
            this.label13.Text = "Server SMTP";
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new System.Drawing.Point(10, 36);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(250, 20);
            this.txtSmtpServer.Leave += new System.EventHandler(this.txtSmtpServer_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(270, 20);
            this.label15.Name = "label15";
            this.label15.Text = "Porta";
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.Location = new System.Drawing.Point(270, 36);
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.Size = new System.Drawing.Size(60, 20);
            // 
            // chkUsaSSL
            // 
            this.chkUsaSSL.AutoSize = true;
            this.chkUsaSSL.Location = new System.Drawing.Point(345, 38);
            this.chkUsaSSL.Name = "chkUsaSSL";
            this.chkUsaSSL.Text = "Usa SSL / TLS";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 64);
            this.label14.Name = "label14";
            this.label14.Text = "Utente";
            // 
            // txtUserSmtp
            // 
            this.txtUserSmtp.Location = new System.Drawing.Point(10, 80);
            this.txtUserSmtp.Name = "txtUserSmtp";
            this.txtUserSmtp.PasswordChar = '*';
            this.txtUserSmtp.Size = new System.Drawing.Size(250, 20);
            this.txtUserSmtp.Leave += new System.EventHandler(this.txtUserSmtp_Leave);
            // 
            // cmdShowUtenteSmtp
            // 
            this.cmdShowUtenteSmtp.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowUtenteSmtp.Location = new System.Drawing.Point(266, 79);
            this.cmdShowUtenteSmtp.Name = "cmdShowUtenteSmtp";
            this.cmdShowUtenteSmtp.Size = new System.Drawing.Size(30, 21);
            this.cmdShowUtenteSmtp.TabStop = false;
            this.cmdShowUtenteSmtp.Click += new System.EventHandler(this.cmdShowUtenteSmtp_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(310, 64);
            this.label16.Name = "label16";
            this.label16.Text = "Password";
            // 
            // txtPasswordSmtp
            // 
            this.txtPasswordSmtp.Location = new System.Drawing.Point(310, 80);
            this.txtPasswordSmtp.Name = "txtPasswordSmtp";
            this.txtPasswordSmtp.PasswordChar = '*';
            this.txtPasswordSmtp.Size = new System.Drawing.Size(200, 20);
            // 
            // cmdShowPasswordSmtp
            // 
            this.cmdShowPasswordSmtp.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowPasswordSmtp.Location = new System.Drawing.Point(516, 79);
            this.cmdShowPasswordSmtp.Name = "cmdShowPasswordSmtp";
            this.cmdShowPasswordSmtp.Size = new System.Drawing.Size(30, 21);
            this.cmdShowPasswordSmtp.TabStop = false;
            this.cmdShowPasswordSmtp.Click += new System.EventHandler(this.cmdShowPasswordSmtp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.txtDescrizioneAccountPec);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.txtNomeMittentePec);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.txtEmailMittentePec);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.txtIndirizzoRispostaPec);
            this.groupBox2.Location = new System.Drawing.Point(10, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(700, 112);
            this.groupBox2.Text = "Mittente";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 20);
            this.label25.Name = "label25";
            this.label25.Text = "Descrizione account";
            // 
            // txtDescrizioneAccountPec
            // 
            this.txtDescrizioneAccountPec.Location = new System.Drawing.Point(10, 36);
            this.txtDescrizioneAccountPec.Name = "txtDescrizioneAccountPec";
            this.txtDescrizioneAccountPec.Size = new System.Drawing.Size(250, 20);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(270, 20);
            this.label21.Name = "label21";
            this.label21.Text = "Nome mittente";
            // 
            // txtNomeMittentePec
            // 
            this.txtNomeMittentePec.Location = new System.Drawing.Point(270, 36);
            this.txtNomeMittentePec.Name = "txtNomeMittentePec";
            this.txtNomeMittentePec.Size = new System.Drawing.Size(250, 20);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 64);
            this.label34.Name = "label34";
            this.label34.Text = "Email mittente";
            // 
            // txtEmailMittentePec
            // 
            this.txtEmailMittentePec.Location = new System.Drawing.Point(10, 80);
            this.txtEmailMittentePec.Name = "txtEmailMittentePec";
            this.txtEmailMittentePec.Size = new System.Drawing.Size(250, 20);
            this.txtEmailMittentePec.Leave += new System.EventHandler(this.txtEmailMittentePec_Leave);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(270, 64);
            this.label35.Name = "label35";
            this.label35.Text = "Indirizzo di risposta";
            // 
            // txtIndirizzoRispostaPec
            // 
            this.txtIndirizzoRispostaPec.Location = new System.Drawing.Point(270, 80);
            this.txtIndirizzoRispostaPec.Name = "txtIndirizzoRispostaPec";
            this.txtIndirizzoRispostaPec.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdInviaMessaggioProva
            // 
            this.cmdInviaMessaggioProva.Location = new System.Drawing.Point(10, 274);
            this.cmdInviaMessaggioProva.Name = "cmdInviaMessaggioProva";
            this.cmdInviaMessaggioProva.Size = new System.Drawing.Size(200, 24);
            this.cmdInviaMessaggioProva.Text = "Invia messaggio di prova";
            this.cmdInviaMessaggioProva.Click += new System.EventHandler(this.cmdInviaMessaggioProva_Click);
            // 
            // tabVMEET
            // 
            this.tabVMEET.Controls.Add(this.label9);
            this.tabVMEET.Controls.Add(this.label38);
            this.tabVMEET.Controls.Add(this.txtLoginVmeet);
            this.tabVMEET.Controls.Add(this.cmdShowLoginVmeet);
            this.tabVMEET.Controls.Add(this.label39);
            this.tabVMEET.Controls.Add(this.txtPasswordVMeet);
            this.tabVMEET.Controls.Add(this.cmdShowPasswordVMEET);
            this.tabVMEET.Name = "tabVMEET";
            this.tabVMEET.Text = "V-Meet";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 10);
            this.label9.Name = "label9";
            this.label9.Text = "Credenziali di accesso al servizio V-Meet";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 36);
            this.label38.Name = "label38";
            this.label38.Text = "Login";
            // 
            // txtLoginVmeet
            // 
            this.txtLoginVmeet.Location = new System.Drawing.Point(10, 52);
            this.txtLoginVmeet.Name = "txtLoginVmeet";
            this.txtLoginVmeet.PasswordChar = '*';
            this.txtLoginVmeet.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdShowLoginVmeet
            // 
            this.cmdShowLoginVmeet.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowLoginVmeet.Location = new System.Drawing.Point(266, 51);
            this.cmdShowLoginVmeet.Name = "cmdShowLoginVmeet";
            this.cmdShowLoginVmeet.Size = new System.Drawing.Size(30, 21);
            this.cmdShowLoginVmeet.TabStop = false;
            this.cmdShowLoginVmeet.Click += new System.EventHandler(this.cmdShowLoginVmeet_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 80);
            this.label39.Name = "label39";
            this.label39.Text = "Password";
            // 
            // txtPasswordVMeet
            // 
            this.txtPasswordVMeet.Location = new System.Drawing.Point(10, 96);
            this.txtPasswordVMeet.Name = "txtPasswordVMeet";
            this.txtPasswordVMeet.PasswordChar = '*';
            this.txtPasswordVMeet.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdShowPasswordVMEET
            // 
            this.cmdShowPasswordVMEET.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowPasswordVMEET.Location = new System.Drawing.Point(266, 95);
            this.cmdShowPasswordVMEET.Name = "cmdShowPasswordVMEET";
            this.cmdShowPasswordVMEET.Size = new System.Drawing.Size(30, 21);
            this.cmdShowPasswordVMEET.TabStop = false;
            this.cmdShowPasswordVMEET.Click += new System.EventHandler(this.cmdShowPasswordVMEET_Click);
            // 
            // tabTPHONE
            // 
            this.tabTPHONE.Controls.Add(this.label40);
            this.tabTPHONE.Controls.Add(this.label41);
            this.tabTPHONE.Controls.Add(this.txtLoginTPhone);
            this.tabTPHONE.Controls.Add(this.cmdShowLoginTPhone);
            this.tabTPHONE.Controls.Add(this.label42);
            this.tabTPHONE.Controls.Add(this.txtPasswordTPhone);
            this.tabTPHONE.Controls.Add(this.cmdPasswordTPhone);
            this.tabTPHONE.Name = "tabTPHONE";
            this.tabTPHONE.Text = "T-Phone";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 10);
            this.label40.Name = "label40";
            this.label40.Text = "Credenziali di accesso al servizio T-Phone";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 36);
            this.label41.Name = "label41";
            this.label41.Text = "Login";
            // 
            // txtLoginTPhone
            // 
            this.txtLoginTPhone.Location = new System.Drawing.Point(10, 52);
            this.txtLoginTPhone.Name = "txtLoginTPhone";
            this.txtLoginTPhone.PasswordChar = '*';
            this.txtLoginTPhone.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdShowLoginTPhone
            // 
            this.cmdShowLoginTPhone.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowLoginTPhone.Location = new System.Drawing.Point(266, 51);
            this.cmdShowLoginTPhone.Name = "cmdShowLoginTPhone";
            this.cmdShowLoginTPhone.Size = new System.Drawing.Size(30, 21);
            this.cmdShowLoginTPhone.TabStop = false;
            this.cmdShowLoginTPhone.Click += new System.EventHandler(this.cmdShowLoginTPhone_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(10, 80);
            this.label42.Name = "label42";
            this.label42.Text = "Password";
            // 
            // txtPasswordTPhone
            // 
            this.txtPasswordTPhone.Location = new System.Drawing.Point(10, 96);
            this.txtPasswordTPhone.Name = "txtPasswordTPhone";
            this.txtPasswordTPhone.PasswordChar = '*';
            this.txtPasswordTPhone.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdPasswordTPhone
            // 
            this.cmdPasswordTPhone.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdPasswordTPhone.Location = new System.Drawing.Point(266, 95);
            this.cmdPasswordTPhone.Name = "cmdPasswordTPhone";
            this.cmdPasswordTPhone.Size = new System.Drawing.Size(30, 21);
            this.cmdPasswordTPhone.TabStop = false;
            this.cmdPasswordTPhone.Click += new System.EventHandler(this.cmdPasswordTPhone_Click);
            // 
            // tabMRDOC
            // 
            this.tabMRDOC.Controls.Add(this.label43);
            this.tabMRDOC.Controls.Add(this.label44);
            this.tabMRDOC.Controls.Add(this.txtLoginMrDoc);
            this.tabMRDOC.Controls.Add(this.cmdShowLoginMrDoc);
            this.tabMRDOC.Controls.Add(this.label45);
            this.tabMRDOC.Controls.Add(this.txtPasswordMrDoc);
            this.tabMRDOC.Controls.Add(this.cmdShowPasswordMrDoc);
            this.tabMRDOC.Name = "tabMRDOC";
            this.tabMRDOC.Text = "MrDoc";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 10);
            this.label43.Name = "label43";
            this.label43.Text = "Credenziali di accesso al servizio MrDoc";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 36);
            this.label44.Name = "label44";
            this.label44.Text = "Login";
            // 
            // txtLoginMrDoc
            // 
            this.txtLoginMrDoc.Location = new System.Drawing.Point(10, 52);
            this.txtLoginMrDoc.Name = "txtLoginMrDoc";
            this.txtLoginMrDoc.PasswordChar = '*';
            this.txtLoginMrDoc.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdShowLoginMrDoc
            // 
            this.cmdShowLoginMrDoc.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowLoginMrDoc.Location = new System.Drawing.Point(266, 51);
            this.cmdShowLoginMrDoc.Name = "cmdShowLoginMrDoc";
            this.cmdShowLoginMrDoc.Size = new System.Drawing.Size(30, 21);
            this.cmdShowLoginMrDoc.TabStop = false;
            this.cmdShowLoginMrDoc.Click += new System.EventHandler(this.cmdShowLoginMrDoc_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 80);
            this.label45.Name = "label45";
            this.label45.Text = "Password";
            // 
            // txtPasswordMrDoc
            // 
            this.txtPasswordMrDoc.Location = new System.Drawing.Point(10, 96);
            this.txtPasswordMrDoc.Name = "txtPasswordMrDoc";
            this.txtPasswordMrDoc.PasswordChar = '*';
            this.txtPasswordMrDoc.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdShowPasswordMrDoc
            // 
            this.cmdShowPasswordMrDoc.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowPasswordMrDoc.Location = new System.Drawing.Point(266, 95);
            this.cmdShowPasswordMrDoc.Name = "cmdShowPasswordMrDoc";
            this.cmdShowPasswordMrDoc.Size = new System.Drawing.Size(30, 21);
            this.cmdShowPasswordMrDoc.TabStop = false;
            this.cmdShowPasswordMrDoc.Click += new System.EventHandler(this.cmdShowPasswordMrDoc_Click);
            // 
            // tabQRTime
            // 
            this.tabQRTime.Controls.Add(this.label46);
            this.tabQRTime.Controls.Add(this.label47);
            this.tabQRTime.Controls.Add(this.txtLoginQrTime);
            this.tabQRTime.Controls.Add(this.cmdShowLoginQrTime);
            this.tabQRTime.Controls.Add(this.label48);
            this.tabQRTime.Controls.Add(this.txtPasswordQrTime);
            this.tabQRTime.Controls.Add(this.cmdShowPasswordQrTime);
            this.tabQRTime.Name = "tabQRTime";
            this.tabQRTime.Text = "QrTime";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 10);
            this.label46.Name = "label46";
            this.label46.Text = "Credenziali di accesso al servizio QrTime";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 36);
            this.label47.Name = "label47";
            this.label47.Text = "Login";
            // 
            // txtLoginQrTime
            // 
            this.txtLoginQrTime.Location = new System.Drawing.Point(10, 52);
            this.txtLoginQrTime.Name = "txtLoginQrTime";
            this.txtLoginQrTime.PasswordChar = '*';
            this.txtLoginQrTime.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdShowLoginQrTime
            // 
            this.cmdShowLoginQrTime.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowLoginQrTime.Location = new System.Drawing.Point(266, 51);
            this.cmdShowLoginQrTime.Name = "cmdShowLoginQrTime";
            this.cmdShowLoginQrTime.Size = new System.Drawing.Size(30, 21);
            this.cmdShowLoginQrTime.TabStop = false;
            this.cmdShowLoginQrTime.Click += new System.EventHandler(this.cmdShowLoginQrTime_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(10, 80);
            this.label48.Name = "label48";
            this.label48.Text = "Password";
            // 
            // txtPasswordQrTime
            // 
            this.txtPasswordQrTime.Location = new System.Drawing.Point(10, 96);
            this.txtPasswordQrTime.Name = "txtPasswordQrTime";
            this.txtPasswordQrTime.PasswordChar = '*';
            this.txtPasswordQrTime.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdShowPasswordQrTime
            // 
            this.cmdShowPasswordQrTime.Image = global::TestScrapingLauncher.Properties.Resources.icons8_eye_16;
            this.cmdShowPasswordQrTime.Location = new System.Drawing.Point(266, 95);
            this.cmdShowPasswordQrTime.Name = "cmdShowPasswordQrTime";
            this.cmdShowPasswordQrTime.Size = new System.Drawing.Size(30, 21);
            this.cmdShowPasswordQrTime.TabStop = false;
            this.cmdShowPasswordQrTime.Click += new System.EventHandler(this.cmdShowPasswordQrTime_Click);
            // 
            // cmdVerificaAccountVMEET
            // 
            this.cmdVerificaAccountVMEET = new Telerik.WinControls.UI.RadButton();
            this.cmdVerificaAccountVMEET.Location = new System.Drawing.Point(310, 50);
            this.cmdVerificaAccountVMEET.Name = "cmdVerificaAccountVMEET";
            this.cmdVerificaAccountVMEET.Size = new System.Drawing.Size(160, 24);
            this.cmdVerificaAccountVMEET.Text = "Verifica account";
            this.tabVMEET.Controls.Add(this.cmdVerificaAccountVMEET);
            // 
            // cmdVerificaCredenzialiTPhone
            // 
            this.cmdVerificaCredenzialiTPhone = new Telerik.WinControls.UI.RadButton();
            this.cmdVerificaCredenzialiTPhone.Location = new System.Drawing.Point(310, 50);
            this.cmdVerificaCredenzialiTPhone.Name = "cmdVerificaCredenzialiTPhone";
            this.cmdVerificaCredenzialiTPhone.Size = new System.Drawing.Size(160, 24);
            this.cmdVerificaCredenzialiTPhone.Text = "Verifica credenziali";
            this.tabTPHONE.Controls.Add(this.cmdVerificaCredenzialiTPhone);
            // 
            // cmdVerificaCredenzialiMrDoc
            // 
            this.cmdVerificaCredenzialiMrDoc = new Telerik.WinControls.UI.RadButton();
            this.cmdVerificaCredenzialiMrDoc.Location = new System.Drawing.Point(310, 50);
            this.cmdVerificaCredenzialiMrDoc.Name = "cmdVerificaCredenzialiMrDoc";
            this.cmdVerificaCredenzialiMrDoc.Size = new System.Drawing.Size(160, 24);
            this.cmdVerificaCredenzialiMrDoc.Text = "Verifica credenziali";
            this.tabMRDOC.Controls.Add(this.cmdVerificaCredenzialiMrDoc);
            // 
            // cmdVerificaCredenzialiQrTime
            // 
            this.cmdVerificaCredenzialiQrTime = new Telerik.WinControls.UI.RadButton();
            this.cmdVerificaCredenzialiQrTime.Location = new System.Drawing.Point(310, 50);
            this.cmdVerificaCredenzialiQrTime.Name = "cmdVerificaCredenzialiQrTime";
            this.cmdVerificaCredenzialiQrTime.Size = new System.Drawing.Size(160, 24);
            this.cmdVerificaCredenzialiQrTime.Text = "Verifica credenziali";
            this.tabQRTime.Controls.Add(this.cmdVerificaCredenzialiQrTime);
            // 
            // label62
            // 
            this.label62 = new System.Windows.Forms.Label();
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(220, 279);
            this.label62.Name = "label62";
            this.tabEmailSettings.Controls.Add(this.label62);
            // 
            // tabPostalizzazione
            // 
            this.tabPostalizzazione.Controls.Add(this.label11);
            this.tabPostalizzazione.Controls.Add(this.label64);
            this.tabPostalizzazione.Controls.Add(this.cmbPostalizzatore);
            this.tabPostalizzazione.Controls.Add(this.label12);
            this.tabPostalizzazione.Controls.Add(this.txtLoginPostalizzazione);
            this.tabPostalizzazione.Controls.Add(this.label36);
            this.tabPostalizzazione.Controls.Add(this.txtPasswordPostalizzazione);
            this.tabPostalizzazione.Name = "tabPostalizzazione";
            this.tabPostalizzazione.Text = "Postalizzazione";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 10);
            this.label11.Name = "label11";
            this.label11.Text = "Credenziali di accesso al servizio di postalizzazione";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(10, 36);
            this.label64.Name = "label64";
            this.label64.Text = "Servizio di postalizzazione";
            // 
            // cmbPostalizzatore
            // 
            this.cmbPostalizzatore.Location = new System.Drawing.Point(10, 52);
            this.cmbPostalizzatore.Name = "cmbPostalizzatore";
            this.cmbPostalizzatore.Size = new System.Drawing.Size(250, 20);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 80);
            this.label12.Name = "label12";
            this.label12.Text = "Login";
            // 
            // txtLoginPostalizzazione
            // 
            this.txtLoginPostalizzazione.Location = new System.Drawing.Point(10, 96);
            this.txtLoginPostalizzazione.Name = "txtLoginPostalizzazione";
            this.txtLoginPostalizzazione.Size = new System.Drawing.Size(250, 20);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 124);
            this.label36.Name = "label36";
            this.label36.Text = "Password";
            // 
            // txtPasswordPostalizzazione
            // 
            this.txtPasswordPostalizzazione.Location = new System.Drawing.Point(10, 140);
            this.txtPasswordPostalizzazione.Name = "txtPasswordPostalizzazione";
            this.txtPasswordPostalizzazione.PasswordChar = '*';
            this.txtPasswordPostalizzazione.Size = new System.Drawing.Size(250, 20);
            // 
            // UcProfilo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblElencoProfili);
            this.Controls.Add(this.grdProfili);
            this.Controls.Add(this.multiTab);
            this.Controls.Add(this.cmdNuovoProfilo);
            this.Controls.Add(this.cmdEliminaProfilo);
            this.Controls.Add(this.cmdAnnulla);
            this.Controls.Add(this.cmdSalvaProfilo);
            this.Name = "UcProfilo";
            this.Size = new System.Drawing.Size(1000, 590);
            this.multiTab.ResumeLayout(false);
            this.tabUtente.ResumeLayout(false);
            this.tabLicenza.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabAutenticazione.ResumeLayout(false);
            this.tabSoggettiFiscali.ResumeLayout(false);
            this.tabEmailSettings.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabVMEET.ResumeLayout(false);
            this.tabTPHONE.ResumeLayout(false);
            this.tabMRDOC.ResumeLayout(false);
            this.tabQRTime.ResumeLayout(false);
            this.tabPostalizzazione.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdShowCodiceSegreto;
    }
}
