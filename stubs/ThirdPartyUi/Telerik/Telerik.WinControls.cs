// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;

namespace Telerik.WinControls
{
    public enum BorderBoxStyle
    {
        FourBorders
    }

    public partial class ElementShape
    {
    }

    public enum ElementVisibility
    {
        Visible,
    Hidden,
    Collapsed
    }

    public partial class LightVisualElement : RadItem
    {
        public static RadProperty BorderColorProperty;
        public static RadProperty NumberOfColorsProperty;
        public Image Image { get; set; }
        public bool TextWrap { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public bool DrawBorder { get; set; }
        public BorderBoxStyle BorderBoxStyle { get; set; }
        public float BorderLeftWidth { get; set; }
        public float BorderTopWidth { get; set; }
        public float BorderRightWidth { get; set; }
        public float BorderBottomWidth { get; set; }
        public bool AutoToolTip { get; set; }
    }

    public static class NativeMethods
    {
        public static Region CreateRoundRectRgn(Rectangle bounds, int radius) => throw new NotImplementedException();
    }

    public partial class PropertySetting
    {
        public object Value { get; set; }
    }

    public partial class RadControl : ScrollableControl
    {
        public RootRadElement RootElement { get; set; }
        public RadElement GetChildAt(int index) => throw new NotImplementedException();
    }

    public partial class RadElement
    {
        public RadElementCollection Children { get; } = new RadElementCollection();
        public ElementVisibility Visibility { get; set; }
        public object Tag { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Padding Padding { get; set; }
        public void ResetValue(RadProperty property, ValueResetFlags flags) => throw new NotImplementedException();
    }

    public partial class RadElementCollection : List<RadElement>
    {
    }

    public partial class RadItem : VisualElement
    {
        public string Text { get; set; }
        public string ToolTipText { get; set; }
        public event EventHandler Click;
    }

    public partial class RadProperty
    {
    }

    public partial class RadSvgImage
    {
        public Size Size { get; set; }
        public static RadSvgImage FromFile(string path) => throw new NotImplementedException();
    }

    public partial class RootRadElement : RadElement
    {
        public Color ForeColor { get; set; }
    }

    public partial class RoundRectShape : ElementShape
    {
        public RoundRectShape() { }
        public bool BottomLeftRounded { get; set; }
        public bool BottomRightRounded { get; set; }
        public bool TopLeftRounded { get; set; }
        public bool TopRightRounded { get; set; }
        public int Radius { get; set; }
    }

    public partial class StyleRepository
    {
        public string Name { get; set; }
        public PropertySetting FindSetting(string propertyName) => throw new NotImplementedException();
    }

    public partial class Theme
    {
        public List<StyleRepository> Repositories { get; } = new List<StyleRepository>();
    }

    public static class ThemeRepository
    {
        public static Theme FindTheme(string themeName) => throw new NotImplementedException();
    }

    public static class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }
        public static bool LoadPackageFile(string filePath) => throw new NotImplementedException();
    }

    public enum ValueResetFlags
    {
        Local
    }

    public partial class VisualElement : RadElement
    {
        public static RadProperty BackColorProperty;
        public static RadProperty ForeColorProperty;
        public static RadProperty FontProperty;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }
}
