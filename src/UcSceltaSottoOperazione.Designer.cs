namespace TestScrapingLauncher
{
    partial class UcSceltaSottoOperazione
    {
            private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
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
    }
}
