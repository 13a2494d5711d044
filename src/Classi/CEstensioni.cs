/*
 * Extension methods for WinForms and Telerik controls: a depth-first walk that applies an action
 * to each nested control, coloured text appended to a RichTextBox, and image alignment for a
 * RadButton.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Questa classe serve per poter creare delle funzioni di estensioni per i controlli delle form
    /// </summary>
    public static class CEstensioni
    {
        /// <summary>
        /// Pre-order recursion: each child receives the action before its own children, and the
        /// parent passed in is never given to the action.
        /// </summary>
        public static void ForAllControls(this Control parent,Action<Control> action)
        {
            foreach(Control ctrl in parent.Controls)
            {
                action(ctrl);
                ForAllControls(ctrl,action);
            }
        }

        public static void AppendText(this RichTextBox box, string text, System.Drawing.Color color)
        {
            // The caret goes to the end with an empty selection, so the colour applies only to the
            // new text; resetting to ForeColor afterwards keeps later text in the default colour.
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionColor = color;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }



        public static void SetAllineamentoImmagine(this RadButton pElemento, System.Drawing.ContentAlignment pAllineamento)
        {
            // The second child of the button element is taken as the image and text panel; if it
            // is not that type, only ImageAlignment is set.
            ImageAndTextLayoutPanel pannelloImmagineTesto = pElemento.ButtonElement.Children[1] as ImageAndTextLayoutPanel;
            pElemento.ImageAlignment = pAllineamento;
            if (pannelloImmagineTesto != null)
            {
                pannelloImmagineTesto.Alignment = pAllineamento;
            }
        }

    }
}
