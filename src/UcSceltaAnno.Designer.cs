namespace TestScrapingLauncher
{
    partial class UcSceltaAnno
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

        private System.Windows.Forms.Label lblDallaData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown txtAnno;
        private System.Windows.Forms.CheckBox chkDownloadFile;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.TextBox txtCartella;
        private System.Windows.Forms.Label lblCartella;
        private System.Windows.Forms.CheckBox chkSoloSDISconosciuti;
        private System.Windows.Forms.CheckBox chkCartelleSeparate;
        private System.Windows.Forms.Button cmdCartella;
        private System.Windows.Forms.CheckBox chkAdesione;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadButton cmdAnnulla;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitoloOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitolo;
    }
}
