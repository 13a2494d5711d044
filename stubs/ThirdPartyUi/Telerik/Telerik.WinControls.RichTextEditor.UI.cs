// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Drawing;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;

namespace Telerik.WinControls.RichTextEditor.UI
{
    public partial class FontFamily
    {
        public FontFamily(string familyName) { }
    }
}
