namespace TestScrapingLauncher
{
    partial class UcListaFatture
    {
        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
            this.lblTitolo = new Telerik.WinControls.UI.RadLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRicerca = new System.Windows.Forms.TextBox();
            this.chkMostraTutti = new Telerik.WinControls.UI.RadCheckBox();
            this.listViewDocumenti = new Telerik.WinControls.UI.RadListView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.apriPdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dimensioniColonneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.flowBottoni = new System.Windows.Forms.FlowLayoutPanel();
            this.cmdSelTutti = new Telerik.WinControls.UI.RadButton();
            this.cmdNuovo = new Telerik.WinControls.UI.RadButton();
            this.cmdElimina = new Telerik.WinControls.UI.RadButton();
            this.cmdIncollaDaExcel = new Telerik.WinControls.UI.RadButton();
            this.cmdRichiediDurc = new Telerik.WinControls.UI.RadButton();
            this.cmdDownloadDurc = new Telerik.WinControls.UI.RadButton();
            this.cmdVerifica = new Telerik.WinControls.UI.RadButton();
            this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
            this.cmdSalva = new Telerik.WinControls.UI.RadButton();
            this.radPanel2.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.radPanel1.SuspendLayout();
            this.flowBottoni.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.picIconaOperazione);
            this.radPanel2.Controls.Add(this.lblTitoloOperazione);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(1000, 49);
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
            this.lblTitoloOperazione.Size = new System.Drawing.Size(940, 26);
            this.lblTitoloOperazione.Text = "Elenco documenti";
            // 
            // lblTitolo
            // 
            this.lblTitolo.Location = new System.Drawing.Point(20, 58);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(960, 18);
            this.lblTitolo.Text = "Elenco documenti";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 88);
            this.label1.Name = "label1";
            this.label1.Text = "Cerca";
            // 
            // txtRicerca
            // 
            this.txtRicerca.Location = new System.Drawing.Point(70, 85);
            this.txtRicerca.Name = "txtRicerca";
            this.txtRicerca.Size = new System.Drawing.Size(300, 20);
            // 
            // chkMostraTutti
            // 
            this.chkMostraTutti.Location = new System.Drawing.Point(390, 86);
            this.chkMostraTutti.Name = "chkMostraTutti";
            this.chkMostraTutti.Size = new System.Drawing.Size(120, 18);
            this.chkMostraTutti.Text = "Mostra tutti";
            // 
            // listViewDocumenti
            // 
            this.listViewDocumenti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.listViewDocumenti.ContextMenuStrip = this.contextMenuStrip;
            this.listViewDocumenti.Location = new System.Drawing.Point(20, 112);
            this.listViewDocumenti.Name = "listViewDocumenti";
            this.listViewDocumenti.Size = new System.Drawing.Size(960, 282);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.apriPdfToolStripMenuItem,
            this.dimensioniColonneToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // apriPdfToolStripMenuItem
            // 
            this.apriPdfToolStripMenuItem.Name = "apriPdfToolStripMenuItem";
            this.apriPdfToolStripMenuItem.Text = "Apri pdf";
            this.apriPdfToolStripMenuItem.Click += new System.EventHandler(this.apriPdfToolStripMenuItem_Click);
            // 
            // dimensioniColonneToolStripMenuItem
            // 
            this.dimensioniColonneToolStripMenuItem.Name = "dimensioniColonneToolStripMenuItem";
            this.dimensioniColonneToolStripMenuItem.Text = "Dimensioni colonne";
            this.dimensioniColonneToolStripMenuItem.Click += new System.EventHandler(this.dimensioniColonneToolStripMenuItem_Click);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.flowBottoni);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(1000, 44);
            // 
            // flowBottoni
            // 
            this.flowBottoni.Controls.Add(this.cmdSelTutti);
            this.flowBottoni.Controls.Add(this.cmdNuovo);
            this.flowBottoni.Controls.Add(this.cmdElimina);
            this.flowBottoni.Controls.Add(this.cmdIncollaDaExcel);
            this.flowBottoni.Controls.Add(this.cmdRichiediDurc);
            this.flowBottoni.Controls.Add(this.cmdDownloadDurc);
            this.flowBottoni.Controls.Add(this.cmdVerifica);
            this.flowBottoni.Controls.Add(this.cmdAnnulla);
            this.flowBottoni.Controls.Add(this.cmdSalva);
            this.flowBottoni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowBottoni.Name = "flowBottoni";
            this.flowBottoni.Padding = new System.Windows.Forms.Padding(14, 7, 0, 0);
            // 
            // cmdSelTutti
            // 
            this.cmdSelTutti.Name = "cmdSelTutti";
            this.cmdSelTutti.Size = new System.Drawing.Size(100, 24);
            this.cmdSelTutti.Text = "Seleziona tutti";
            // 
            // cmdNuovo
            // 
            this.cmdNuovo.Name = "cmdNuovo";
            this.cmdNuovo.Size = new System.Drawing.Size(100, 24);
            this.cmdNuovo.Text = "Nuovo";
            this.cmdNuovo.Click += new System.EventHandler(this.cmdNuovo_Click);
            // 
            // cmdElimina
            // 
            this.cmdElimina.Name = "cmdElimina";
            this.cmdElimina.Size = new System.Drawing.Size(100, 24);
            this.cmdElimina.Text = "Elimina";
            this.cmdElimina.Click += new System.EventHandler(this.cmdElimina_Click);
            // 
            // cmdIncollaDaExcel
            // 
            this.cmdIncollaDaExcel.Name = "cmdIncollaDaExcel";
            this.cmdIncollaDaExcel.Size = new System.Drawing.Size(100, 24);
            this.cmdIncollaDaExcel.Text = "Incolla da Excel";
            this.cmdIncollaDaExcel.Click += new System.EventHandler(this.cmdIncollaDaExcel_Click);
            // 
            // cmdRichiediDurc
            // 
            this.cmdRichiediDurc.Name = "cmdRichiediDurc";
            this.cmdRichiediDurc.Size = new System.Drawing.Size(100, 24);
            this.cmdRichiediDurc.Text = "Richiedi Durc...";
            this.cmdRichiediDurc.Click += new System.EventHandler(this.CmdRichiediDurc_Click);
            // 
            // cmdDownloadDurc
            // 
            this.cmdDownloadDurc.Name = "cmdDownloadDurc";
            this.cmdDownloadDurc.Size = new System.Drawing.Size(100, 24);
            this.cmdDownloadDurc.Text = "Download Durc...";
            this.cmdDownloadDurc.Click += new System.EventHandler(this.cmdDownloadDurc_Click);
            // 
            // cmdVerifica
            // 
            this.cmdVerifica.Name = "cmdVerifica";
            this.cmdVerifica.Size = new System.Drawing.Size(100, 24);
            this.cmdVerifica.Text = "Verifica";
            this.cmdVerifica.Click += new System.EventHandler(this.cmdVerifica_Click);
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(100, 24);
            this.cmdAnnulla.Text = "Annulla";
            this.cmdAnnulla.Click += new System.EventHandler(this.cmdAnnulla_Click);
            // 
            // cmdSalva
            // 
            this.cmdSalva.Name = "cmdSalva";
            this.cmdSalva.Size = new System.Drawing.Size(100, 24);
            this.cmdSalva.Text = "OK";
            this.cmdSalva.Click += new System.EventHandler(this.cmdSalva_Click);
            // 
            // UcListaFatture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRicerca);
            this.Controls.Add(this.chkMostraTutti);
            this.Controls.Add(this.listViewDocumenti);
            this.Controls.Add(this.radPanel1);
            this.Name = "UcListaFatture";
            this.Size = new System.Drawing.Size(1000, 450);
            this.radPanel2.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.flowBottoni.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
