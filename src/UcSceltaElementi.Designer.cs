namespace TestScrapingLauncher
{
    partial class UcSceltaElementi<T>
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem dimensioniColonneToolStripMenuItem;
        private Telerik.WinControls.UI.RadButton cmdSalva;
        private Telerik.WinControls.UI.RadButton cmdAnnulla;
        private Telerik.WinControls.UI.RadButton cmdSelTutti;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadListView listViewElementi;
        private Telerik.WinControls.UI.RadCheckBox chkMostraTutti;
        private Telerik.WinControls.UI.RadTextBox txtRicerca;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitolo;
        private Telerik.WinControls.UI.RadLabel lblSottoTitolo;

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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dimensioniColonneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitolo = new Telerik.WinControls.UI.RadLabel();
            this.lblSottoTitolo = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtRicerca = new Telerik.WinControls.UI.RadTextBox();
            this.chkMostraTutti = new Telerik.WinControls.UI.RadCheckBox();
            this.listViewElementi = new Telerik.WinControls.UI.RadListView();
            this.cmdSelTutti = new Telerik.WinControls.UI.RadButton();
            this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
            this.cmdSalva = new Telerik.WinControls.UI.RadButton();
            this.contextMenuStrip.SuspendLayout();
            this.radPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.picIconaOperazione);
            this.radPanel2.Controls.Add(this.lblTitolo);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(700, 49);
            // 
            // picIconaOperazione
            // 
            this.picIconaOperazione.Location = new System.Drawing.Point(8, 12);
            this.picIconaOperazione.Name = "picIconaOperazione";
            this.picIconaOperazione.Size = new System.Drawing.Size(24, 24);
            // 
            // lblTitolo
            // 
            this.lblTitolo.Font = new System.Drawing.Font("Segoe UI", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblTitolo.Location = new System.Drawing.Point(42, 12);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(640, 26);
            this.lblTitolo.Text = "Scegli";
            // 
            // lblSottoTitolo
            // 
            this.lblSottoTitolo.Location = new System.Drawing.Point(20, 58);
            this.lblSottoTitolo.Name = "lblSottoTitolo";
            this.lblSottoTitolo.Size = new System.Drawing.Size(660, 18);
            this.lblSottoTitolo.Text = "Seleziona elementi";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(20, 86);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(45, 18);
            this.radLabel1.Text = "Cerca";
            // 
            // txtRicerca
            // 
            this.txtRicerca.Location = new System.Drawing.Point(70, 84);
            this.txtRicerca.Name = "txtRicerca";
            this.txtRicerca.Size = new System.Drawing.Size(300, 20);
            // 
            // chkMostraTutti
            // 
            this.chkMostraTutti.Location = new System.Drawing.Point(390, 85);
            this.chkMostraTutti.Name = "chkMostraTutti";
            this.chkMostraTutti.Size = new System.Drawing.Size(120, 18);
            this.chkMostraTutti.Text = "Mostra tutti";
            // 
            // listViewElementi
            // 
            this.listViewElementi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewElementi.ContextMenuStrip = this.contextMenuStrip;
            this.listViewElementi.Location = new System.Drawing.Point(20, 112);
            this.listViewElementi.Name = "listViewElementi";
            this.listViewElementi.Size = new System.Drawing.Size(660, 200);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dimensioniColonneToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // dimensioniColonneToolStripMenuItem
            // 
            this.dimensioniColonneToolStripMenuItem.Name = "dimensioniColonneToolStripMenuItem";
            this.dimensioniColonneToolStripMenuItem.Text = "Dimensioni colonne";
            // 
            // cmdSelTutti
            // 
            this.cmdSelTutti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSelTutti.Location = new System.Drawing.Point(20, 324);
            this.cmdSelTutti.Name = "cmdSelTutti";
            this.cmdSelTutti.Size = new System.Drawing.Size(110, 24);
            this.cmdSelTutti.Text = "Seleziona tutti";
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAnnulla.Location = new System.Drawing.Point(490, 324);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(90, 24);
            this.cmdAnnulla.Text = "Annulla";
            // 
            // cmdSalva
            // 
            this.cmdSalva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSalva.Location = new System.Drawing.Point(590, 324);
            this.cmdSalva.Name = "cmdSalva";
            this.cmdSalva.Size = new System.Drawing.Size(90, 24);
            this.cmdSalva.Text = "OK";
            // 
            // UcSceltaElementi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSottoTitolo);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.txtRicerca);
            this.Controls.Add(this.chkMostraTutti);
            this.Controls.Add(this.listViewElementi);
            this.Controls.Add(this.cmdSelTutti);
            this.Controls.Add(this.cmdAnnulla);
            this.Controls.Add(this.cmdSalva);
            this.Controls.Add(this.radPanel2);
            this.Name = "UcSceltaElementi";
            this.Size = new System.Drawing.Size(700, 360);
            this.contextMenuStrip.ResumeLayout(false);
            this.radPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
