// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Windows.Forms;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;

namespace Telerik.WinControls.RadControlSpy
{
    public partial class RadControlSpyForm : Form
    {
    }
}
