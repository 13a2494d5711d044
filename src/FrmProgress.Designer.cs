namespace TestScrapingLauncher
{
    partial class FrmProgress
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

        private void InitializeComponent()
        {
            this.lblProgress = new System.Windows.Forms.Label();
            this.spinner1 = new Spinner();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProgress
            // 
            this.lblProgress.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(7, 131);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(192, 32);
            this.lblProgress.TabIndex = 66;
            this.lblProgress.Text = "progress text";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // spinner1
            // 
            this.spinner1.BackColor = System.Drawing.Color.Transparent;
            this.spinner1.Location = new System.Drawing.Point(18, 3);
            this.spinner1.Name = "spinner1";
            this.spinner1.NodeBorderColor = System.Drawing.Color.White;
            this.spinner1.NodeBorderSize = 2;
            this.spinner1.NodeCount = 8;
            this.spinner1.NodeFillColor = System.Drawing.Color.SteelBlue;
            this.spinner1.NodeRadius = 4;
            this.spinner1.NodeResizeRatio = 1F;
            this.spinner1.Size = new System.Drawing.Size(170, 125);
            this.spinner1.SpinnerRadius = 120;
            this.spinner1.TabIndex = 85;
            this.spinner1.Text = "spinner1";
            this.spinner1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.spinner1);
            this.panel1.Controls.Add(this.lblProgress);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(204, 170);
            this.panel1.TabIndex = 86;
            // 
            // FrmProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 177);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProgress";
            this.Text = "Form progress...";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
