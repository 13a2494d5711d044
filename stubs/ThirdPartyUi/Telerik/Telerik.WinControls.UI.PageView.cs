// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.UI): RadPageView, a tab control
// whose pages (RadPageViewPage, a tab page) each have an Item in the strip; collapsing an Item hides
// its tab, a page's Image and ToolTipText show on its tab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum PageViewItemSizeMode
    {
        Individual,
        EqualWidth,
        EqualHeight,
        EqualSize
    }

    public enum StripViewAlignment
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum StripViewButtons
    {
        None,
        Auto,
        LeftScroll,
        RightScroll,
        Scroll,
        ItemList,
        All
    }

    public enum StripViewItemFitMode
    {
        None,
        Shrink,
        Fill,
        ShrinkAndFill
    }

    public class RadPageViewElement : LightVisualElement
    {
    }

    public class RadPageViewStripElement : RadPageViewElement
    {
        private readonly RadPageView _owner;

        internal RadPageViewStripElement(RadPageView pOwner)
        {
            _owner = pOwner;
        }

        /// <summary>
        /// ShowItemCloseButton, StripButtons, ItemFitMode and StripAlignment are only stored here
        /// and change nothing on screen, while in Telerik they add close buttons and strip buttons,
        /// fit the items and move the strip.
        /// </summary>
        public bool ShowItemCloseButton { get; set; }
        public StripViewButtons StripButtons { get; set; }
        public StripViewItemFitMode ItemFitMode { get; set; }
        public StripViewAlignment StripAlignment { get; set; }
        public IEnumerable<RadPageViewItem> Items => _owner.Pages.Select(p => p.Item);
    }

    public class RadPageViewItem : LightVisualElement
    {
    }

    public class RadPageViewPage : TabPage
    {
        private Image _image;

        public RadPageViewPage()
        {
            Item.Text = Text;
            Item.Modificato += (s, e) => Owner?.AggiornaSchede();
        }

        public RadPageViewItem Item { get; } = new RadPageViewItem();
        public SizeF ItemSize { get; set; }

        /// <summary>
        /// Page view the page was added to, also while its tab is hidden.
        /// </summary>
        internal RadPageView Owner { get; set; }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Owner?.MostraImmagine(this); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Item.Text = Text;
        }
    }

    /// <summary>
    /// The pages of a page view in the order they were added, hidden ones included.
    /// </summary>
    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        private readonly RadPageView _owner;

        internal RadPageViewPageCollection(RadPageView pOwner)
        {
            _owner = pOwner;
        }

        public RadPageViewPage this[int index] => _owner.Pagine[index];
        public int Count => _owner.Pagine.Count;
        public void Add(RadPageViewPage page) => _owner.TabPages.Add(page);
        public IEnumerator<RadPageViewPage> GetEnumerator() => _owner.Pagine.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// RadPageView here derives from the WinForms TabControl and hides a page's tab by taking the
    /// page out of TabPages, whereas Telerik's RadPageView is a RadControl that draws its own strip
    /// of items.
    /// </summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private bool _aggiornando;

        public RadPageView()
        {
            Pages = new RadPageViewPageCollection(this);
            ViewElement = new RadPageViewStripElement(this);
            RootElement.Children.Add(ViewElement);
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            ShowToolTips = true;
        }

        internal List<RadPageViewPage> Pagine { get; } = new List<RadPageViewPage>();

        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadPageViewElement ViewElement { get; }
        public RadPageViewPageCollection Pages { get; }
        /// <summary>
        /// ItemSizeMode is only stored here, while Telerik uses it to size the items in the strip.
        /// </summary>
        public PageViewItemSizeMode ItemSizeMode { get; set; }

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        public event EventHandler SelectedPageChanged;

        public RadElement GetChildAt(int index) => RootElement.Children[index];
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RadPageViewPage pagina && pagina.Owner == null)
            {
                pagina.Owner = this;
                Pagine.Add(pagina);
                MostraImmagine(pagina);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_aggiornando) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void MostraImmagine(RadPageViewPage pPagina)
        {
            string chiave = "pagina" + Pagine.IndexOf(pPagina);
            if (ImageList.Images.ContainsKey(chiave)) ImageList.Images.RemoveByKey(chiave);
            if (pPagina.Image != null) ImageList.Images.Add(chiave, pPagina.Image);
            pPagina.ImageKey = pPagina.Image != null ? chiave : null;
        }

        /// <summary>
        /// Shows the tabs of the pages whose Item is visible, in their order.
        /// </summary>
        internal void AggiornaSchede()
        {
            var visibili = Pagine.Where(p => p.Item.Visibility == ElementVisibility.Visible).ToList();
            if (visibili.SequenceEqual(TabPages.OfType<RadPageViewPage>())) return;
            var selezionata = SelectedTab;
            _aggiornando = true;
            try
            {
                TabPages.Clear();
                foreach (var pagina in visibili) TabPages.Add(pagina);
                if (selezionata != null && TabPages.Contains(selezionata)) SelectedTab = selezionata;
            }
            finally
            {
                _aggiornando = false;
            }
        }
    }
}
