// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Drawing;
using Telerik.WinControls;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.Layouts
{
    public partial class ImageAndTextLayoutPanel : RadElement
    {
        public ContentAlignment Alignment { get; set; }
    }
}
