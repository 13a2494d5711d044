namespace TestScrapingLauncher
{
    partial class UcParametriLancioTicket
    {
        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
            this.lblTitolo = new Telerik.WinControls.UI.RadLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOggetto = new Telerik.WinControls.UI.RadTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMessaggio = new Telerik.WinControls.UI.RadRichTextEditor();
            this.lblCartella = new System.Windows.Forms.Label();
            this.txtAllegato1 = new System.Windows.Forms.TextBox();
            this.cmdCartella1 = new System.Windows.Forms.Button();
            this.txtAllegato2 = new System.Windows.Forms.TextBox();
            this.cmdCartella2 = new System.Windows.Forms.Button();
            this.txtAllegato3 = new System.Windows.Forms.TextBox();
            this.cmdCartella3 = new System.Windows.Forms.Button();
            this.txtAllegato4 = new System.Windows.Forms.TextBox();
            this.cmdCartella4 = new System.Windows.Forms.Button();
            this.txtAllegato5 = new System.Windows.Forms.TextBox();
            this.cmdCartella5 = new System.Windows.Forms.Button();
            this.lblSummary = new System.Windows.Forms.Label();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
            this.radPanel2.SuspendLayout();
            this.radPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.picIconaOperazione);
            this.radPanel2.Controls.Add(this.lblTitoloOperazione);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(600, 49);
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
            this.lblTitoloOperazione.Size = new System.Drawing.Size(540, 26);
            this.lblTitoloOperazione.Text = "Invio richiesta";
            // 
            // lblTitolo
            // 
            this.lblTitolo.Location = new System.Drawing.Point(20, 58);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(560, 18);
            this.lblTitolo.Text = "Compilare oggetto e messaggio della richiesta ed eventualmente allegare dei files";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 86);
            this.label1.Name = "label1";
            this.label1.Text = "Oggetto";
            // 
            // txtOggetto
            // 
            this.txtOggetto.Location = new System.Drawing.Point(20, 102);
            this.txtOggetto.Name = "txtOggetto";
            this.txtOggetto.Size = new System.Drawing.Size(560, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 130);
            this.label3.Name = "label3";
            this.label3.Text = "Messaggio";
            // 
            // txtMessaggio
            // 
            this.txtMessaggio.Location = new System.Drawing.Point(20, 146);
            this.txtMessaggio.Name = "txtMessaggio";
            this.txtMessaggio.Size = new System.Drawing.Size(560, 150);
            // 
            // lblCartella
            // 
            this.lblCartella.AutoSize = true;
            this.lblCartella.Location = new System.Drawing.Point(20, 304);
            this.lblCartella.Name = "lblCartella";
            this.lblCartella.Text = "Allegati";
            // 
            // txtAllegato1
            // 
            this.txtAllegato1.Location = new System.Drawing.Point(20, 320);
            this.txtAllegato1.Name = "txtAllegato1";
            this.txtAllegato1.Size = new System.Drawing.Size(520, 20);
            // 
            // cmdCartella1
            // 
            this.cmdCartella1.Location = new System.Drawing.Point(546, 318);
            this.cmdCartella1.Name = "cmdCartella1";
            this.cmdCartella1.Size = new System.Drawing.Size(32, 23);
            this.cmdCartella1.Text = "...";
            // 
            // txtAllegato2
            // 
            this.txtAllegato2.Location = new System.Drawing.Point(20, 346);
            this.txtAllegato2.Name = "txtAllegato2";
            this.txtAllegato2.Size = new System.Drawing.Size(520, 20);
            // 
            // cmdCartella2
            // 
            this.cmdCartella2.Location = new System.Drawing.Point(546, 344);
            this.cmdCartella2.Name = "cmdCartella2";
            this.cmdCartella2.Size = new System.Drawing.Size(32, 23);
            this.cmdCartella2.Text = "...";
            // 
            // txtAllegato3
            // 
            this.txtAllegato3.Location = new System.Drawing.Point(20, 372);
            this.txtAllegato3.Name = "txtAllegato3";
            this.txtAllegato3.Size = new System.Drawing.Size(520, 20);
            // 
            // cmdCartella3
            // 
            this.cmdCartella3.Location = new System.Drawing.Point(546, 370);
            this.cmdCartella3.Name = "cmdCartella3";
            this.cmdCartella3.Size = new System.Drawing.Size(32, 23);
            this.cmdCartella3.Text = "...";
            // 
            // txtAllegato4
            // 
            this.txtAllegato4.Location = new System.Drawing.Point(20, 398);
            this.txtAllegato4.Name = "txtAllegato4";
            this.txtAllegato4.Size = new System.Drawing.Size(520, 20);
            // 
            // cmdCartella4
            // 
            this.cmdCartella4.Location = new System.Drawing.Point(546, 396);
            this.cmdCartella4.Name = "cmdCartella4";
            this.cmdCartella4.Size = new System.Drawing.Size(32, 23);
            this.cmdCartella4.Text = "...";
            // 
            // txtAllegato5
            // 
            this.txtAllegato5.Location = new System.Drawing.Point(20, 424);
            this.txtAllegato5.Name = "txtAllegato5";
            this.txtAllegato5.Size = new System.Drawing.Size(520, 20);
            // 
            // cmdCartella5
            // 
            this.cmdCartella5.Location = new System.Drawing.Point(546, 422);
            this.cmdCartella5.Name = "cmdCartella5";
            this.cmdCartella5.Size = new System.Drawing.Size(32, 23);
            this.cmdCartella5.Text = "...";
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Location = new System.Drawing.Point(20, 454);
            this.lblSummary.Name = "lblSummary";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.label2);
            this.radPanel1.Controls.Add(this.cmdOK);
            this.radPanel1.Controls.Add(this.cmdAnnulla);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(600, 44);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(600, 2);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmdOK.Location = new System.Drawing.Point(497, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(90, 24);
            this.cmdOK.Text = "Invia";
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmdAnnulla.Location = new System.Drawing.Point(397, 10);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(90, 24);
            this.cmdAnnulla.Text = "Annulla";
            // 
            // UcParametriLancioTicket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOggetto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMessaggio);
            this.Controls.Add(this.lblCartella);
            this.Controls.Add(this.txtAllegato1);
            this.Controls.Add(this.cmdCartella1);
            this.Controls.Add(this.txtAllegato2);
            this.Controls.Add(this.cmdCartella2);
            this.Controls.Add(this.txtAllegato3);
            this.Controls.Add(this.cmdCartella3);
            this.Controls.Add(this.txtAllegato4);
            this.Controls.Add(this.cmdCartella4);
            this.Controls.Add(this.txtAllegato5);
            this.Controls.Add(this.cmdCartella5);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.radPanel1);
            this.Name = "UcParametriLancioTicket";
            this.Size = new System.Drawing.Size(600, 540);
            this.radPanel2.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
