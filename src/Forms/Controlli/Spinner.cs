// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Drawing;
using System.Windows.Forms;
using TestScrapingLauncher;

namespace TestScrapingLauncher
{
    public partial class Spinner : Control
    {
        public Color NodeBorderColor { get; set; }
        public int NodeBorderSize { get; set; }
        public int NodeCount { get; set; }
        public Color NodeFillColor { get; set; }
        public int NodeRadius { get; set; }
        public float NodeResizeRatio { get; set; }
        public int SpinnerRadius { get; set; }
    }
}
