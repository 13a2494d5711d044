namespace TestScrapingLauncher
{
	partial class UcListaDurc
	{
			private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
