// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Drawing;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI.Docking
{
    public partial class SplitPanelSizeInfo
    {
        public Size AbsoluteSize { get; set; }
        public SplitPanelSizeMode SizeMode { get; set; }
        public Size MinimumSize { get; set; }
        public Size MaximumSize { get; set; }
    }

    public enum SplitPanelSizeMode
    {
        Auto,
    Absolute
    }
}
