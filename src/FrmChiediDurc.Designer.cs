namespace TestScrapingLauncher
{
    partial class FrmChiediDurc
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChiediDurc));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdAnnulla = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCartella = new System.Windows.Forms.Label();
            this.txtCFPiva = new System.Windows.Forms.TextBox();
            this.cmdVerificaDurc = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCondominio = new System.Windows.Forms.ComboBox();
            this.cmdDownloadDurc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.Location = new System.Drawing.Point(537, 376);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(83, 24);
            this.cmdOK.TabIndex = 38;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAnnulla.Location = new System.Drawing.Point(27, 376);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(73, 24);
            this.cmdAnnulla.TabIndex = 37;
            this.cmdAnnulla.Text = "Annulla";
            this.cmdAnnulla.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(18, 368);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(612, 1);
            this.label2.TabIndex = 39;
            // 
            // lblCartella
            // 
            this.lblCartella.AutoSize = true;
            this.lblCartella.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCartella.Location = new System.Drawing.Point(21, 17);
            this.lblCartella.Name = "lblCartella";
            this.lblCartella.Size = new System.Drawing.Size(210, 13);
            this.lblCartella.TabIndex = 87;
            this.lblCartella.Text = "Codice fiscale / Partita Iva del Fornitore";
            // 
            // txtCFPiva
            // 
            this.txtCFPiva.Location = new System.Drawing.Point(24, 33);
            this.txtCFPiva.Name = "txtCFPiva";
            this.txtCFPiva.Size = new System.Drawing.Size(217, 20);
            this.txtCFPiva.TabIndex = 92;
            // 
            // cmdVerificaDurc
            // 
            this.cmdVerificaDurc.BackColor = System.Drawing.Color.White;
            this.cmdVerificaDurc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdVerificaDurc.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdVerificaDurc.Image = new System.Drawing.Bitmap(32, 32); // immagine segnaposto vuota
            this.cmdVerificaDurc.Location = new System.Drawing.Point(506, 23);
            this.cmdVerificaDurc.Name = "cmdVerificaDurc";
            this.cmdVerificaDurc.Size = new System.Drawing.Size(114, 71);
            this.cmdVerificaDurc.TabIndex = 93;
            this.cmdVerificaDurc.Text = "Verifica";
            this.cmdVerificaDurc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdVerificaDurc.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.cmdVerificaDurc.UseVisualStyleBackColor = false;
            this.cmdVerificaDurc.Click += new System.EventHandler(this.cmdVerificaDurc_Click);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLog.Location = new System.Drawing.Point(24, 123);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(461, 240);
            this.txtLog.TabIndex = 94;
            this.txtLog.Text = "";
            this.txtLog.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 95;
            this.label1.Text = "Esito";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(21, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 13);
            this.label3.TabIndex = 96;
            this.label3.Text = "Condominio richiedente";
            // 
            // cmbCondominio
            // 
            this.cmbCondominio.FormattingEnabled = true;
            this.cmbCondominio.Location = new System.Drawing.Point(24, 73);
            this.cmbCondominio.Name = "cmbCondominio";
            this.cmbCondominio.Size = new System.Drawing.Size(461, 21);
            this.cmbCondominio.TabIndex = 97;
            // 
            // cmdDownloadDurc
            // 
            this.cmdDownloadDurc.BackColor = System.Drawing.Color.White;
            this.cmdDownloadDurc.Enabled = false;
            this.cmdDownloadDurc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDownloadDurc.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDownloadDurc.Image = new System.Drawing.Bitmap(32, 32); // immagine segnaposto vuota
            this.cmdDownloadDurc.Location = new System.Drawing.Point(506, 123);
            this.cmdDownloadDurc.Name = "cmdDownloadDurc";
            this.cmdDownloadDurc.Size = new System.Drawing.Size(114, 112);
            this.cmdDownloadDurc.TabIndex = 98;
            this.cmdDownloadDurc.Text = "Download Durc..";
            this.cmdDownloadDurc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDownloadDurc.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.cmdDownloadDurc.UseVisualStyleBackColor = false;
            this.cmdDownloadDurc.Click += new System.EventHandler(this.cmdDownloadDurc_Click);
            // 
            // FrmChiediDurc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 418);
            this.Controls.Add(this.cmdDownloadDurc);
            this.Controls.Add(this.cmbCondominio);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdVerificaDurc);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.txtCFPiva);
            this.Controls.Add(this.lblCartella);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdAnnulla);
            this.Name = "FrmChiediDurc";
            this.Text = "Richiesta Durc...";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdAnnulla;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCartella;
        private System.Windows.Forms.TextBox txtCFPiva;
        private System.Windows.Forms.Button cmdVerificaDurc;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCondominio;
        private System.Windows.Forms.Button cmdDownloadDurc;
    }
}
