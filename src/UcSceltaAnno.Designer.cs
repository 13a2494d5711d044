namespace TestScrapingLauncher
{
    partial class UcSceltaAnno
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

        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
            this.lblTitolo = new Telerik.WinControls.UI.RadLabel();
            this.lblDallaData = new System.Windows.Forms.Label();
            this.txtAnno = new System.Windows.Forms.NumericUpDown();
            this.chkDownloadFile = new System.Windows.Forms.CheckBox();
            this.lblCartella = new System.Windows.Forms.Label();
            this.txtCartella = new System.Windows.Forms.TextBox();
            this.cmdCartella = new System.Windows.Forms.Button();
            this.chkCartelleSeparate = new System.Windows.Forms.CheckBox();
            this.chkAdesione = new System.Windows.Forms.CheckBox();
            this.chkSoloSDISconosciuti = new System.Windows.Forms.CheckBox();
            this.lblSummary = new System.Windows.Forms.Label();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnno)).BeginInit();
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
            this.lblTitoloOperazione.Text = "Scelta anno";
            // 
            // lblTitolo
            // 
            this.lblTitolo.Location = new System.Drawing.Point(20, 58);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(560, 18);
            this.lblTitolo.Text = "Indicare l'anno e le opzioni per il lancio dell'operazione";
            // 
            // lblDallaData
            // 
            this.lblDallaData.AutoSize = true;
            this.lblDallaData.Location = new System.Drawing.Point(20, 92);
            this.lblDallaData.Name = "lblDallaData";
            this.lblDallaData.Text = "Anno di riferimento";
            // 
            // txtAnno
            // 
            this.txtAnno.Location = new System.Drawing.Point(180, 90);
            this.txtAnno.Name = "txtAnno";
            this.txtAnno.Size = new System.Drawing.Size(80, 20);
            this.txtAnno.ValueChanged += new System.EventHandler(this.txtAnno_ValueChanged);
            // 
            // chkDownloadFile
            // 
            this.chkDownloadFile.AutoSize = true;
            this.chkDownloadFile.Location = new System.Drawing.Point(20, 122);
            this.chkDownloadFile.Name = "chkDownloadFile";
            this.chkDownloadFile.Text = "Scarica i file";
            // 
            // lblCartella
            // 
            this.lblCartella.AutoSize = true;
            this.lblCartella.Location = new System.Drawing.Point(20, 150);
            this.lblCartella.Name = "lblCartella";
            this.lblCartella.Text = "Cartella in cui scaricare i files";
            // 
            // txtCartella
            // 
            this.txtCartella.Location = new System.Drawing.Point(20, 168);
            this.txtCartella.Name = "txtCartella";
            this.txtCartella.Size = new System.Drawing.Size(480, 20);
            // 
            // cmdCartella
            // 
            this.cmdCartella.Location = new System.Drawing.Point(506, 166);
            this.cmdCartella.Name = "cmdCartella";
            this.cmdCartella.Size = new System.Drawing.Size(32, 23);
            this.cmdCartella.Text = "...";
            this.cmdCartella.Click += new System.EventHandler(this.cmdCartella_Click);
            // 
            // chkCartelleSeparate
            // 
            this.chkCartelleSeparate.AutoSize = true;
            this.chkCartelleSeparate.Location = new System.Drawing.Point(20, 198);
            this.chkCartelleSeparate.Name = "chkCartelleSeparate";
            this.chkCartelleSeparate.Text = "Crea una cartella separata per ogni soggetto fiscale";
            // 
            // chkAdesione
            // 
            this.chkAdesione.AutoSize = true;
            this.chkAdesione.Location = new System.Drawing.Point(20, 222);
            this.chkAdesione.Name = "chkAdesione";
            this.chkAdesione.Text = "Adesione automatica";
            // 
            // chkSoloSDISconosciuti
            // 
            this.chkSoloSDISconosciuti.AutoSize = true;
            this.chkSoloSDISconosciuti.Location = new System.Drawing.Point(20, 246);
            this.chkSoloSDISconosciuti.Name = "chkSoloSDISconosciuti";
            this.chkSoloSDISconosciuti.Text = "Escludi gli SDI già presenti sul cloud, appartenenti a soggetti non gestiti";
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Location = new System.Drawing.Point(20, 278);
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
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.Location = new System.Drawing.Point(497, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(90, 24);
            this.cmdOK.Text = "OK";
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAnnulla.Location = new System.Drawing.Point(397, 10);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(90, 24);
            this.cmdAnnulla.Text = "Annulla";
            // 
            // UcSceltaAnno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.lblDallaData);
            this.Controls.Add(this.txtAnno);
            this.Controls.Add(this.chkDownloadFile);
            this.Controls.Add(this.lblCartella);
            this.Controls.Add(this.txtCartella);
            this.Controls.Add(this.cmdCartella);
            this.Controls.Add(this.chkCartelleSeparate);
            this.Controls.Add(this.chkAdesione);
            this.Controls.Add(this.chkSoloSDISconosciuti);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Name = "UcSceltaAnno";
            this.Size = new System.Drawing.Size(600, 360);
            ((System.ComponentModel.ISupportInitialize)(this.txtAnno)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDallaData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown txtAnno;
        private System.Windows.Forms.CheckBox chkDownloadFile;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.TextBox txtCartella;
        private System.Windows.Forms.Label lblCartella;
        private System.Windows.Forms.CheckBox chkSoloSDISconosciuti;
        private System.Windows.Forms.CheckBox chkCartelleSeparate;
        private System.Windows.Forms.Button cmdCartella;
        private System.Windows.Forms.CheckBox chkAdesione;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadButton cmdAnnulla;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitoloOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitolo;
    }
}
