// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.UI): RadCollapsiblePanel (a
// panel with a header that shows or hides its ControlsContainer) and RadSplitContainer/SplitPanel
// (panels side by side or one above the other, sized by their SizeInfo, with a draggable splitter).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI
{
    public class RadCollapsiblePanelElement : LightVisualElement
    {
    }

    public class CollapsiblePanelControlsContainer : Panel
    {
        public RadPanelElement PanelElement { get; } = new RadPanelElement();
    }

    public class RadCollapsiblePanel : Panel, ISupportInitialize
    {
        private readonly Button _intestazione = new Button { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat };
        private bool _isExpanded = true;
        private int _altezzaEspansa;

        public RadCollapsiblePanel()
        {
            RootElement.Children.Add(CollapsiblePanelElement);
            ControlsContainer.Dock = DockStyle.Fill;
            _intestazione.Click += (s, e) => IsExpanded = !IsExpanded;
            Controls.Add(ControlsContainer);
            Controls.Add(_intestazione);
            MostraIntestazione();
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadCollapsiblePanelElement CollapsiblePanelElement { get; } = new RadCollapsiblePanelElement();
        public CollapsiblePanelControlsContainer ControlsContainer { get; } = new CollapsiblePanelControlsContainer();

        /// <summary>
        /// Expanding or collapsing sets Height at once here, whereas Telerik's RadCollapsiblePanel
        /// animates the change by default.
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (_isExpanded == value) return;
                _isExpanded = value;
                if (value)
                {
                    Height = Math.Max(_altezzaEspansa, _intestazione.Height);
                }
                else
                {
                    _altezzaEspansa = Height;
                    Height = _intestazione.Height;
                }
                ControlsContainer.Visible = value;
                MostraIntestazione();
                if (value) Expanded?.Invoke(this, EventArgs.Empty); else Collapsed?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler Expanded;
        public event EventHandler Collapsed;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Controls added to the panel itself go into its ControlsContainer.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _intestazione && e.Control != ControlsContainer) ControlsContainer.Controls.Add(e.Control);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            MostraIntestazione();
        }

        private void MostraIntestazione() => _intestazione.Text = (IsExpanded ? "\u25BC  " : "\u25B6  ") + Text;
    }

    public class SplitPanel : Panel, ISupportInitialize
    {
        private bool _collapsed;

        public SplitPanel()
        {
            SizeInfo.Modificato += (s, e) => Parent?.PerformLayout();
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();

        public bool Collapsed
        {
            get { return _collapsed; }
            set { _collapsed = value; Visible = !value; Parent?.PerformLayout(); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// The split panels of a container, in the order they were added to its Controls.
    /// </summary>
    public class SplitPanelCollection : IEnumerable<SplitPanel>
    {
        private readonly Control _owner;

        internal SplitPanelCollection(Control pOwner)
        {
            _owner = pOwner;
        }

        public SplitPanel this[int index] => this.ElementAt(index);
        public int Count => this.Count();
        public void Add(SplitPanel panel) => _owner.Controls.Add(panel);
        public void AddRange(params SplitPanel[] panels) => _owner.Controls.AddRange(panels);
        public IEnumerator<SplitPanel> GetEnumerator() => _owner.Controls.OfType<SplitPanel>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RadSplitContainer : Panel, ISupportInitialize
    {
        private const int Divisore = 4;
        private int _trascinato = -1;
        private int _inizioTrascinamento;

        public RadSplitContainer()
        {
            SplitPanels = new SplitPanelCollection(this);
            RootElement.Children.Add(SplitPanelElement);
            SplitPanelElement.Modificato += (s, e) => { if (!SplitPanelElement.BackColor.IsEmpty) BackColor = SplitPanelElement.BackColor; };
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public SplitPanelCollection SplitPanels { get; }
        public LightVisualElement SplitPanelElement { get; } = new LightVisualElement();

        /// <summary>
        /// Vertical puts the panels side by side, Horizontal one above the other.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Vertical;

        public void BeginInit() { }
        public void EndInit() { }

        private int Lunghezza(Size s) => Orientation == Orientation.Vertical ? s.Width : s.Height;

        /// <summary>
        /// Absolute panels get their size (within their minimum and maximum), the others share what
        /// is left; collapsed panels take no room.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var pannelli = SplitPanels.Where(p => !p.Collapsed).ToList();
            if (pannelli.Count == 0) return;
            var area = DisplayRectangle;
            int totale = Lunghezza(area.Size) - Divisore * (pannelli.Count - 1);
            // Only Absolute panels get a fixed size here, and every other size mode shares what is
            // left equally, while Telerik also gives Relative panels a share by their ratio of the
            // total.
            var misure = pannelli.Select(p => p.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute ? Limita(p, Lunghezza(p.SizeInfo.AbsoluteSize)) : -1).ToArray();
            int automatici = misure.Count(m => m < 0);
            int resto = Math.Max(0, totale - misure.Where(m => m >= 0).Sum());
            for (int i = 0; i < misure.Length; i++)
            {
                if (misure[i] < 0) misure[i] = Limita(pannelli[i], resto / automatici);
            }
            // With no automatic panel the last one takes what is left.
            if (automatici == 0) misure[misure.Length - 1] = Math.Max(0, totale - misure.Take(misure.Length - 1).Sum());
            int posizione = Orientation == Orientation.Vertical ? area.X : area.Y;
            for (int i = 0; i < pannelli.Count; i++)
            {
                pannelli[i].Bounds = Orientation == Orientation.Vertical
                    ? new Rectangle(posizione, area.Y, misure[i], area.Height)
                    : new Rectangle(area.X, posizione, area.Width, misure[i]);
                posizione += misure[i] + Divisore;
            }
        }

        private int Limita(SplitPanel p, int pMisura)
        {
            int minimo = Lunghezza(p.SizeInfo.MinimumSize);
            int massimo = Lunghezza(p.SizeInfo.MaximumSize);
            if (massimo > 0) pMisura = Math.Min(pMisura, massimo);
            return Math.Max(pMisura, minimo);
        }

        private int DivisoreIn(Point pPunto)
        {
            var pannelli = SplitPanels.Where(p => !p.Collapsed).ToList();
            for (int i = 0; i < pannelli.Count - 1; i++)
            {
                int fine = Orientation == Orientation.Vertical ? pannelli[i].Right : pannelli[i].Bottom;
                int punto = Orientation == Orientation.Vertical ? pPunto.X : pPunto.Y;
                if (punto >= fine && punto <= fine + Divisore) return i;
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _trascinato = DivisoreIn(e.Location);
            _inizioTrascinamento = Orientation == Orientation.Vertical ? e.X : e.Y;
        }

        /// <summary>
        /// Dragging a splitter fixes the size of the panel before it.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = DivisoreIn(e.Location) >= 0 || _trascinato >= 0 ? (Orientation == Orientation.Vertical ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
            if (_trascinato < 0 || e.Button != MouseButtons.Left) return;
            var pannello = SplitPanels.Where(p => !p.Collapsed).ElementAt(_trascinato);
            int punto = Orientation == Orientation.Vertical ? e.X : e.Y;
            int nuova = Math.Max(1, Lunghezza(pannello.Size) + punto - _inizioTrascinamento);
            _inizioTrascinamento = punto;
            pannello.SizeInfo.AbsoluteSize = Orientation == Orientation.Vertical ? new Size(nuova, pannello.Height) : new Size(pannello.Width, nuova);
            pannello.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _trascinato = -1;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }
    }
}
