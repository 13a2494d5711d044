// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.Primitives): the border, fill and
// image parts of a control's element tree, keeping the values set on them.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.Primitives
{
    public class BorderPrimitive : VisualElement
    {
        public BorderBoxStyle BoxStyle { get; set; }
        public float Width { get; set; } = 1;
        public float LeftWidth { get; set; } = 1;
        public float TopWidth { get; set; } = 1;
        public float RightWidth { get; set; } = 1;
        public float BottomWidth { get; set; } = 1;
        public Color RightColor { get; set; }
        public bool PaintUsingParentShape { get; set; } = true;

        /// <summary>
        /// Draws the border inside r when it is visible and has a colour.
        /// </summary>
        internal void Disegna(Graphics g, Rectangle r)
        {
            if (Visibility != ElementVisibility.Visible) return;
            if (BoxStyle == BorderBoxStyle.FourBorders)
            {
                Lato(g, ForeColor, r.X, r.Y, LeftWidth, r.Height);
                Lato(g, ForeColor, r.X, r.Y, r.Width, TopWidth);
                // Only the right side has its own colour here; Telerik also has LeftColor,
                // TopColor and BottomColor, which this stub lacks, so those sides take ForeColor.
                Lato(g, RightColor.IsEmpty ? ForeColor : RightColor, r.Right - RightWidth, r.Y, RightWidth, r.Height);
                Lato(g, ForeColor, r.X, r.Bottom - BottomWidth, r.Width, BottomWidth);
            }
            else if (!ForeColor.IsEmpty && Width > 0)
            {
                using (var penna = new Pen(ForeColor, Width) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset })
                {
                    g.DrawRectangle(penna, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
            }
        }

        private static void Lato(Graphics g, Color c, float x, float y, float w, float h)
        {
            if (c.IsEmpty || w <= 0 || h <= 0) return;
            using (var pennello = new SolidBrush(c)) g.FillRectangle(pennello, x, y, w, h);
        }
    }

    public class FillPrimitive : VisualElement
    {
        /// <summary>
        /// Stored only, as this stub paints no fill; Telerik blends that many of its back colours
        /// into a gradient.
        /// </summary>
        public int NumberOfColors { get; set; } = 2;
    }

    public class ImagePrimitive : VisualElement
    {
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public ImageLayout ImageLayout { get; set; }
        public Size Size { get; set; }
        public bool AutoSize { get; set; } = true;
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
    }
}
