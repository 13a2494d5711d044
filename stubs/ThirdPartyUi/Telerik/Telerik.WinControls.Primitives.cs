// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.Primitives
{
    public partial class BorderPrimitive : VisualElement
    {
        public BorderBoxStyle BoxStyle { get; set; }
        public float Width { get; set; }
        public float LeftWidth { get; set; }
        public float TopWidth { get; set; }
        public float RightWidth { get; set; }
        public float BottomWidth { get; set; }
        public Color RightColor { get; set; }
        public bool PaintUsingParentShape { get; set; }
    }

    public partial class FillPrimitive : VisualElement
    {
        public int NumberOfColors { get; set; }
    }

    public partial class ImagePrimitive : VisualElement
    {
        public ContentAlignment Alignment { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public Size Size { get; set; }
        public bool AutoSize { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
    }
}
