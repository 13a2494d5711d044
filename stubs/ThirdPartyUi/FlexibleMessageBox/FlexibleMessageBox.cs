// Stand-in for FlexibleMessageBox (JR.Utils.GUI.Forms): a message box that can be resized, with the
// text in a scrollable box and a size limited to a share of the screen.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JR.Utils.GUI.Forms
{
    public static class FlexibleMessageBox
    {
        /// <summary>
        /// Largest share of the screen's working area the box may take at first.
        /// </summary>
        public static double MAX_WIDTH_FACTOR = 0.7;
        public static double MAX_HEIGHT_FACTOR = 0.9;

        /// <summary>
        /// Shows the text with an OK button and returns the DialogResult of the button pressed.
        /// </summary>
        public static DialogResult Show(string text, string caption)
        {
            var schermo = Screen.PrimaryScreen.WorkingArea;
            using (var form = new Form())
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
                var testo = new TextBox
                {
                    Multiline = true,
                    ReadOnly = true,
                    BorderStyle = BorderStyle.None,
                    BackColor = SystemColors.Window,
                    ScrollBars = ScrollBars.Both,
                    WordWrap = false,
                    Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine),
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
                };
                var misura = TextRenderer.MeasureText(testo.Text, testo.Font);
                var limite = new Size((int)(schermo.Width * MAX_WIDTH_FACTOR), (int)(schermo.Height * MAX_HEIGHT_FACTOR));
                form.Text = caption ?? "";
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(Math.Min(Math.Max(misura.Width + 40, 260), limite.Width), Math.Min(misura.Height + 80, limite.Height));
                form.MinimumSize = new Size(200, 140);
                testo.SetBounds(12, 12, form.ClientSize.Width - 24, form.ClientSize.Height - 58);
                ok.SetBounds(form.ClientSize.Width - 92, form.ClientSize.Height - 36, 80, 26);
                form.Controls.Add(testo);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.CancelButton = ok;
                return form.ShowDialog();
            }
        }
    }
}
