namespace TestScrapingLauncher
{
    partial class UcResponsabilePrivacy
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
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTitolo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRagioneSociale = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbTipoResponsabile = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCodiceFiscale = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPIVA = new System.Windows.Forms.TextBox();
            this.pnlRecapito = new Telerik.WinControls.UI.RadPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPresso = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIndirizzo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCivico = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCAP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtProvincia = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbComune = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtComune = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtLocalita = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNazione = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtCellulare = new System.Windows.Forms.TextBox();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.cmdSalva = new Telerik.WinControls.UI.RadButton();
            this.radPanel2.SuspendLayout();
            this.pnlRecapito.SuspendLayout();
            this.radPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.picIconaOperazione);
            this.radPanel2.Controls.Add(this.lblTitoloOperazione);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(680, 49);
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
            this.lblTitoloOperazione.Size = new System.Drawing.Size(620, 26);
            this.lblTitoloOperazione.Text = "Responsabile privacy";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 60);
            this.label3.Name = "label3";
            this.label3.Text = "Titolo";
            // 
            // txtTitolo
            // 
            this.txtTitolo.Location = new System.Drawing.Point(20, 76);
            this.txtTitolo.Name = "txtTitolo";
            this.txtTitolo.Size = new System.Drawing.Size(80, 20);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(110, 60);
            this.label1.Name = "label1";
            this.label1.Text = "Ragione sociale";
            // 
            // txtRagioneSociale
            // 
            this.txtRagioneSociale.Location = new System.Drawing.Point(110, 76);
            this.txtRagioneSociale.Name = "txtRagioneSociale";
            this.txtRagioneSociale.Size = new System.Drawing.Size(300, 20);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(420, 60);
            this.label15.Name = "label15";
            this.label15.Text = "Tipo responsabile";
            // 
            // cmbTipoResponsabile
            // 
            this.cmbTipoResponsabile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoResponsabile.Location = new System.Drawing.Point(420, 76);
            this.cmbTipoResponsabile.Name = "cmbTipoResponsabile";
            this.cmbTipoResponsabile.Size = new System.Drawing.Size(180, 21);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 104);
            this.label13.Name = "label13";
            this.label13.Text = "Codice fiscale";
            // 
            // txtCodiceFiscale
            // 
            this.txtCodiceFiscale.Location = new System.Drawing.Point(20, 120);
            this.txtCodiceFiscale.Name = "txtCodiceFiscale";
            this.txtCodiceFiscale.Size = new System.Drawing.Size(180, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 104);
            this.label2.Name = "label2";
            this.label2.Text = "Partita IVA";
            // 
            // txtPIVA
            // 
            this.txtPIVA.Location = new System.Drawing.Point(210, 120);
            this.txtPIVA.Name = "txtPIVA";
            this.txtPIVA.Size = new System.Drawing.Size(140, 20);
            // 
            // pnlRecapito
            // 
            this.pnlRecapito.Controls.Add(this.label7);
            this.pnlRecapito.Controls.Add(this.txtPresso);
            this.pnlRecapito.Controls.Add(this.label4);
            this.pnlRecapito.Controls.Add(this.txtIndirizzo);
            this.pnlRecapito.Controls.Add(this.label5);
            this.pnlRecapito.Controls.Add(this.txtCivico);
            this.pnlRecapito.Controls.Add(this.label8);
            this.pnlRecapito.Controls.Add(this.txtCAP);
            this.pnlRecapito.Controls.Add(this.label6);
            this.pnlRecapito.Controls.Add(this.txtProvincia);
            this.pnlRecapito.Controls.Add(this.label9);
            this.pnlRecapito.Controls.Add(this.cmbComune);
            this.pnlRecapito.Controls.Add(this.label10);
            this.pnlRecapito.Controls.Add(this.txtComune);
            this.pnlRecapito.Controls.Add(this.label12);
            this.pnlRecapito.Controls.Add(this.txtLocalita);
            this.pnlRecapito.Controls.Add(this.label11);
            this.pnlRecapito.Controls.Add(this.txtNazione);
            this.pnlRecapito.Location = new System.Drawing.Point(14, 148);
            this.pnlRecapito.Name = "pnlRecapito";
            this.pnlRecapito.Size = new System.Drawing.Size(640, 96);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 4);
            this.label7.Name = "label7";
            this.label7.Text = "Presso";
            // 
            // txtPresso
            // 
            this.txtPresso.Location = new System.Drawing.Point(6, 20);
            this.txtPresso.Name = "txtPresso";
            this.txtPresso.Size = new System.Drawing.Size(150, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(166, 4);
            this.label4.Name = "label4";
            this.label4.Text = "Indirizzo";
            // 
            // txtIndirizzo
            // 
            this.txtIndirizzo.Location = new System.Drawing.Point(166, 20);
            this.txtIndirizzo.Name = "txtIndirizzo";
            this.txtIndirizzo.Size = new System.Drawing.Size(250, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(426, 4);
            this.label5.Name = "label5";
            this.label5.Text = "Civico";
            // 
            // txtCivico
            // 
            this.txtCivico.Location = new System.Drawing.Point(426, 20);
            this.txtCivico.Name = "txtCivico";
            this.txtCivico.Size = new System.Drawing.Size(60, 20);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(496, 4);
            this.label8.Name = "label8";
            this.label8.Text = "CAP";
            // 
            // txtCAP
            // 
            this.txtCAP.Location = new System.Drawing.Point(496, 20);
            this.txtCAP.Name = "txtCAP";
            this.txtCAP.Size = new System.Drawing.Size(60, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(566, 4);
            this.label6.Name = "label6";
            this.label6.Text = "Provincia";
            // 
            // txtProvincia
            // 
            this.txtProvincia.Location = new System.Drawing.Point(566, 20);
            this.txtProvincia.Name = "txtProvincia";
            this.txtProvincia.Size = new System.Drawing.Size(50, 20);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 48);
            this.label9.Name = "label9";
            this.label9.Text = "Comune";
            // 
            // cmbComune
            // 
            this.cmbComune.Location = new System.Drawing.Point(6, 64);
            this.cmbComune.Name = "cmbComune";
            this.cmbComune.Size = new System.Drawing.Size(200, 21);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(216, 48);
            this.label10.Name = "label10";
            this.label10.Text = "Città";
            // 
            // txtComune
            // 
            this.txtComune.Location = new System.Drawing.Point(216, 64);
            this.txtComune.Name = "txtComune";
            this.txtComune.Size = new System.Drawing.Size(150, 20);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(376, 48);
            this.label12.Name = "label12";
            this.label12.Text = "Località";
            // 
            // txtLocalita
            // 
            this.txtLocalita.Location = new System.Drawing.Point(376, 64);
            this.txtLocalita.Name = "txtLocalita";
            this.txtLocalita.Size = new System.Drawing.Size(140, 20);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(526, 48);
            this.label11.Name = "label11";
            this.label11.Text = "Nazione";
            // 
            // txtNazione
            // 
            this.txtNazione.Location = new System.Drawing.Point(526, 64);
            this.txtNazione.Name = "txtNazione";
            this.txtNazione.Size = new System.Drawing.Size(90, 20);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 252);
            this.label17.Name = "label17";
            this.label17.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(20, 268);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(250, 20);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(280, 252);
            this.label18.Name = "label18";
            this.label18.Text = "Telefono";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Location = new System.Drawing.Point(280, 268);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(140, 20);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(430, 252);
            this.label19.Name = "label19";
            this.label19.Text = "Cellulare";
            // 
            // txtCellulare
            // 
            this.txtCellulare.Location = new System.Drawing.Point(430, 268);
            this.txtCellulare.Name = "txtCellulare";
            this.txtCellulare.Size = new System.Drawing.Size(140, 20);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.cmdSalva);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(680, 44);
            // 
            // cmdSalva
            // 
            this.cmdSalva.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmdSalva.Location = new System.Drawing.Point(547, 10);
            this.cmdSalva.Name = "cmdSalva";
            this.cmdSalva.Size = new System.Drawing.Size(120, 24);
            this.cmdSalva.Text = "Salva e Chiudi";
            // 
            // UcResponsabilePrivacy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtTitolo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRagioneSociale);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmbTipoResponsabile);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtCodiceFiscale);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPIVA);
            this.Controls.Add(this.pnlRecapito);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtCellulare);
            this.Controls.Add(this.radPanel1);
            this.Name = "UcResponsabilePrivacy";
            this.Size = new System.Drawing.Size(680, 400);
            this.radPanel2.ResumeLayout(false);
            this.pnlRecapito.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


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
