namespace TestScrapingLauncher
{
    partial class UcResponsabilePrivacy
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

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRagioneSociale;
        private System.Windows.Forms.TextBox txtPIVA;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitoloOperazione;
        private Telerik.WinControls.UI.RadButton cmdSalva;
        private Telerik.WinControls.UI.RadPanel pnlRecapito;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtComune;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCAP;
        private System.Windows.Forms.ComboBox cmbComune;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPresso;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtNazione;
        private System.Windows.Forms.TextBox txtCivico;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtLocalita;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtProvincia;
        private System.Windows.Forms.TextBox txtIndirizzo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtCodiceFiscale;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbTipoResponsabile;
        private System.Windows.Forms.TextBox txtCellulare;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTitolo;
    }
}
