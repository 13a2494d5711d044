namespace TestScrapingLauncher
{
    partial class UcSceltaProfili
    {
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblTitolo;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadListView lstProfili;
        private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitoloOperazione;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadButton cmdSelTutti;
        private Telerik.WinControls.UI.RadButton cmdAnnulla;
        private Telerik.WinControls.UI.RadButton cmdProcedi;
        private Telerik.WinControls.UI.RadButton cmdAttivaServizi;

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
            this.lstProfili = new Telerik.WinControls.UI.RadListView();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.cmdSelTutti = new Telerik.WinControls.UI.RadButton();
            this.cmdAttivaServizi = new Telerik.WinControls.UI.RadButton();
            this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
            this.cmdProcedi = new Telerik.WinControls.UI.RadButton();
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
            this.radPanel2.Size = new System.Drawing.Size(700, 49);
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
            this.lblTitoloOperazione.Size = new System.Drawing.Size(640, 26);
            this.lblTitoloOperazione.Text = "Scelta profili utente";
            // 
            // lblTitolo
            // 
            this.lblTitolo.Location = new System.Drawing.Point(20, 58);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(660, 18);
            this.lblTitolo.Text = "Seleziona uno o più profili utente per il lancio dell'operazione";
            // 
            // lstProfili
            // 
            this.lstProfili.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstProfili.Location = new System.Drawing.Point(20, 82);
            this.lstProfili.Name = "lstProfili";
            this.lstProfili.Size = new System.Drawing.Size(660, 230);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.cmdSelTutti);
            this.radPanel1.Controls.Add(this.cmdAttivaServizi);
            this.radPanel1.Controls.Add(this.cmdAnnulla);
            this.radPanel1.Controls.Add(this.cmdProcedi);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(700, 44);
            // 
            // cmdSelTutti
            // 
            this.cmdSelTutti.Location = new System.Drawing.Point(20, 10);
            this.cmdSelTutti.Name = "cmdSelTutti";
            this.cmdSelTutti.Size = new System.Drawing.Size(110, 24);
            this.cmdSelTutti.Text = "Seleziona tutti";
            // 
            // cmdAttivaServizi
            // 
            this.cmdAttivaServizi.Location = new System.Drawing.Point(140, 10);
            this.cmdAttivaServizi.Name = "cmdAttivaServizi";
            this.cmdAttivaServizi.Size = new System.Drawing.Size(130, 24);
            this.cmdAttivaServizi.Text = "Attiva servizi...";
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAnnulla.Location = new System.Drawing.Point(490, 10);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(90, 24);
            this.cmdAnnulla.Text = "Annulla";
            this.cmdAnnulla.Click += new System.EventHandler(this.cmdAnnulla_Click);
            // 
            // cmdProcedi
            // 
            this.cmdProcedi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdProcedi.Location = new System.Drawing.Point(590, 10);
            this.cmdProcedi.Name = "cmdProcedi";
            this.cmdProcedi.Size = new System.Drawing.Size(90, 24);
            this.cmdProcedi.Text = "Procedi";
            this.cmdProcedi.Click += new System.EventHandler(this.cmdProcedi_Click);
            // 
            // UcSceltaProfili
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.lstProfili);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Name = "UcSceltaProfili";
            this.Size = new System.Drawing.Size(700, 360);
            this.radPanel2.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
