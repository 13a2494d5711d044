namespace TestScrapingLauncher
{
    partial class UcSceltaSottoOperazione
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSummary;
        private Telerik.WinControls.UI.RadButton cmdAnnulla;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitoloOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitolo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;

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
            this.lblSummary = new System.Windows.Forms.Label();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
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
            this.lblTitoloOperazione.Text = "Scelta operazione";
            // 
            // lblTitolo
            // 
            this.lblTitolo.Location = new System.Drawing.Point(20, 58);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(560, 18);
            this.lblTitolo.Text = "Scegli l'operazione da eseguire";
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Location = new System.Drawing.Point(20, 80);
            this.lblSummary.Name = "lblSummary";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(20, 100);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(560, 202);
            this.flowLayoutPanel.WrapContents = false;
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
            // UcSceltaSottoOperazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Name = "UcSceltaSottoOperazione";
            this.Size = new System.Drawing.Size(600, 360);
            this.radPanel2.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
