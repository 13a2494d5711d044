namespace TestScrapingLauncher
{
    partial class UcSceltaProfili
    {
            private void InitializeComponent() => throw new System.NotImplementedException(); // placeholder until issue 6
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
    }
}
