namespace TestScrapingLauncher
{
    partial class UcOpzioni
    {
        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitoloOperazione = new Telerik.WinControls.UI.RadLabel();
            this.lblTitolo = new Telerik.WinControls.UI.RadLabel();
            this.chkMostraBrowser = new System.Windows.Forms.CheckBox();
            this.chkDebugConsole = new System.Windows.Forms.CheckBox();
            this.chkLogDettagliato = new System.Windows.Forms.CheckBox();
            this.chkSvuotaCache = new Telerik.WinControls.UI.RadCheckBox();
            this.cmdSvuotaCacheOra = new Telerik.WinControls.UI.RadButton();
            this.chkAttendiDOM = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.nudTimeout = new Telerik.WinControls.UI.RadSpinEditor();
            this.cmdCheckUpdates = new Telerik.WinControls.UI.RadButton();
            this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDurcApiUrl = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPecRichiestaDurc = new Telerik.WinControls.UI.RadTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSubjectRichiestaDurc = new Telerik.WinControls.UI.RadTextBox();
            this.pnlDebug = new Telerik.WinControls.UI.RadPanel();
            this.chkDemo = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbWebService = new System.Windows.Forms.ComboBox();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdAnnulla = new Telerik.WinControls.UI.RadButton();
            this.radPanel2.SuspendLayout();
            this.radPanel3.SuspendLayout();
            this.pnlDebug.SuspendLayout();
            this.radPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.picIconaOperazione);
            this.radPanel2.Controls.Add(this.lblTitoloOperazione);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(640, 49);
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
            this.lblTitoloOperazione.Size = new System.Drawing.Size(580, 26);
            this.lblTitoloOperazione.Text = "Opzioni avanzate";
            // 
            // lblTitolo
            // 
            this.lblTitolo.Location = new System.Drawing.Point(20, 58);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(600, 18);
            this.lblTitolo.Text = "Impostazioni avanzate: da modificare solo in caso di particolari esigenze o malfunzionamenti";
            // 
            // chkMostraBrowser
            // 
            this.chkMostraBrowser.AutoSize = true;
            this.chkMostraBrowser.Location = new System.Drawing.Point(20, 86);
            this.chkMostraBrowser.Name = "chkMostraBrowser";
            this.chkMostraBrowser.Text = "Mostra il browser durante le operazioni";
            // 
            // chkDebugConsole
            // 
            this.chkDebugConsole.AutoSize = true;
            this.chkDebugConsole.Location = new System.Drawing.Point(20, 110);
            this.chkDebugConsole.Name = "chkDebugConsole";
            this.chkDebugConsole.Text = "Console di debug del browser";
            // 
            // chkLogDettagliato
            // 
            this.chkLogDettagliato.AutoSize = true;
            this.chkLogDettagliato.Location = new System.Drawing.Point(20, 134);
            this.chkLogDettagliato.Name = "chkLogDettagliato";
            this.chkLogDettagliato.Text = "Log dettagliato";
            // 
            // chkSvuotaCache
            // 
            this.chkSvuotaCache.Location = new System.Drawing.Point(20, 158);
            this.chkSvuotaCache.Name = "chkSvuotaCache";
            this.chkSvuotaCache.Size = new System.Drawing.Size(300, 18);
            this.chkSvuotaCache.Text = "Svuota la cache del browser ad ogni avvio dell'operazione";
            // 
            // cmdSvuotaCacheOra
            // 
            this.cmdSvuotaCacheOra.Location = new System.Drawing.Point(340, 155);
            this.cmdSvuotaCacheOra.Name = "cmdSvuotaCacheOra";
            this.cmdSvuotaCacheOra.Size = new System.Drawing.Size(130, 24);
            this.cmdSvuotaCacheOra.Text = "Svuota cache ora";
            this.cmdSvuotaCacheOra.Click += new System.EventHandler(this.cmdSvuotaCacheOra_Click);
            // 
            // chkAttendiDOM
            // 
            this.chkAttendiDOM.Location = new System.Drawing.Point(20, 184);
            this.chkAttendiDOM.Name = "chkAttendiDOM";
            this.chkAttendiDOM.Size = new System.Drawing.Size(450, 18);
            this.chkAttendiDOM.Text = "Attendi il caricamento del DOM invece del completamento della pagina";
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = true;
            this.radLabel1.Location = new System.Drawing.Point(20, 214);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Timeout (secondi)";
            // 
            // nudTimeout
            // 
            this.nudTimeout.Location = new System.Drawing.Point(140, 212);
            this.nudTimeout.Name = "nudTimeout";
            this.nudTimeout.Size = new System.Drawing.Size(80, 20);
            // 
            // cmdCheckUpdates
            // 
            this.cmdCheckUpdates.Location = new System.Drawing.Point(340, 210);
            this.cmdCheckUpdates.Name = "cmdCheckUpdates";
            this.cmdCheckUpdates.Size = new System.Drawing.Size(130, 24);
            this.cmdCheckUpdates.Text = "Verifica aggiornamenti";
            this.cmdCheckUpdates.Click += new System.EventHandler(this.cmdCheckUpdates_Click);
            // 
            // radPanel3
            // 
            this.radPanel3.Controls.Add(this.radLabel2);
            this.radPanel3.Controls.Add(this.label1);
            this.radPanel3.Controls.Add(this.cmbDurcApiUrl);
            this.radPanel3.Controls.Add(this.label3);
            this.radPanel3.Controls.Add(this.txtPecRichiestaDurc);
            this.radPanel3.Controls.Add(this.label5);
            this.radPanel3.Controls.Add(this.txtSubjectRichiestaDurc);
            this.radPanel3.Location = new System.Drawing.Point(14, 246);
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.Size = new System.Drawing.Size(610, 150);
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = true;
            this.radLabel2.Location = new System.Drawing.Point(6, 6);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Text = "Richieste Durc";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Text = "Indirizzo API Durc";
            // 
            // cmbDurcApiUrl
            // 
            this.cmbDurcApiUrl.Location = new System.Drawing.Point(6, 44);
            this.cmbDurcApiUrl.Name = "cmbDurcApiUrl";
            this.cmbDurcApiUrl.Size = new System.Drawing.Size(400, 21);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 72);
            this.label3.Name = "label3";
            this.label3.Text = "Pec a cui inviare le richieste Durc";
            // 
            // txtPecRichiestaDurc
            // 
            this.txtPecRichiestaDurc.Location = new System.Drawing.Point(6, 88);
            this.txtPecRichiestaDurc.Name = "txtPecRichiestaDurc";
            this.txtPecRichiestaDurc.Size = new System.Drawing.Size(400, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 112);
            this.label5.Name = "label5";
            this.label5.Text = "Oggetto delle richieste Durc";
            // 
            // txtSubjectRichiestaDurc
            // 
            this.txtSubjectRichiestaDurc.Location = new System.Drawing.Point(6, 128);
            this.txtSubjectRichiestaDurc.Name = "txtSubjectRichiestaDurc";
            this.txtSubjectRichiestaDurc.Size = new System.Drawing.Size(400, 20);
            // 
            // pnlDebug
            // 
            this.pnlDebug.Controls.Add(this.chkDemo);
            this.pnlDebug.Controls.Add(this.label4);
            this.pnlDebug.Controls.Add(this.cmbWebService);
            this.pnlDebug.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDebug.Name = "pnlDebug";
            this.pnlDebug.Size = new System.Drawing.Size(640, 70);
            // 
            // chkDemo
            // 
            this.chkDemo.AutoSize = true;
            this.chkDemo.Location = new System.Drawing.Point(20, 8);
            this.chkDemo.Name = "chkDemo";
            this.chkDemo.Text = "Demo (gestione licenze disattivata)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 28);
            this.label4.Name = "label4";
            this.label4.Text = "Indirizzo web service";
            // 
            // cmbWebService
            // 
            this.cmbWebService.Location = new System.Drawing.Point(20, 44);
            this.cmbWebService.Name = "cmbWebService";
            this.cmbWebService.Size = new System.Drawing.Size(400, 21);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.label2);
            this.radPanel1.Controls.Add(this.cmdOK);
            this.radPanel1.Controls.Add(this.cmdAnnulla);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(640, 44);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(640, 2);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmdOK.Location = new System.Drawing.Point(537, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(90, 24);
            this.cmdOK.Text = "OK";
            // 
            // cmdAnnulla
            // 
            this.cmdAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.cmdAnnulla.Location = new System.Drawing.Point(437, 10);
            this.cmdAnnulla.Name = "cmdAnnulla";
            this.cmdAnnulla.Size = new System.Drawing.Size(90, 24);
            this.cmdAnnulla.Text = "Annulla";
            // 
            // UcOpzioni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.lblTitolo);
            this.Controls.Add(this.chkMostraBrowser);
            this.Controls.Add(this.chkDebugConsole);
            this.Controls.Add(this.chkLogDettagliato);
            this.Controls.Add(this.chkSvuotaCache);
            this.Controls.Add(this.cmdSvuotaCacheOra);
            this.Controls.Add(this.chkAttendiDOM);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.nudTimeout);
            this.Controls.Add(this.cmdCheckUpdates);
            this.Controls.Add(this.radPanel3);
            this.Controls.Add(this.pnlDebug);
            this.Controls.Add(this.radPanel1);
            this.Name = "UcOpzioni";
            this.Size = new System.Drawing.Size(640, 540);
            this.radPanel2.ResumeLayout(false);
            this.radPanel3.ResumeLayout(false);
            this.pnlDebug.ResumeLayout(false);
            this.radPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
