// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;

namespace Telerik.WinControls.Enumerations
{
    public enum BorderStyle
    {
        Custom
    }

    public enum ToggleState
    {
        Off,
    On
    }
}
