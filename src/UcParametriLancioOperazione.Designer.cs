namespace TestScrapingLauncher
{
    partial class UcParametriLancioOperazione
    {
        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
            this.lblTitolo = new Telerik.WinControls.UI.RadLabel();
            this.lblDallaData = new System.Windows.Forms.Label();
            this.dtpDallaData = new System.Windows.Forms.DateTimePicker();
            this.lblAllaData = new System.Windows.Forms.Label();
            this.dtpAllaData = new System.Windows.Forms.DateTimePicker();
            this.lblTipoFileF24 = new System.Windows.Forms.Label();
            this.cmbTipoFileF24 = new System.Windows.Forms.ComboBox();
            this.lblCartella = new System.Windows.Forms.Label();
            this.txtCartella = new System.Windows.Forms.TextBox();
            this.cmdCartella = new System.Windows.Forms.Button();
            this.chkCartelleSeparate = new System.Windows.Forms.CheckBox();
            this.chkAdesione = new System.Windows.Forms.CheckBox();
            this.chkSoloSDISconosciuti = new System.Windows.Forms.CheckBox();
            this.chkVerificaDurc = new System.Windows.Forms.CheckBox();
            this.chkSuddividiPerSDI = new System.Windows.Forms.CheckBox();
            this.chkSalvaPDF = new System.Windows.Forms.CheckBox();
            this.chkFattureAttive = new System.Windows.Forms.CheckBox();
            this.chkConvertiP7m = new System.Windows.Forms.CheckBox();
            this.lblSummary = new System.Windows.Forms.Label();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
            this.radPanel2.SuspendLayout();
            this.radPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.picIconaOperazione);
            this.radPanel2.Controls.Add(this.lblTitoloOperazione);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(600, 49);
            // 
            // picIconaOperazione
            // 
            this.picIconaOperazione.Location = new System.Drawing.Point(1, 7);
            this.picIconaOperazione.Name = "picIconaOperazione";
            this.picIconaOperazione.Size = new System.Drawing.Size(37, 37);
            // 
            // lblTitoloOperazione
            // 
            this.lblTitoloOperazione.Font = new System.Drawing.Font("Segoe UI", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblTitoloOperazione.Location = new System.Drawing.Point(42, 12);
            this.lblTitoloOperazione.Name = "lblTitoloOperazione";
            this.lblTitoloOperazione.Size = new System.Drawing.Size(540, 26);
            this.lblTitoloOperazione.Text = "Parametri di lancio";
            // 
            // lblTitolo
            // 
            this.lblTitolo.Location = new System.Drawing.Point(20, 58);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(560, 18);
            this.lblTitolo.Text = "Indicare i parametri per il lancio dell'operazione";
            // 
            // lblDallaData
            // 
            this.lblDallaData.AutoSize = true;
            this.lblDallaData.Location = new System.Drawing.Point(20, 86);
            this.lblDallaData.Name = "lblDallaData";
            this.lblDallaData.Text = "Dalla data";
            // 
            // dtpDallaData
            // 
            this.dtpDallaData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDallaData.Location = new System.Drawing.Point(20, 102);
            this.dtpDallaData.Name = "dtpDallaData";
            this.dtpDallaData.Size = new System.Drawing.Size(120, 20);
            // 
            // lblAllaData
            // 
            this.lblAllaData.AutoSize = true;
            this.lblAllaData.Location = new System.Drawing.Point(160, 86);
            this.lblAllaData.Name = "lblAllaData";
            this.lblAllaData.Text = "Alla data";
            // 
            // dtpAllaData
            // 
            this.dtpAllaData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAllaData.Location = new System.Drawing.Point(160, 102);
            this.dtpAllaData.Name = "dtpAllaData";
            this.dtpAllaData.Size = new System.Drawing.Size(120, 20);
            // 
            // lblTipoFileF24
            // 
            this.lblTipoFileF24.AutoSize = true;
            this.lblTipoFileF24.Location = new System.Drawing.Point(300, 86);
            this.lblTipoFileF24.Name = "lblTipoFileF24";
            this.lblTipoFileF24.Text = "Tipo file F24";
            // 
            // cmbTipoFileF24
            // 
            this.cmbTipoFileF24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoFileF24.Location = new System.Drawing.Point(300, 102);
            this.cmbTipoFileF24.Name = "cmbTipoFileF24";
            this.cmbTipoFileF24.Size = new System.Drawing.Size(150, 21);
            this.cmbTipoFileF24.Items.AddRange(new object[] {
            "Versamenti",
            "Compensazioni",
            "Tutti"});
            // 
            // lblCartella
            // 
            this.lblCartella.AutoSize = true;
            this.lblCartella.Location = new System.Drawing.Point(20, 132);
            this.lblCartella.Name = "lblCartella";
            this.lblCartella.Text = "Cartella in cui scaricare i files";
            // 
            // txtCartella
            // 
            this.txtCartella.Location = new System.Drawing.Point(20, 148);
            this.txtCartella.Name = "txtCartella";
            this.txtCartella.Size = new System.Drawing.Size(480, 20);
            // 
            // cmdCartella
            // 
            this.cmdCartella.Location = new System.Drawing.Point(506, 146);
            this.cmdCartella.Name = "cmdCartella";
            this.cmdCartella.Size = new System.Drawing.Size(32, 23);
            this.cmdCartella.Text = "...";
            this.cmdCartella.Click += new System.EventHandler(this.cmdCartella_Click);
            // 
            // chkCartelleSeparate
            // 
            this.chkCartelleSeparate.AutoSize = true;
            this.chkCartelleSeparate.Location = new System.Drawing.Point(20, 180);
            this.chkCartelleSeparate.Name = "chkCartelleSeparate";
            this.chkCartelleSeparate.Text = "Crea una cartella separata per ogni soggetto fiscale";
            // 
            // chkAdesione
            // 
            this.chkAdesione.AutoSize = true;
            this.chkAdesione.Location = new System.Drawing.Point(20, 204);
            this.chkAdesione.Name = "chkAdesione";
            this.chkAdesione.Text = "Adesione automatica";
            // 
            // chkSoloSDISconosciuti
            // 
            this.chkSoloSDISconosciuti.AutoSize = true;
            this.chkSoloSDISconosciuti.Location = new System.Drawing.Point(20, 228);
            this.chkSoloSDISconosciuti.Name = "chkSoloSDISconosciuti";
            this.chkSoloSDISconosciuti.Text = "Escludi gli SDI già presenti sul cloud, appartenenti a soggetti non gestiti";
            // 
            // chkVerificaDurc
            // 
            this.chkVerificaDurc.AutoSize = true;
            this.chkVerificaDurc.Location = new System.Drawing.Point(20, 252);
            this.chkVerificaDurc.Name = "chkVerificaDurc";
            this.chkVerificaDurc.Text = "Verifica il Durc dei fornitori";
            // 
            // chkSuddividiPerSDI
            // 
            this.chkSuddividiPerSDI.AutoSize = true;
            this.chkSuddividiPerSDI.Location = new System.Drawing.Point(20, 276);
            this.chkSuddividiPerSDI.Name = "chkSuddividiPerSDI";
            this.chkSuddividiPerSDI.Text = "Suddividi i file per codice SDI";
            // 
            // chkSalvaPDF
            // 
            this.chkSalvaPDF.AutoSize = true;
            this.chkSalvaPDF.Location = new System.Drawing.Point(20, 300);
            this.chkSalvaPDF.Name = "chkSalvaPDF";
            this.chkSalvaPDF.Text = "Salva anche il pdf dei documenti";
            // 
            // chkFattureAttive
            // 
            this.chkFattureAttive.AutoSize = true;
            this.chkFattureAttive.Location = new System.Drawing.Point(20, 324);
            this.chkFattureAttive.Name = "chkFattureAttive";
            this.chkFattureAttive.Text = "Scarica anche le fatture emesse";
            // 
            // chkConvertiP7m
            // 
            this.chkConvertiP7m.AutoSize = true;
            this.chkConvertiP7m.Location = new System.Drawing.Point(20, 348);
            this.chkConvertiP7m.Name = "chkConvertiP7m";
            this.chkConvertiP7m.Text = "Converti i file p7m in xml";
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Location = new System.Drawing.Point(20, 378);
            this.lblSummary.Name = "lblSummary";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.label2);
            this.radPanel1.Controls.Add(this.cmdOK);
            this.radPanel1.Controls.Add(this.cmdAnnulla);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(600, 44);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(600, 2);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmdOK.Location = new System.Drawing.Point(497, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(90, 24);
            this.cmdOK.Text = "OK";
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmdAnnulla.Location = new System.Drawing.Point(397, 10);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(90, 24);
            this.cmdAnnulla.Text = "Annulla";
            // 
            // UcParametriLancioOperazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.lblDallaData);
            this.Controls.Add(this.dtpDallaData);
            this.Controls.Add(this.lblAllaData);
            this.Controls.Add(this.dtpAllaData);
            this.Controls.Add(this.lblTipoFileF24);
            this.Controls.Add(this.cmbTipoFileF24);
            this.Controls.Add(this.lblCartella);
            this.Controls.Add(this.txtCartella);
            this.Controls.Add(this.cmdCartella);
            this.Controls.Add(this.chkCartelleSeparate);
            this.Controls.Add(this.chkAdesione);
            this.Controls.Add(this.chkSoloSDISconosciuti);
            this.Controls.Add(this.chkVerificaDurc);
            this.Controls.Add(this.chkSuddividiPerSDI);
            this.Controls.Add(this.chkSalvaPDF);
            this.Controls.Add(this.chkFattureAttive);
            this.Controls.Add(this.chkConvertiP7m);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.radPanel1);
            this.Name = "UcParametriLancioOperazione";
            this.Size = new System.Drawing.Size(600, 470);
            this.radPanel2.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
