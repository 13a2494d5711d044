// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls): the element tree that the
// controls carry beside their Windows Forms counterparts, the theme packages and RadSvgImage.
// Elements keep the values set on them; the owning control reads them back where they change what it
// shows (see Modificato).
//
// Theme package format (the file given to ThemeResolutionService.LoadPackageFile, e.g. tema.tssp):
// plain UTF-8 text, one theme per section.
//   ; comment (also '#' at the start of a line)
//   [NomeTema]
//   Repository.Proprieta = valore
// A value is read as a Color when it is an HTML colour (#RRGGBB or a colour name) or "R,G,B" /
// "A,R,G,B"; otherwise it stays a string. Example:
//   [Caronte]
//   HeaderFill.BackColor = #1F3A5F
//   AccentFill.BackColor = #DCE6F2
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum BorderBoxStyle
    {
        SingleBorder,
        FourBorders
    }

    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum ValueResetFlags
    {
        None,
        Local
    }

    /// <summary>
    /// Property that ResetValue can take back to its default on an element.
    /// </summary>
    public class RadProperty
    {
        private readonly Action<RadElement> _reset;

        public RadProperty(string pNome, Action<RadElement> pReset)
        {
            Name = pNome;
            _reset = pReset;
        }

        public string Name { get; }

        internal void Reset(RadElement pElemento) => _reset?.Invoke(pElemento);
    }

    public class RadElementCollection : List<RadElement>
    {
    }

    public class RadElement
    {
        private ElementVisibility _visibility;

        public RadElementCollection Children { get; } = new RadElementCollection();
        public object Tag { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Padding Padding { get; set; }

        public ElementVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; Notifica(); }
        }

        /// <summary>
        /// Raised when a value that the owning control shows changes.
        /// </summary>
        internal event EventHandler Modificato;

        protected void Notifica() => Modificato?.Invoke(this, EventArgs.Empty);

        public void ResetValue(RadProperty property, ValueResetFlags flags) => property.Reset(this);
    }

    public class VisualElement : RadElement
    {
        public static RadProperty BackColorProperty = new RadProperty("BackColor", e => ((VisualElement)e).BackColor = Color.Empty);
        public static RadProperty ForeColorProperty = new RadProperty("ForeColor", e => ((VisualElement)e).ForeColor = Color.Empty);
        public static RadProperty FontProperty = new RadProperty("Font", e => ((VisualElement)e).Font = null);

        private Color _backColor;
        private Color _foreColor;
        private Font _font;

        public Color BackColor { get { return _backColor; } set { _backColor = value; Notifica(); } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Notifica(); } }
        public Font Font { get { return _font; } set { _font = value; Notifica(); } }
    }

    public class RadItem : VisualElement
    {
        private string _text = "";

        public string Text { get { return _text; } set { _text = value ?? ""; Notifica(); } }
        public string ToolTipText { get; set; }

        public event EventHandler Click;

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class LightVisualElement : RadItem
    {
        // Only the colours, font and text are local values of these stand-in elements.
        public static RadProperty BorderColorProperty = new RadProperty("BorderColor", null);
        public static RadProperty NumberOfColorsProperty = new RadProperty("NumberOfColors", null);

        public Image Image { get; set; }
        public bool TextWrap { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public bool DrawBorder { get; set; }
        public BorderBoxStyle BorderBoxStyle { get; set; }
        public float BorderLeftWidth { get; set; }
        public float BorderTopWidth { get; set; }
        public float BorderRightWidth { get; set; }
        public float BorderBottomWidth { get; set; }
        public bool AutoToolTip { get; set; }
    }

    public class RootRadElement : VisualElement
    {
    }

    public abstract class ElementShape
    {
        public abstract GraphicsPath CreatePath(Rectangle pBounds);
    }

    public class RoundRectShape : ElementShape
    {
        public bool BottomLeftRounded { get; set; } = true;
        public bool BottomRightRounded { get; set; } = true;
        public bool TopLeftRounded { get; set; } = true;
        public bool TopRightRounded { get; set; } = true;
        public int Radius { get; set; } = 5;

        public override GraphicsPath CreatePath(Rectangle r)
        {
            int d = Math.Max(1, Math.Min(Radius * 2, Math.Min(r.Width, r.Height)));
            var path = new GraphicsPath();
            if (TopLeftRounded) path.AddArc(r.X, r.Y, d, d, 180, 90); else path.AddLine(r.X, r.Y, r.X, r.Y);
            if (TopRightRounded) path.AddArc(r.Right - d, r.Y, d, d, 270, 90); else path.AddLine(r.Right, r.Y, r.Right, r.Y);
            if (BottomRightRounded) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (BottomLeftRounded) path.AddArc(r.X, r.Bottom - d, d, d, 90, 90); else path.AddLine(r.X, r.Bottom, r.X, r.Bottom);
            path.CloseFigure();
            return path;
        }
    }

    public static class NativeMethods
    {
        public static Region CreateRoundRectRgn(Rectangle bounds, int radius)
        {
            using (var path = new RoundRectShape { Radius = radius / 2 }.CreatePath(bounds))
            {
                return new Region(path);
            }
        }
    }

    /// <summary>
    /// SVG image drawn through the Svg package at Size (its own size until one is set); a file that
    /// cannot be read or drawn gives a blank image.
    /// </summary>
    public class RadSvgImage
    {
        private readonly Svg.SvgDocument _documento;
        private Size _size;
        private Image _immagine;

        private RadSvgImage(Svg.SvgDocument pDocumento, Size pSize)
        {
            _documento = pDocumento;
            _size = pSize;
        }

        public Size Size
        {
            get { return _size; }
            set { _size = value; _immagine = null; }
        }

        public static RadSvgImage FromFile(string path)
        {
            var documento = Svg.SvgDocument.Open(path);
            var dimensioni = documento.GetDimensions();
            return new RadSvgImage(documento, new Size(Math.Max(1, (int)dimensioni.Width), Math.Max(1, (int)dimensioni.Height)));
        }

        /// <summary>
        /// The picture at the current Size.
        /// </summary>
        public Image Image
        {
            get
            {
                if (_immagine != null) return _immagine;
                var size = new Size(Math.Max(1, _size.Width), Math.Max(1, _size.Height));
                try
                {
                    _immagine = _documento.Draw(size.Width, size.Height);
                }
                catch (Exception)
                {
                    _immagine = null;
                }
                return _immagine = _immagine ?? new Bitmap(size.Width, size.Height);
            }
        }
    }

    public class PropertySetting
    {
        public PropertySetting(string pProperty, object pValue)
        {
            Property = pProperty;
            Value = pValue;
        }

        public string Property { get; }
        public object Value { get; set; }
    }

    public class StyleRepository
    {
        public string Name { get; set; }
        public List<PropertySetting> Settings { get; } = new List<PropertySetting>();

        public PropertySetting FindSetting(string propertyName) => Settings.LastOrDefault(s => s.Property == propertyName);
    }

    public class Theme
    {
        public string Name { get; set; }
        public List<StyleRepository> Repositories { get; } = new List<StyleRepository>();
    }

    public static class ThemeRepository
    {
        internal static readonly List<Theme> Temi = new List<Theme>();

        public static Theme FindTheme(string themeName) => Temi.LastOrDefault(t => string.Equals(t.Name, themeName, StringComparison.OrdinalIgnoreCase));
    }

    public static class ThemeResolutionService
    {
        public static string ApplicationThemeName { get; set; }

        /// <summary>
        /// Reads the themes of a package file (format in this file's header) into ThemeRepository.
        /// False when the file is missing or holds no theme.
        /// </summary>
        public static bool LoadPackageFile(string filePath)
        {
            if (!File.Exists(filePath)) return false;
            var letti = new List<Theme>();
            foreach (var grezza in File.ReadAllLines(filePath))
            {
                string riga = grezza.Trim();
                if (riga.Length == 0 || riga[0] == ';' || riga[0] == '#') continue;
                if (riga[0] == '[' && riga.EndsWith("]"))
                {
                    letti.Add(new Theme { Name = riga.Substring(1, riga.Length - 2).Trim() });
                    continue;
                }
                int uguale = riga.IndexOf('=');
                int punto = uguale < 0 ? -1 : riga.LastIndexOf('.', uguale);
                if (letti.Count == 0 || punto < 1) continue;
                string nomeRepository = riga.Substring(0, punto).Trim();
                var tema = letti[letti.Count - 1];
                var repository = tema.Repositories.FirstOrDefault(r => r.Name == nomeRepository);
                if (repository == null) tema.Repositories.Add(repository = new StyleRepository { Name = nomeRepository });
                repository.Settings.Add(new PropertySetting(riga.Substring(punto + 1, uguale - punto - 1).Trim(), LeggiValore(riga.Substring(uguale + 1).Trim())));
            }
            ThemeRepository.Temi.AddRange(letti);
            return letti.Count > 0;
        }

        private static object LeggiValore(string pTesto)
        {
            var parti = pTesto.Split(',');
            if (parti.Length >= 3 && parti.Length <= 4 && parti.All(p => int.TryParse(p.Trim(), out int n) && n >= 0 && n <= 255))
            {
                var n = parti.Select(p => int.Parse(p.Trim())).ToArray();
                return n.Length == 3 ? Color.FromArgb(n[0], n[1], n[2]) : Color.FromArgb(n[0], n[1], n[2], n[3]);
            }
            try
            {
                if (pTesto.StartsWith("#") || Color.FromName(pTesto).IsKnownColor) return ColorTranslator.FromHtml(pTesto);
            }
            catch (Exception)
            {
            }
            return pTesto;
        }
    }
}
