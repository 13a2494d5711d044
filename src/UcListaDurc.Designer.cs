namespace TestScrapingLauncher
{
	partial class UcListaDurc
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
			this.components = new System.ComponentModel.Container();
			this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
			this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
			this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.dtpDallaData = new System.Windows.Forms.DateTimePicker();
			this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.dtpAllaData = new System.Windows.Forms.DateTimePicker();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.cddFiltroStato = new Telerik.WinControls.UI.RadCheckedDropDownList();
			this.label1 = new System.Windows.Forms.Label();
			this.txtRicerca = new System.Windows.Forms.TextBox();
			this.cmdEstrai = new Telerik.WinControls.UI.RadButton();
			this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
			this.grdDurc = new Telerik.WinControls.UI.RadGridView();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.downloadDurcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
			this.cmdSelTutti = new Telerik.WinControls.UI.RadButton();
			this.cmdRichiediDurc = new Telerik.WinControls.UI.RadButton();
			this.cmdDownload = new Telerik.WinControls.UI.RadButton();
			this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
			this.radPanel2.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.radPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// radPanel2
			// 
			this.radPanel2.Controls.Add(this.picIconaOperazione);
			this.radPanel2.Controls.Add(this.lblTitoloOperazione);
			this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.radPanel2.Name = "radPanel2";
			this.radPanel2.Size = new System.Drawing.Size(800, 49);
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
			this.lblTitoloOperazione.Size = new System.Drawing.Size(740, 26);
			this.lblTitoloOperazione.Text = "Elenco Durc";
			// 
			// radLabel1
			// 
			this.radLabel1.AutoSize = true;
			this.radLabel1.Location = new System.Drawing.Point(20, 58);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Text = "Dalla data";
			// 
			// dtpDallaData
			// 
			this.dtpDallaData.Location = new System.Drawing.Point(20, 76);
			this.dtpDallaData.Name = "dtpDallaData";
			this.dtpDallaData.Size = new System.Drawing.Size(110, 20);
			// 
			// radLabel2
			// 
			this.radLabel2.AutoSize = true;
			this.radLabel2.Location = new System.Drawing.Point(140, 58);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Text = "Alla data";
			// 
			// dtpAllaData
			// 
			this.dtpAllaData.Location = new System.Drawing.Point(140, 76);
			this.dtpAllaData.Name = "dtpAllaData";
			this.dtpAllaData.Size = new System.Drawing.Size(110, 20);
			// 
			// radLabel3
			// 
			this.radLabel3.AutoSize = true;
			this.radLabel3.Location = new System.Drawing.Point(260, 58);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Text = "Stato Durc";
			// 
			// cddFiltroStato
			// 
			this.cddFiltroStato.Location = new System.Drawing.Point(260, 76);
			this.cddFiltroStato.Name = "cddFiltroStato";
			this.cddFiltroStato.Size = new System.Drawing.Size(200, 20);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(470, 58);
			this.label1.Name = "label1";
			this.label1.Text = "Cerca";
			// 
			// txtRicerca
			// 
			this.txtRicerca.Location = new System.Drawing.Point(470, 76);
			this.txtRicerca.Name = "txtRicerca";
			this.txtRicerca.Size = new System.Drawing.Size(200, 20);
			// 
			// cmdEstrai
			// 
			this.cmdEstrai.Location = new System.Drawing.Point(680, 74);
			this.cmdEstrai.Name = "cmdEstrai";
			this.cmdEstrai.Size = new System.Drawing.Size(100, 24);
			this.cmdEstrai.Text = "Estrai";
			this.cmdEstrai.Click += new System.EventHandler(this.cmdEstrai_Click);
			// 
			// radLabel4
			// 
			this.radLabel4.AutoSize = true;
			this.radLabel4.Location = new System.Drawing.Point(20, 106);
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.Text = "Durc dei fornitori";
			// 
			// grdDurc
			// 
			this.grdDurc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.grdDurc.ContextMenuStrip = this.contextMenuStrip;
			this.grdDurc.Location = new System.Drawing.Point(20, 124);
			this.grdDurc.Name = "grdDurc";
			this.grdDurc.Size = new System.Drawing.Size(760, 240);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.downloadDurcToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			// 
			// downloadDurcToolStripMenuItem
			// 
			this.downloadDurcToolStripMenuItem.Name = "downloadDurcToolStripMenuItem";
			this.downloadDurcToolStripMenuItem.Text = "Download Durc";
			this.downloadDurcToolStripMenuItem.Click += new System.EventHandler(this.cmdDownload_Click);
			// 
			// radPanel1
			// 
			this.radPanel1.Controls.Add(this.cmdSelTutti);
			this.radPanel1.Controls.Add(this.cmdRichiediDurc);
			this.radPanel1.Controls.Add(this.cmdDownload);
			this.radPanel1.Controls.Add(this.cmdAnnulla);
			this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.radPanel1.Name = "radPanel1";
			this.radPanel1.Size = new System.Drawing.Size(800, 44);
			// 
			// cmdSelTutti
			// 
			this.cmdSelTutti.Location = new System.Drawing.Point(20, 10);
			this.cmdSelTutti.Name = "cmdSelTutti";
			this.cmdSelTutti.Size = new System.Drawing.Size(110, 24);
			this.cmdSelTutti.Text = "Seleziona tutti";
			// 
			// cmdRichiediDurc
			// 
			this.cmdRichiediDurc.Location = new System.Drawing.Point(140, 10);
			this.cmdRichiediDurc.Name = "cmdRichiediDurc";
			this.cmdRichiediDurc.Size = new System.Drawing.Size(120, 24);
			this.cmdRichiediDurc.Text = "Richiedi Durc...";
			this.cmdRichiediDurc.Click += new System.EventHandler(this.cmdRichiediDurc_Click);
			// 
			// cmdDownload
			// 
			this.cmdDownload.Location = new System.Drawing.Point(270, 10);
			this.cmdDownload.Name = "cmdDownload";
			this.cmdDownload.Size = new System.Drawing.Size(120, 24);
			this.cmdDownload.Text = "Download Durc";
			this.cmdDownload.Click += new System.EventHandler(this.cmdDownload_Click);
			// 
			// cmdAnnulla
			// 
			this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.cmdAnnulla.Location = new System.Drawing.Point(690, 10);
			this.cmdAnnulla.Name = "cmdAnnulla";
			this.cmdAnnulla.Size = new System.Drawing.Size(90, 24);
			this.cmdAnnulla.Text = "Chiudi";
			this.cmdAnnulla.Click += new System.EventHandler(this.cmdAnnulla_Click);
			// 
			// UcListaDurc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.radPanel2);
			this.Controls.Add(this.radLabel1);
			this.Controls.Add(this.dtpDallaData);
			this.Controls.Add(this.radLabel2);
			this.Controls.Add(this.dtpAllaData);
			this.Controls.Add(this.radLabel3);
			this.Controls.Add(this.cddFiltroStato);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtRicerca);
			this.Controls.Add(this.cmdEstrai);
			this.Controls.Add(this.radLabel4);
			this.Controls.Add(this.grdDurc);
			this.Controls.Add(this.radPanel1);
			this.Name = "UcListaDurc";
			this.Size = new System.Drawing.Size(800, 420);
			this.radPanel2.ResumeLayout(false);
			this.contextMenuStrip.ResumeLayout(false);
			this.radPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem downloadDurcToolStripMenuItem;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private Telerik.WinControls.UI.RadLabel radLabel2;
		private Telerik.WinControls.UI.RadButton cmdDownload;
		private Telerik.WinControls.UI.RadButton cmdRichiediDurc;
		private Telerik.WinControls.UI.RadButton cmdAnnulla;
		private Telerik.WinControls.UI.RadButton cmdSelTutti;
		private Telerik.WinControls.UI.RadPanel radPanel1;
		private Telerik.WinControls.UI.RadPanel radPanel2;
		private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
		private Telerik.WinControls.UI.RadLabel lblTitoloOperazione;
		private Telerik.WinControls.UI.RadLabel radLabel3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtRicerca;
		private System.Windows.Forms.DateTimePicker dtpDallaData;
		private System.Windows.Forms.DateTimePicker dtpAllaData;
		private Telerik.WinControls.UI.RadButton cmdEstrai;
		private Telerik.WinControls.UI.RadCheckedDropDownList cddFiltroStato;
		private Telerik.WinControls.UI.RadLabel radLabel4;
		private Telerik.WinControls.UI.RadGridView grdDurc;
	}
}
