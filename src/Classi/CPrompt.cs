/*
 * Shows a fixed-size modal box with a label, a text box prefilled with defaultValue and an Ok
 * button, and returns the text typed in it.
 */
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi
{
    public static class CPrompt
    {
        public static string ShowDialog(string text, string caption, string defaultValue)
        {
            using Form prompt = new Form()
            {
                Width = 500,
                Height = 150,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = caption,
                StartPosition = FormStartPosition.CenterScreen
            };
            Label textLabel = new Label() { Left = 50, Top = 20, Text = text,AutoSize = true };
            TextBox textBox = new TextBox() { Left = 50, Top = 50, Width = 400 };
            Button confirmation = new Button() { Text = "Ok", Left = 350, Width = 100, Top = 70, DialogResult = DialogResult.OK };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textLabel);
            textBox.Text = defaultValue;
            prompt.AcceptButton = confirmation;

            // Ok or Enter (through AcceptButton) gives DialogResult.OK and returns the text;
            // closing the box any other way returns "". The using disposes the form only after the
            // text has been read.
            return prompt.ShowDialog() == DialogResult.OK ? textBox.Text : "";
        }
    }
}
