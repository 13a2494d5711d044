namespace TestScrapingLauncher
{
    partial class UcSceltaElementi<T>
    {
            private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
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
    }
}
