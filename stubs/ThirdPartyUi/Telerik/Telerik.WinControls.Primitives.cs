// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.WinControls.Export;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Docking;
using Telerik.WinForms.Documents.Model;
using Telerik.WinForms.Documents.Selection;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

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
