namespace TestScrapingLauncher
{
    partial class UcParametriLancioFileFiscali
    {
        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
            this.lblTitolo = new Telerik.WinControls.UI.RadLabel();
            this.lblServizio = new System.Windows.Forms.Label();
            this.cmbServizio = new System.Windows.Forms.ComboBox();
            this.lblTipoFatturazione = new System.Windows.Forms.Label();
            this.cmbTipoFatturazione = new System.Windows.Forms.ComboBox();
            this.lblCartella = new System.Windows.Forms.Label();
            this.txtFileTelematico = new System.Windows.Forms.TextBox();
            this.cmdCartella = new System.Windows.Forms.Button();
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
            this.lblTitolo.Text = "Indicare i parametri per l'invio del file telematico";
            // 
            // lblServizio
            // 
            this.lblServizio.AutoSize = true;
            this.lblServizio.Location = new System.Drawing.Point(20, 86);
            this.lblServizio.Name = "lblServizio";
            this.lblServizio.Text = "Tipo file fiscale";
            // 
            // cmbServizio
            // 
            this.cmbServizio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServizio.Location = new System.Drawing.Point(20, 102);
            this.cmbServizio.Name = "cmbServizio";
            this.cmbServizio.Size = new System.Drawing.Size(300, 21);
            // 
            // lblTipoFatturazione
            // 
            this.lblTipoFatturazione.AutoSize = true;
            this.lblTipoFatturazione.Location = new System.Drawing.Point(20, 132);
            this.lblTipoFatturazione.Name = "lblTipoFatturazione";
            this.lblTipoFatturazione.Text = "Fatturazione del servizio";
            // 
            // cmbTipoFatturazione
            // 
            this.cmbTipoFatturazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoFatturazione.Location = new System.Drawing.Point(20, 148);
            this.cmbTipoFatturazione.Name = "cmbTipoFatturazione";
            this.cmbTipoFatturazione.Size = new System.Drawing.Size(300, 21);
            // 
            // lblCartella
            // 
            this.lblCartella.AutoSize = true;
            this.lblCartella.Location = new System.Drawing.Point(20, 178);
            this.lblCartella.Name = "lblCartella";
            this.lblCartella.Text = "File telematico da inviare";
            // 
            // txtFileTelematico
            // 
            this.txtFileTelematico.Location = new System.Drawing.Point(20, 194);
            this.txtFileTelematico.Name = "txtFileTelematico";
            this.txtFileTelematico.Size = new System.Drawing.Size(480, 20);
            // 
            // cmdCartella
            // 
            this.cmdCartella.Location = new System.Drawing.Point(506, 192);
            this.cmdCartella.Name = "cmdCartella";
            this.cmdCartella.Size = new System.Drawing.Size(32, 23);
            this.cmdCartella.Text = "...";
            this.cmdCartella.Click += new System.EventHandler(this.cmdCartella_Click);
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Location = new System.Drawing.Point(20, 230);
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
            // UcParametriLancioFileFiscali
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.lblServizio);
            this.Controls.Add(this.cmbServizio);
            this.Controls.Add(this.lblTipoFatturazione);
            this.Controls.Add(this.cmbTipoFatturazione);
            this.Controls.Add(this.lblCartella);
            this.Controls.Add(this.txtFileTelematico);
            this.Controls.Add(this.cmdCartella);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.radPanel1);
            this.Name = "UcParametriLancioFileFiscali";
            this.Size = new System.Drawing.Size(600, 330);
            this.radPanel2.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
