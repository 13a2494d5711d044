/*
 * Builds a small modal dialog in code, with a masked password box and OK and Annulla buttons, and
 * returns the text typed. The form has no click handlers: the buttons' DialogResult values end the
 * dialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Chiede la password della modalità debug; il controllo della password è del chiamante.
    /// </summary>
    public class FrmModalitaDebug : Form
    {
        private readonly TextBox txtPassword;

        public FrmModalitaDebug()
        {
            this.Text = "Accesso operazioni riservate";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new Size(300, 100);
            Label lblPassword = new Label() { Text = "Password:", Location = new Point(12, 15), AutoSize = true };
            txtPassword = new TextBox() { Name = "txtPassword", Location = new Point(90, 12), Width = 195, UseSystemPasswordChar = true };
            // Setting DialogResult on a button makes a click close the modal dialog with that
            // result.
            Button cmdOK = new Button() { Name = "cmdOK", Text = "OK", Location = new Point(129, 60), DialogResult = DialogResult.OK };
            Button cmdAnnulla = new Button() { Name = "cmdAnnulla", Text = "Annulla", Location = new Point(210, 60), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { lblPassword, txtPassword, cmdOK, cmdAnnulla });
            // Enter triggers OK and Esc triggers Annulla.
            this.AcceptButton = cmdOK;
            this.CancelButton = cmdAnnulla;
        }

        /// <summary>
        /// Returns the password typed, or an empty string when the user cancels.
        /// </summary>
        public static string Mostra()
        {
            // The using block disposes the form after ShowDialog returns. The text is read inside
            // the block, before disposal.
            using (FrmModalitaDebug frm = new FrmModalitaDebug())
            {
                // Closing the dialog from the title bar also gives Cancel, and so an empty string.
                // An OK with an empty box returns the same value, so the caller cannot tell the
                // two apart.
                return frm.ShowDialog() == DialogResult.OK ? frm.txtPassword.Text : "";
            }
        }
    }
}
