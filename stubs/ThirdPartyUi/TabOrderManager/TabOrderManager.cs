// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi
{
    public partial class TabOrderManager
    {
        public TabOrderManager(Control pContainer) { }
        public void SetTabOrder(TabScheme pScheme) => throw new NotImplementedException();
        public enum TabScheme
        {
            AcrossFirst
        }
    }
}
