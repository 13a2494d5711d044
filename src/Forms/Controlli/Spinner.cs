using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TestScrapingLauncher
{
    /// <summary>
    /// Indicatore di attesa: un anello di NodeCount nodi, il nodo evidenziato gira finché il controllo è visibile.
    /// </summary>
    public class Spinner : Control
    {
        private readonly Timer timer = new Timer() { Interval = 100 };
        private int nodoCorrente;

        public Color NodeBorderColor { get; set; } = Color.White;
        public int NodeBorderSize { get; set; } = 2;
        public int NodeCount { get; set; } = 8;
        public Color NodeFillColor { get; set; } = Color.SteelBlue;
        public int NodeRadius { get; set; } = 4;
        /// <summary>
        /// Size of the last node of the trail relative to the highlighted one (1 = all the same size).
        /// </summary>
        public float NodeResizeRatio { get; set; } = 1F;
        /// <summary>
        /// Diameter of the ring; it is reduced when the control is smaller.
        /// </summary>
        public int SpinnerRadius { get; set; } = 100;

        public Spinner()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            timer.Tick += (sender, e) =>
            {
                nodoCorrente = (nodoCorrente + 1) % Math.Max(NodeCount, 1);
                Invalidate();
            };
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            timer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (NodeCount <= 0) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float raggioAnello = Math.Min(SpinnerRadius / 2f, Math.Min(Width, Height) / 2f - NodeRadius - NodeBorderSize);
            PointF centro = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NodeCount; i++)
            {
                // distanza del nodo dal nodo evidenziato, all'indietro lungo la scia
                int distanza = (nodoCorrente - i + NodeCount) % NodeCount;
                float fattore = 1f - (1f - NodeResizeRatio) * distanza / NodeCount;
                float raggio = NodeRadius * fattore;
                double angolo = 2 * Math.PI * i / NodeCount;
                float x = centro.X + raggioAnello * (float)Math.Cos(angolo);
                float y = centro.Y + raggioAnello * (float)Math.Sin(angolo);
                RectangleF nodo = new RectangleF(x - raggio, y - raggio, 2 * raggio, 2 * raggio);
                int alfa = 255 - 200 * distanza / NodeCount;
                using (var pennello = new SolidBrush(Color.FromArgb(alfa, NodeFillColor)))
                using (var penna = new Pen(NodeBorderColor, NodeBorderSize))
                {
                    e.Graphics.FillEllipse(pennello, nodo);
                    if (NodeBorderSize > 0) e.Graphics.DrawEllipse(penna, nodo);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
