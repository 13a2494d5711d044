// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;

namespace TestScrapingLauncher.Classi
{
    public partial class frmTest : Form
    {
        public void MostraColoriTema() => throw new NotImplementedException();
    }
}
