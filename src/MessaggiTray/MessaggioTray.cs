/*
 * Shows a small, non-modal, always-on-top window with a title and a message near the bottom-right
 * corner of the primary screen's working area, and closes it after five seconds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MessaggiTray
{
    /// <summary>
    /// Avviso in stile tray: una piccola finestra in basso a destra sopra le altre, che si chiude da sola.
    /// </summary>
    public static class MessaggioTray
    {
        public static void Visualizza(string pTitolo, string pMessaggio)
        {
            Form finestra = new Form
            {
                Text = pTitolo,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(320, 110)
            };
            finestra.Controls.Add(new Label { Text = pMessaggio, Dock = DockStyle.Fill, Padding = new Padding(8) });
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // For example, a working area of 1920×1040 at the origin places the window at (1590,
            // 920), 10 px from the right and bottom edges.
            finestra.Location = new Point(area.Right - finestra.Width - 10, area.Bottom - finestra.Height - 10);
            Timer chiusura = new Timer { Interval = 5000 };
            // The timer is disposed on its first tick, so the window closes only once. It is a
            // WinForms timer, so it needs a message loop on the calling thread.
            chiusura.Tick += (s, e) => { chiusura.Dispose(); finestra.Close(); };
            chiusura.Start();
            finestra.Show();
        }
    }
}
