// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Windows.Forms;

namespace JR.Utils.GUI.Forms
{
    public static class FlexibleMessageBox
    {
        public static double MAX_WIDTH_FACTOR;
        public static double MAX_HEIGHT_FACTOR;
        public static DialogResult Show(string text, string caption) => throw new NotImplementedException();
    }
}
