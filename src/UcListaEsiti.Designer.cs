namespace TestScrapingLauncher
{
    partial class UcListaEsiti
    {
        #region Codice generato da Progettazione componenti

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlpPrincipale = new System.Windows.Forms.TableLayoutPanel();
            this.tlpAlto = new System.Windows.Forms.TableLayoutPanel();
            this.picIconaOperazione = new Telerik.WinControls.UI.RadPictureBox();
            this.lblTitolo = new Telerik.WinControls.UI.RadLabel();
            this.lblDescrizioneEsito = new Telerik.WinControls.UI.RadLabel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.grdEsiti = new Telerik.WinControls.UI.RadGridView();
            this.tlpSotto = new System.Windows.Forms.TableLayoutPanel();
            this.cmdEsporta = new Telerik.WinControls.UI.RadButton();
            this.cmdSalva = new Telerik.WinControls.UI.RadButton();
            this.tlpPrincipale.SuspendLayout();
            this.tlpAlto.SuspendLayout();
            this.radPanel2.SuspendLayout();
            this.tlpSotto.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpPrincipale
            // 
            this.tlpPrincipale.Controls.Add(this.tlpAlto, 0, 0);
            this.tlpPrincipale.Controls.Add(this.radPanel2, 0, 1);
            this.tlpPrincipale.Controls.Add(this.tlpSotto, 0, 2);
            this.tlpPrincipale.ColumnCount = 1;
            this.tlpPrincipale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrincipale.Name = "tlpPrincipale";
            this.tlpPrincipale.RowCount = 3;
            this.tlpPrincipale.Size = new System.Drawing.Size(800, 420);
            this.tlpPrincipale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrincipale.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrincipale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrincipale.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // tlpAlto
            // 
            this.tlpAlto.Controls.Add(this.picIconaOperazione, 0, 0);
            this.tlpAlto.Controls.Add(this.lblTitolo, 1, 0);
            this.tlpAlto.Controls.Add(this.lblDescrizioneEsito, 1, 1);
            this.tlpAlto.AutoSize = true;
            this.tlpAlto.ColumnCount = 2;
            this.tlpAlto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAlto.Name = "tlpAlto";
            this.tlpAlto.RowCount = 2;
            this.tlpAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tlpAlto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAlto.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpAlto.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // picIconaOperazione
            // 
            this.picIconaOperazione.Name = "picIconaOperazione";
            this.picIconaOperazione.Size = new System.Drawing.Size(64, 64);
            // 
            // lblTitolo
            // 
            this.lblTitolo.Font = new System.Drawing.Font("Segoe UI", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Text = "Mostra risultato";
            // 
            // lblDescrizioneEsito
            // 
            this.lblDescrizioneEsito.Name = "lblDescrizioneEsito";
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.grdEsiti);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel2.Name = "radPanel2";
            // 
            // grdEsiti
            // 
            this.grdEsiti.ContextMenuStrip = this.contextMenuStrip;
            this.grdEsiti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEsiti.Name = "grdEsiti";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // tlpSotto
            // 
            this.tlpSotto.Controls.Add(this.cmdEsporta, 0, 0);
            this.tlpSotto.Controls.Add(this.cmdSalva, 1, 0);
            this.tlpSotto.ColumnCount = 2;
            this.tlpSotto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSotto.Name = "tlpSotto";
            this.tlpSotto.RowCount = 1;
            this.tlpSotto.Size = new System.Drawing.Size(794, 34);
            this.tlpSotto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSotto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSotto.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // cmdEsporta
            // 
            this.cmdEsporta.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdEsporta.Name = "cmdEsporta";
            this.cmdEsporta.Size = new System.Drawing.Size(120, 24);
            this.cmdEsporta.Text = "Esporta in Excel...";
            // 
            // cmdSalva
            // 
            this.cmdSalva.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdSalva.Name = "cmdSalva";
            this.cmdSalva.Size = new System.Drawing.Size(90, 24);
            this.cmdSalva.Text = "OK";
            // 
            // UcListaEsiti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpPrincipale);
            this.Name = "UcListaEsiti";
            this.Size = new System.Drawing.Size(800, 420);
            this.tlpPrincipale.ResumeLayout(false);
            this.tlpAlto.ResumeLayout(false);
            this.radPanel2.ResumeLayout(false);
            this.tlpSotto.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
