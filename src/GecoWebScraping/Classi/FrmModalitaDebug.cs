// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Windows.Forms;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class FrmModalitaDebug : Form
    {
        public static string Mostra() => throw new NotImplementedException();
    }
}
