namespace TestScrapingLauncher
{
    partial class UcSoggettoFiscale
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSoggettoFiscale));
            this.label1 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtCF = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkAttivo = new System.Windows.Forms.CheckBox();
            this.txtCFRappr = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chkAssociato = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbAccediCome = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
            this.cmdSalva = new Telerik.WinControls.UI.RadButton();
            this.multitab = new Telerik.WinControls.UI.RadPageView();
            this.pagGenerale = new Telerik.WinControls.UI.RadPageViewPage();
            this.label16 = new System.Windows.Forms.Label();
            this.lblIndirizzo = new System.Windows.Forms.Label();
            this.cmbTipoCondominio = new System.Windows.Forms.ComboBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCellulare = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pnlRecapito = new Telerik.WinControls.UI.RadPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.chkRid = new System.Windows.Forms.CheckBox();
            this.chkFatturaCondominio = new System.Windows.Forms.CheckBox();
            this.txtComune = new System.Windows.Forms.TextBox();
            this.txtIBAN = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCAP = new System.Windows.Forms.TextBox();
            this.cmbComune = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPresso = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNazione = new System.Windows.Forms.TextBox();
            this.txtCivico = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLocalita = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtProvincia = new System.Windows.Forms.TextBox();
            this.txtIndirizzo = new System.Windows.Forms.TextBox();
            this.pagPrivacy = new Telerik.WinControls.UI.RadPageViewPage();
            this.cmdAddRespPrivacy = new Telerik.WinControls.UI.RadButton();
            this.label14 = new System.Windows.Forms.Label();
            this.grdResponsabiliPrivacy = new Telerik.WinControls.UI.RadGridView();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconaOperazione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitoloOperazione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSalva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multitab)).BeginInit();
            this.multitab.SuspendLayout();
            this.pagGenerale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRecapito)).BeginInit();
            this.pnlRecapito.SuspendLayout();
            this.pagPrivacy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddRespPrivacy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResponsabiliPrivacy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResponsabiliPrivacy.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nome";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(158, 13);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(237, 20);
            this.txtNome.TabIndex = 1;
            // 
            // txtCF
            // 
            this.txtCF.Location = new System.Drawing.Point(158, 39);
            this.txtCF.Name = "txtCF";
            this.txtCF.Size = new System.Drawing.Size(154, 20);
            this.txtCF.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "CF / Partita IVA";
            // 
            // chkAttivo
            // 
            this.chkAttivo.AutoSize = true;
            this.chkAttivo.Location = new System.Drawing.Point(159, 138);
            this.chkAttivo.Name = "chkAttivo";
            this.chkAttivo.Size = new System.Drawing.Size(52, 17);
            this.chkAttivo.TabIndex = 10;
            this.chkAttivo.Text = "Attivo";
            this.chkAttivo.UseVisualStyleBackColor = true;
            // 
            // txtCFRappr
            // 
            this.txtCFRappr.Location = new System.Drawing.Point(159, 112);
            this.txtCFRappr.Name = "txtCFRappr";
            this.txtCFRappr.Size = new System.Drawing.Size(154, 20);
            this.txtCFRappr.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(19, 115);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(125, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "CF Rappresentante Legale";
            // 
            // chkAssociato
            // 
            this.chkAssociato.AutoSize = true;
            this.chkAssociato.Checked = true;
            this.chkAssociato.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAssociato.Enabled = false;
            this.chkAssociato.Location = new System.Drawing.Point(159, 161);
            this.chkAssociato.Name = "chkAssociato";
            this.chkAssociato.Size = new System.Drawing.Size(81, 17);
            this.chkAssociato.TabIndex = 11;
            this.chkAssociato.Text = "Associato";
            this.chkAssociato.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(86, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Accedi con";
            // 
            // cmbAccediCome
            // 
            this.cmbAccediCome.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAccediCome.FormattingEnabled = true;
            this.cmbAccediCome.Location = new System.Drawing.Point(158, 85);
            this.cmbAccediCome.Name = "cmbAccediCome";
            this.cmbAccediCome.Size = new System.Drawing.Size(237, 21);
            this.cmbAccediCome.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radPanel1);
            this.panel2.Controls.Add(this.radPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 49);
            this.panel2.TabIndex = 17;
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.Transparent;
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.radPanel1.Location = new System.Drawing.Point(734, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(66, 49);
            this.radPanel1.TabIndex = 6;
            // 
            // radPanel2
            // 
            this.radPanel2.BorderStyle = Telerik.WinControls.Enumerations.BorderStyle.Custom;
            this.radPanel2.BorderVisible = false;
            this.radPanel2.Controls.Add(this.picIconaOperazione);
            this.radPanel2.Controls.Add(this.lblTitoloOperazione);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.radPanel2.Location = new System.Drawing.Point(0, 0);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(228, 49);
            this.radPanel2.TabIndex = 5;
            // 
            // picIconaOperazione
            // 
            this.picIconaOperazione.BackColor = System.Drawing.Color.Transparent;
            this.picIconaOperazione.Location = new System.Drawing.Point(1, 7);
            this.picIconaOperazione.Margin = new System.Windows.Forms.Padding(0);
            this.picIconaOperazione.Name = "picIconaOperazione";
            this.picIconaOperazione.Size = new System.Drawing.Size(37, 37);
            this.picIconaOperazione.TabIndex = 4;
            this.picIconaOperazione.TabStop = false;
            // 
            // lblTitoloOperazione
            // 
            this.lblTitoloOperazione.BackColor = System.Drawing.Color.Transparent;
            this.lblTitoloOperazione.Font = new System.Drawing.Font("Segoe UI", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitoloOperazione.Location = new System.Drawing.Point(42, 14);
            this.lblTitoloOperazione.Name = "lblTitoloOperazione";
            // 
            // 
            // 
            this.lblTitoloOperazione.RootElement.ForeColor = System.Drawing.Color.Empty;
            this.lblTitoloOperazione.Size = new System.Drawing.Size(207, 22);
            this.lblTitoloOperazione.TabIndex = 3;
            this.lblTitoloOperazione.Text = "Dettaglio soggetto fiscale";
            // 
            // cmdSalva
            // 
            this.cmdSalva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSalva.Location = new System.Drawing.Point(600, 419);
            this.cmdSalva.Name = "cmdSalva";
            this.cmdSalva.Size = new System.Drawing.Size(103, 24);
            this.cmdSalva.TabIndex = 16;
            this.cmdSalva.Text = "Salva e Chiudi";
            // 
            // multitab
            // 
            this.multitab.Controls.Add(this.pagGenerale);
            this.multitab.Controls.Add(this.pagPrivacy);
            this.multitab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.multitab.Location = new System.Drawing.Point(0, 49);
            this.multitab.Name = "multitab";
            this.multitab.RootElement.MinSize = new System.Drawing.Size(0, 10);
            this.multitab.SelectedPage = this.pagGenerale;
            this.multitab.Size = new System.Drawing.Size(800, 361);
            this.multitab.TabIndex = 18;
            ((Telerik.WinControls.UI.RadPageViewStripElement)this.multitab.GetChildAt(0)).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)this.multitab.GetChildAt(0)).ShowItemCloseButton = true;
            ((Telerik.WinControls.UI.RadPageViewStripElement)this.multitab.GetChildAt(0)).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Top;
            ((Telerik.WinControls.UI.RadPageViewStripElement)this.multitab.GetChildAt(0)).StripButtons = Telerik.WinControls.UI.StripViewButtons.RightScroll;
            // 
            // pagGenerale
            // 
            this.pagGenerale.Controls.Add(this.label16);
            this.pagGenerale.Controls.Add(this.lblIndirizzo);
            this.pagGenerale.Controls.Add(this.txtIndirizzo);
            this.pagGenerale.Controls.Add(this.cmbTipoCondominio);
            this.pagGenerale.Controls.Add(this.txtFax);
            this.pagGenerale.Controls.Add(this.label20);
            this.pagGenerale.Controls.Add(this.txtCellulare);
            this.pagGenerale.Controls.Add(this.label19);
            this.pagGenerale.Controls.Add(this.txtTelefono);
            this.pagGenerale.Controls.Add(this.label18);
            this.pagGenerale.Controls.Add(this.txtEmail);
            this.pagGenerale.Controls.Add(this.label17);
            this.pagGenerale.Controls.Add(this.pnlRecapito);
            this.pagGenerale.Controls.Add(this.label13);
            this.pagGenerale.Controls.Add(this.chkAssociato);
            this.pagGenerale.Controls.Add(this.txtCFRappr);
            this.pagGenerale.Controls.Add(this.chkAttivo);
            this.pagGenerale.Controls.Add(this.label2);
            this.pagGenerale.Controls.Add(this.txtCF);
            this.pagGenerale.Controls.Add(this.txtNome);
            this.pagGenerale.Controls.Add(this.label1);
            this.pagGenerale.Controls.Add(this.cmbAccediCome);
            this.pagGenerale.Controls.Add(this.label15);
            this.pagGenerale.ItemSize = new System.Drawing.SizeF(64F, 32F);
            this.pagGenerale.Location = new System.Drawing.Point(10, 42);
            this.pagGenerale.Name = "pagGenerale";
            this.pagGenerale.Size = new System.Drawing.Size(779, 308);
            this.pagGenerale.Text = "Dati generali";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(402, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 13);
            this.label16.TabIndex = 26;
            this.label16.Text = "Tipo condominio";
            // 
            // lblIndirizzo
            // 
            this.lblIndirizzo.AutoSize = true;
            this.lblIndirizzo.Location = new System.Drawing.Point(437, 42);
            this.lblIndirizzo.Name = "lblIndirizzo";
            this.lblIndirizzo.Size = new System.Drawing.Size(48, 13);
            this.lblIndirizzo.Text = "Indirizzo";
            // 
            // cmbTipoCondominio
            // 
            this.cmbTipoCondominio.FormattingEnabled = true;
            this.cmbTipoCondominio.Location = new System.Drawing.Point(490, 12);
            this.cmbTipoCondominio.Name = "cmbTipoCondominio";
            this.cmbTipoCondominio.Size = new System.Drawing.Size(285, 21);
            this.cmbTipoCondominio.TabIndex = 4;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(484, 151);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(155, 20);
            this.txtFax.TabIndex = 21;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(455, 154);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(23, 13);
            this.label20.TabIndex = 24;
            this.label20.Text = "Fax";
            // 
            // txtCellulare
            // 
            this.txtCellulare.Location = new System.Drawing.Point(124, 184);
            this.txtCellulare.Name = "txtCellulare";
            this.txtCellulare.Size = new System.Drawing.Size(155, 20);
            this.txtCellulare.TabIndex = 23;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(77, 187);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 13);
            this.label19.TabIndex = 22;
            this.label19.Text = "Cellulare";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(484, 125);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(155, 20);
            this.txtTelefono.TabIndex = 20;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(437, 128);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 13);
            this.label18.TabIndex = 20;
            this.label18.Text = "Telefono";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(124, 151);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(319, 20);
            this.txtEmail.TabIndex = 19;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(96, 154);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "Email";
            // 
            // pnlRecapito
            // 
            this.pnlRecapito.Controls.Add(this.label4);
            this.pnlRecapito.Controls.Add(this.chkRid);
            this.pnlRecapito.Controls.Add(this.chkFatturaCondominio);
            this.pnlRecapito.Controls.Add(this.txtComune);
            this.pnlRecapito.Controls.Add(this.txtIBAN);
            this.pnlRecapito.Controls.Add(this.label9);
            this.pnlRecapito.Controls.Add(this.label3);
            this.pnlRecapito.Controls.Add(this.txtCAP);
            this.pnlRecapito.Controls.Add(this.cmbComune);
            this.pnlRecapito.Controls.Add(this.label8);
            this.pnlRecapito.Controls.Add(this.txtPresso);
            this.pnlRecapito.Controls.Add(this.label10);
            this.pnlRecapito.Controls.Add(this.txtNazione);
            this.pnlRecapito.Controls.Add(this.txtCivico);
            this.pnlRecapito.Controls.Add(this.label5);
            this.pnlRecapito.Controls.Add(this.txtLocalita);
            this.pnlRecapito.Controls.Add(this.label12);
            this.pnlRecapito.Controls.Add(this.label7);
            this.pnlRecapito.Controls.Add(this.label6);
            this.pnlRecapito.Controls.Add(this.label11);
            this.pnlRecapito.Controls.Add(this.txtProvincia);
            this.pnlRecapito.Location = new System.Drawing.Point(3, 213);
            this.pnlRecapito.Name = "pnlRecapito";
            this.pnlRecapito.Size = new System.Drawing.Size(766, 94);
            this.pnlRecapito.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(670, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "RID";
            // 
            // chkRid
            // 
            this.chkRid.AutoSize = true;
            this.chkRid.Location = new System.Drawing.Point(708, 47);
            this.chkRid.Name = "chkRid";
            this.chkRid.Size = new System.Drawing.Size(15, 14);
            this.chkRid.TabIndex = 13;
            this.chkRid.UseVisualStyleBackColor = true;
            // 
            // chkFatturaCondominio
            // 
            this.chkFatturaCondominio.AutoSize = true;
            this.chkFatturaCondominio.Checked = true;
            this.chkFatturaCondominio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFatturaCondominio.Location = new System.Drawing.Point(624, 47);
            this.chkFatturaCondominio.Name = "chkFatturaCondominio";
            this.chkFatturaCondominio.Size = new System.Drawing.Size(15, 14);
            this.chkFatturaCondominio.TabIndex = 12;
            this.chkFatturaCondominio.UseVisualStyleBackColor = true;
            // 
            // txtComune
            // 
            this.txtComune.BackColor = System.Drawing.Color.White;
            this.txtComune.Location = new System.Drawing.Point(320, 12);
            this.txtComune.Name = "txtComune";
            this.txtComune.Size = new System.Drawing.Size(114, 20);
            this.txtComune.TabIndex = 3;
            // 
            // txtIBAN
            // 
            this.txtIBAN.BackColor = System.Drawing.Color.White;
            this.txtIBAN.Location = new System.Drawing.Point(497, 43);
            this.txtIBAN.Name = "txtIBAN";
            this.txtIBAN.Size = new System.Drawing.Size(200, 20);
            this.txtIBAN.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(523, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "IBAN Conto:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(551, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "Fatt. al cond.";
            // 
            // txtCAP
            // 
            this.txtCAP.BackColor = System.Drawing.Color.White;
            this.txtCAP.Location = new System.Drawing.Point(9, 43);
            this.txtCAP.Name = "txtCAP";
            this.txtCAP.Size = new System.Drawing.Size(47, 20);
            this.txtCAP.TabIndex = 5;
            // 
            // cmbComune
            // 
            this.cmbComune.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbComune.FormattingEnabled = true;
            this.cmbComune.Location = new System.Drawing.Point(60, 12);
            this.cmbComune.Name = "cmbComune";
            this.cmbComune.Size = new System.Drawing.Size(254, 21);
            this.cmbComune.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "CAP";
            // 
            // txtPresso
            // 
            this.txtPresso.BackColor = System.Drawing.Color.White;
            this.txtPresso.Location = new System.Drawing.Point(61, 43);
            this.txtPresso.Name = "txtPresso";
            this.txtPresso.Size = new System.Drawing.Size(254, 20);
            this.txtPresso.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(60, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 47;
            this.label10.Text = "Città";
            // 
            // txtNazione
            // 
            this.txtNazione.BackColor = System.Drawing.Color.White;
            this.txtNazione.Location = new System.Drawing.Point(371, 43);
            this.txtNazione.Name = "txtNazione";
            this.txtNazione.Size = new System.Drawing.Size(104, 20);
            this.txtNazione.TabIndex = 8;
            // 
            // txtCivico
            // 
            this.txtCivico.BackColor = System.Drawing.Color.White;
            this.txtCivico.Location = new System.Drawing.Point(604, 12);
            this.txtCivico.Name = "txtCivico";
            this.txtCivico.Size = new System.Drawing.Size(82, 20);
            this.txtCivico.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(623, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 52;
            this.label5.Text = "Civico";
            // 
            // txtLocalita
            // 
            this.txtLocalita.BackColor = System.Drawing.Color.White;
            this.txtLocalita.Location = new System.Drawing.Point(478, 12);
            this.txtLocalita.Name = "txtLocalita";
            this.txtLocalita.Size = new System.Drawing.Size(120, 20);
            this.txtLocalita.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(478, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Località";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(58, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 13);
            this.label7.TabIndex = 56;
            this.label7.Text = "Presso (es. Pec-Tua)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(704, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Provincia";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(368, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 51;
            this.label11.Text = "Nazione";
            // 
            // txtProvincia
            // 
            this.txtProvincia.BackColor = System.Drawing.Color.White;
            this.txtProvincia.Location = new System.Drawing.Point(703, 12);
            this.txtProvincia.Name = "txtProvincia";
            this.txtProvincia.Size = new System.Drawing.Size(39, 20);
            this.txtProvincia.TabIndex = 7;
            // 
            // txtIndirizzo
            // 
            this.txtIndirizzo.BackColor = System.Drawing.Color.White;
            this.txtIndirizzo.Location = new System.Drawing.Point(490, 39);
            this.txtIndirizzo.Name = "txtIndirizzo";
            this.txtIndirizzo.Size = new System.Drawing.Size(285, 20);
            this.txtIndirizzo.TabIndex = 1;
            // 
            // pagPrivacy
            // 
            this.pagPrivacy.Controls.Add(this.cmdAddRespPrivacy);
            this.pagPrivacy.Controls.Add(this.label14);
            this.pagPrivacy.Controls.Add(this.grdResponsabiliPrivacy);
            this.pagPrivacy.ItemSize = new System.Drawing.SizeF(64F, 32F);
            this.pagPrivacy.Location = new System.Drawing.Point(10, 42);
            this.pagPrivacy.Name = "pagPrivacy";
            this.pagPrivacy.Size = new System.Drawing.Size(779, 308);
            this.pagPrivacy.Text = "Responsabili Privacy";
            // 
            // cmdAddRespPrivacy
            // 
            this.cmdAddRespPrivacy.Location = new System.Drawing.Point(164, 35);
            this.cmdAddRespPrivacy.Name = "cmdAddRespPrivacy";
            this.cmdAddRespPrivacy.Size = new System.Drawing.Size(110, 24);
            this.cmdAddRespPrivacy.TabIndex = 26;
            this.cmdAddRespPrivacy.Text = "Aggiungi";
            this.cmdAddRespPrivacy.Click += new System.EventHandler(this.cmdAddRespPrivacy_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 13);
            this.label14.TabIndex = 25;
            this.label14.Text = "Soggetti:";
            // 
            // grdResponsabiliPrivacy
            // 
            this.grdResponsabiliPrivacy.Location = new System.Drawing.Point(3, 66);
            // 
            // 
            // 
            this.grdResponsabiliPrivacy.MasterTemplate.AllowAddNewRow = false;
            this.grdResponsabiliPrivacy.MasterTemplate.EnableGrouping = false;
            this.grdResponsabiliPrivacy.Name = "grdResponsabiliPrivacy";
            this.grdResponsabiliPrivacy.ReadOnly = true;
            // 
            // 
            // 
            this.grdResponsabiliPrivacy.RootElement.MinSize = new System.Drawing.Size(0, 10);
            this.grdResponsabiliPrivacy.ShowGroupPanel = false;
            this.grdResponsabiliPrivacy.Size = new System.Drawing.Size(770, 239);
            this.grdResponsabiliPrivacy.TabIndex = 19;
            this.grdResponsabiliPrivacy.Text = "radGridView1";
            // 
            // UcSoggettoFiscale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdSalva);
            this.Controls.Add(this.multitab);
            this.Controls.Add(this.panel2);
            this.Name = "UcSoggettoFiscale";
            this.Size = new System.Drawing.Size(800, 444);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconaOperazione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitoloOperazione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSalva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multitab)).EndInit();
            this.multitab.ResumeLayout(false);
            this.pagGenerale.ResumeLayout(false);
            this.pagGenerale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRecapito)).EndInit();
            this.pnlRecapito.ResumeLayout(false);
            this.pnlRecapito.PerformLayout();
            this.pagPrivacy.ResumeLayout(false);
            this.pagPrivacy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddRespPrivacy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResponsabiliPrivacy.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdResponsabiliPrivacy)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.TextBox txtCF;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkAttivo;
        private System.Windows.Forms.TextBox txtCFRappr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkAssociato;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbAccediCome;
        private System.Windows.Forms.Panel panel2;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitoloOperazione;
        private Telerik.WinControls.UI.RadButton cmdSalva;
        private Telerik.WinControls.UI.RadPageView multitab;
        private Telerik.WinControls.UI.RadPageViewPage pagGenerale;
        private Telerik.WinControls.UI.RadPanel pnlRecapito;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkRid;
        private System.Windows.Forms.CheckBox chkFatturaCondominio;
        private System.Windows.Forms.TextBox txtComune;
        private System.Windows.Forms.TextBox txtIBAN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCAP;
        private System.Windows.Forms.ComboBox cmbComune;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPresso;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtNazione;
        private System.Windows.Forms.TextBox txtCivico;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtLocalita;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtProvincia;
        private System.Windows.Forms.TextBox txtIndirizzo;
        private Telerik.WinControls.UI.RadPageViewPage pagPrivacy;
        private System.Windows.Forms.Label label14;
        private Telerik.WinControls.UI.RadGridView grdResponsabiliPrivacy;
        private Telerik.WinControls.UI.RadButton cmdAddRespPrivacy;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblIndirizzo;
        private System.Windows.Forms.ComboBox cmbTipoCondominio;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtCellulare;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label17;
    }
}
