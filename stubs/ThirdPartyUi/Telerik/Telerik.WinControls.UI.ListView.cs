// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.UI): RadListView, a ListView in
// details view bound to a list of objects. Binding makes one column per public property (raising
// ColumnCreating) and one ListViewDataItem per object; each shown cell is an element made through
// CellCreating, Synchronize and CellFormatting, whose text (or the text of its button, which a click
// presses) the cell shows, made again whenever the row is drawn, so it shows the current values. Check changes, also from code, raise ItemCheckedChanging (which can cancel)
// and ItemCheckedChanged; CheckAllItems/UncheckAllItems ask ItemCheckedChanging only. The DataView
// filter, column-click sorting and grouping by the first GroupDescriptor apply when enabled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public enum ListViewType
    {
        ListView,
        IconsView,
        DetailsView
    }

    public class ListViewDetailColumn
    {
        internal ListViewDetailColumn(string pFieldName)
        {
            Name = pFieldName;
            FieldName = pFieldName;
            HeaderText = pFieldName;
        }

        public string Name { get; }
        public string FieldName { get; }
        public string HeaderText { get; set; }
        public float Width { get; set; } = 100;
        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// Only Move redraws the list; Add, Remove or a change of Visible or Width shows at the next
    /// rebuild, while Telerik shows column changes at once.
    /// </summary>
    public class ListViewColumnCollection : Collection<ListViewDetailColumn>
    {
        private readonly RadListView _owner;

        internal ListViewColumnCollection(RadListView pOwner)
        {
            _owner = pOwner;
        }

        public void Move(int oldIndex, int newIndex)
        {
            var colonna = this[oldIndex];
            Items.RemoveAt(oldIndex);
            Items.Insert(newIndex, colonna);
            _owner.Mostra();
        }
    }

    public class ListViewDataItem
    {
        private object _value;

        internal ListViewDataItem(RadListView pOwner, object pDataBoundItem)
        {
            Owner = pOwner;
            DataBoundItem = pDataBoundItem;
        }

        internal RadListView Owner { get; }
        internal ToggleState Stato { get; set; }
        internal ListViewItem Vista { get; set; }
        internal Dictionary<ListViewDetailColumn, DetailListViewCellElement> Celle { get; } = new Dictionary<ListViewDetailColumn, DetailListViewCellElement>();

        public object DataBoundItem { get; }
        public int NumberOfColors { get; set; } = 2;

        /// <summary>
        /// Unless set, the text of the item's shown columns, so a search on it matches what the row
        /// shows.
        /// </summary>
        public object Value
        {
            get { return _value ?? string.Join(" ", Owner.Columns.Where(c => c.Visible).Select(c => RadListView.TestoCampo(DataBoundItem, c.FieldName))); }
            set { _value = value; }
        }

        public ToggleState CheckState
        {
            get { return Stato; }
            set { Owner.ImpostaCheck(this, value, true); }
        }

        private Color _backColor;

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; if (Vista != null) Vista.BackColor = value; }
        }
    }

    public class DetailListViewVisualItem : LightVisualElement
    {
        internal DetailListViewVisualItem(ListViewDataItem pData)
        {
            Data = pData;
        }

        internal ListViewDataItem Data { get; }
    }

    public class DetailListViewCellElement : LightVisualElement
    {
        public ListViewDetailColumn Data { get; protected set; }
    }

    public class DetailListViewHeaderCellElement : DetailListViewCellElement
    {
    }

    public class DetailListViewDataCellElement : DetailListViewCellElement
    {
        public DetailListViewDataCellElement(DetailListViewVisualItem owner, ListViewDetailColumn column)
        {
            RowElement = owner;
            Row = owner?.Data;
            Data = column;
            CreateChildElements();
        }

        public ListViewDataItem Row { get; }
        public DetailListViewVisualItem RowElement { get; }

        protected virtual Type ThemeEffectiveType => GetType();

        protected virtual void CreateChildElements() { }

        /// <summary>
        /// Shows the value of the column's field for the row.
        /// </summary>
        public virtual void Synchronize() => Text = RadListView.TestoCampo(Row?.DataBoundItem, Data?.FieldName);

        /// <summary>
        /// Never called in this stub, where every column gets a new data cell element; Telerik asks
        /// IsCompatible when it picks an existing element to reuse for a column.
        /// </summary>
        public virtual bool IsCompatible(ListViewDetailColumn data, object context) => true;
    }

    public class ListViewCellElementCreatingEventArgs : EventArgs
    {
        internal ListViewCellElementCreatingEventArgs(DetailListViewCellElement pCellElement)
        {
            CellElement = pCellElement;
        }

        public DetailListViewCellElement CellElement { get; set; }
    }

    public class ListViewCellFormattingEventArgs : EventArgs
    {
        internal ListViewCellFormattingEventArgs(DetailListViewCellElement pCellElement)
        {
            CellElement = pCellElement;
        }

        public DetailListViewCellElement CellElement { get; }
    }

    public class ListViewColumnCreatingEventArgs : EventArgs
    {
        internal ListViewColumnCreatingEventArgs(ListViewDetailColumn pColumn)
        {
            Column = pColumn;
        }

        public ListViewDetailColumn Column { get; }
    }

    public class ListViewItemEventArgs : EventArgs
    {
        internal ListViewItemEventArgs(ListViewDataItem pItem)
        {
            Item = pItem;
        }

        public ListViewDataItem Item { get; }
    }

    public class ListViewItemCancelEventArgs : CancelEventArgs
    {
        internal ListViewItemCancelEventArgs(ListViewDataItem pItem)
        {
            Item = pItem;
        }

        public ListViewDataItem Item { get; }
    }

    public class RadListViewElement : LightVisualElement
    {
        internal RadListViewElement(RadListView pOwner)
        {
            DataView = new RadCollectionView<ListViewDataItem>(pOwner.Mostra);
        }

        public RadCollectionView<ListViewDataItem> DataView { get; }
    }

    public class RadListView : ListView, ISupportInitialize
    {
        private object _dataSource;
        private bool _sincronizzando;
        private ListViewItem _vietato;
        private ListViewDetailColumn _colonnaOrdinata;
        private bool _discendente;

        public RadListView()
        {
            View = View.Details;
            HideSelection = false;
            OwnerDraw = true;
            Columns = new ListViewColumnCollection(this);
            ListViewElement = new RadListViewElement(this);
            RootElement.Children.Add(ListViewElement);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadListViewElement ListViewElement { get; }
        public new ListViewColumnCollection Columns { get; }
        /// <summary>
        /// A plain list: items added or removed here appear only at the next rebuild through
        /// EndUpdate, a sort or Move, and setting DataSource clears it, while Telerik's Items
        /// collection updates the view at once.
        /// </summary>
        public new List<ListViewDataItem> Items { get; } = new List<ListViewDataItem>();
        public List<GroupDescriptor> GroupDescriptors { get; } = new List<GroupDescriptor>();
        /// <summary>
        /// Stored only; rows keep the list view's fixed height, while Telerik sizes each item to
        /// its content when this is on.
        /// </summary>
        public bool AllowArbitraryItemHeight { get; set; }
        public bool EnableColumnSort { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableSorting { get; set; }
        public bool ShowCheckBoxes { get { return CheckBoxes; } set { CheckBoxes = value; } }
        public List<ListViewDataItem> CheckedItems => Items.Where(i => i.CheckState == ToggleState.On).ToList();

        public ListViewType ViewType
        {
            get { return View == View.Details ? ListViewType.DetailsView : View == View.LargeIcon ? ListViewType.IconsView : ListViewType.ListView; }
            set { View = value == ListViewType.DetailsView ? View.Details : value == ListViewType.IconsView ? View.LargeIcon : View.List; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Ricarica(); }
        }

        public ListViewDataItem CurrentItem
        {
            get { return (FocusedItem ?? SelectedItems.Cast<ListViewItem>().FirstOrDefault())?.Tag as ListViewDataItem; }
            set { Seleziona(value); }
        }

        public ListViewDataItem SelectedItem
        {
            get { return SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag as ListViewDataItem; }
            set { Seleziona(value); }
        }

        public event EventHandler<ListViewColumnCreatingEventArgs> ColumnCreating;
        public event EventHandler<ListViewCellElementCreatingEventArgs> CellCreating;
        public event EventHandler<ListViewCellFormattingEventArgs> CellFormatting;
        public event EventHandler<ListViewItemCancelEventArgs> ItemCheckedChanging;
        public event EventHandler<ListViewItemEventArgs> ItemCheckedChanged;
        public event EventHandler<ListViewItemEventArgs> ItemMouseDoubleClick;

        public void BeginInit() { }
        public void EndInit() { }

        public new void EndUpdate()
        {
            Mostra();
            base.EndUpdate();
        }

        public void CheckAllItems() => Items.ForEach(i => ImpostaCheck(i, ToggleState.On, false));
        public void UncheckAllItems() => Items.ForEach(i => ImpostaCheck(i, ToggleState.Off, false));

        internal static string TestoCampo(object pOggetto, string pCampo)
        {
            if (pOggetto == null || string.IsNullOrEmpty(pCampo)) return "";
            return Convert.ToString(TypeDescriptor.GetProperties(pOggetto)[pCampo]?.GetValue(pOggetto)) ?? "";
        }

        private void Seleziona(ListViewDataItem pItem)
        {
            SelectedItems.Clear();
            if (pItem?.Vista == null) return;
            pItem.Vista.Selected = true;
            pItem.Vista.Focused = true;
        }

        /// <summary>
        /// Changes an item's check, unless ItemCheckedChanging cancels it.
        /// </summary>
        internal void ImpostaCheck(ListViewDataItem pItem, ToggleState pStato, bool pNotifica)
        {
            if (pItem.Stato == pStato) return;
            var args = new ListViewItemCancelEventArgs(pItem);
            ItemCheckedChanging?.Invoke(this, args);
            if (args.Cancel) return;
            pItem.Stato = pStato;
            if (pItem.Vista != null)
            {
                _sincronizzando = true;
                pItem.Vista.Checked = pStato == ToggleState.On;
                _sincronizzando = false;
            }
            if (pNotifica) ItemCheckedChanged?.Invoke(this, new ListViewItemEventArgs(pItem));
        }

        private void Ricarica()
        {
            Columns.Clear();
            Items.Clear();
            _colonnaOrdinata = null;
            if (_dataSource is IEnumerable elenco)
            {
                var tipo = elenco.GetType().GetInterfaces().Concat(new[] { elenco.GetType() })
                    .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
                var proprieta = tipo != null ? TypeDescriptor.GetProperties(tipo) : elenco.Cast<object>().Select(TypeDescriptor.GetProperties).FirstOrDefault();
                foreach (PropertyDescriptor p in proprieta ?? PropertyDescriptorCollection.Empty)
                {
                    var colonna = new ListViewDetailColumn(p.Name);
                    ColumnCreating?.Invoke(this, new ListViewColumnCreatingEventArgs(colonna));
                    Columns.Add(colonna);
                }
                Items.AddRange(elenco.Cast<object>().Select(o => new ListViewDataItem(this, o)));
            }
            Mostra();
        }

        /// <summary>
        /// Rebuilds the shown columns and rows from the columns, the items, the filter, the sort and
        /// the grouping.
        /// </summary>
        internal void Mostra()
        {
            base.BeginUpdate();
            _sincronizzando = true;
            try
            {
                base.Items.Clear();
                base.Columns.Clear();
                Groups.Clear();
                var visibili = Columns.Where(c => c.Visible).ToList();
                foreach (var colonna in visibili) base.Columns.Add(colonna.HeaderText, (int)colonna.Width);
                var filtro = EnableFiltering ? ListViewElement.DataView.Filter : null;
                IEnumerable<ListViewDataItem> elenco = Items.Where(i => filtro == null || filtro(i));
                if (_colonnaOrdinata != null)
                {
                    // Sorts by the field's text, so numbers and dates sort as strings: 9, 10 and
                    // 100 come out as 10, 100, 9, while Telerik compares the values themselves.
                    elenco = _discendente ? elenco.OrderByDescending(i => TestoCampo(i.DataBoundItem, _colonnaOrdinata.FieldName))
                                          : elenco.OrderBy(i => TestoCampo(i.DataBoundItem, _colonnaOrdinata.FieldName));
                }
                var gruppo = EnableGrouping && GroupDescriptors.Count > 0 ? GroupDescriptors[0].GroupNames.FirstOrDefault() : null;
                Items.ForEach(i => i.Vista = null);
                var righe = new List<ListViewItem>();
                foreach (var item in elenco)
                {
                    var riga = new ListViewItem(visibili.Select(c => TestoCella(item, c)).DefaultIfEmpty("").ToArray())
                    {
                        Tag = item,
                        Checked = item.Stato == ToggleState.On
                    };
                    if (!item.BackColor.IsEmpty) riga.BackColor = item.BackColor;
                    if (gruppo != null) riga.Group = Gruppo(TestoCampo(item.DataBoundItem, gruppo.PropertyName));
                    item.Vista = riga;
                    righe.Add(riga);
                }
                if (gruppo != null)
                {
                    var ordinati = Groups.Cast<ListViewGroup>().OrderBy(g => g.Header).ToList();
                    if (gruppo.Direction == ListSortDirection.Descending) ordinati.Reverse();
                    Groups.Clear();
                    Groups.AddRange(ordinati.ToArray());
                }
                base.Items.AddRange(righe.ToArray());
            }
            finally
            {
                _sincronizzando = false;
                base.EndUpdate();
            }
        }

        private ListViewGroup Gruppo(string pChiave)
        {
            var gruppo = Groups.Cast<ListViewGroup>().FirstOrDefault(g => g.Header == pChiave);
            if (gruppo == null) Groups.Add(gruppo = new ListViewGroup(pChiave, pChiave));
            return gruppo;
        }

        private string TestoCella(ListViewDataItem pItem, ListViewDetailColumn pColonna)
        {
            // CellCreating, Synchronize and CellFormatting run with a fresh element for every cell
            // on each rebuild and each time a row is drawn; Telerik reuses cell elements and
            // raises CellCreating only when it makes one.
            DetailListViewCellElement cella = new DetailListViewDataCellElement(new DetailListViewVisualItem(pItem), pColonna);
            var creazione = new ListViewCellElementCreatingEventArgs(cella);
            CellCreating?.Invoke(this, creazione);
            cella = creazione.CellElement;
            (cella as DetailListViewDataCellElement)?.Synchronize();
            CellFormatting?.Invoke(this, new ListViewCellFormattingEventArgs(cella));
            pItem.Celle[pColonna] = cella;
            var pulsante = cella.Children.OfType<RadButtonElement>().FirstOrDefault(b => b.Visibility == ElementVisibility.Visible);
            return pulsante?.Text ?? cella.Text;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (e.Item.Tag is ListViewDataItem item)
            {
                var visibili = Columns.Where(c => c.Visible).ToList();
                for (int i = 0; i < visibili.Count && i < e.Item.SubItems.Count; i++)
                {
                    string testo = TestoCella(item, visibili[i]);
                    if (e.Item.SubItems[i].Text != testo) e.Item.SubItems[i].Text = testo;
                }
            }
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (_sincronizzando || !(base.Items[ice.Index].Tag is ListViewDataItem item)) return;
            var args = new ListViewItemCancelEventArgs(item);
            ItemCheckedChanging?.Invoke(this, args);
            if (!args.Cancel) return;
            ice.NewValue = ice.CurrentValue;
            _vietato = base.Items[ice.Index];
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            base.OnItemChecked(e);
            if (_sincronizzando || !(e.Item.Tag is ListViewDataItem item)) return;
            var stato = e.Item.Checked ? ToggleState.On : ToggleState.Off;
            if (item.Stato == stato) return;
            if (e.Item == _vietato)
            {
                // Mono changes the box even when the change is refused: put it back.
                _vietato = null;
                _sincronizzando = true;
                e.Item.Checked = item.Stato == ToggleState.On;
                _sincronizzando = false;
                return;
            }
            item.Stato = stato;
            ItemCheckedChanged?.Invoke(this, new ListViewItemEventArgs(item));
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (!EnableColumnSort || !EnableSorting) return;
            var colonna = Columns.Where(c => c.Visible).ElementAtOrDefault(e.Column);
            _discendente = colonna == _colonnaOrdinata && !_discendente;
            _colonnaOrdinata = colonna;
            Mostra();
        }

        /// <summary>
        /// A click on a cell that holds a button presses the button.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            var punto = HitTest(PuntoMouse());
            if (!(punto.Item?.Tag is ListViewDataItem item) || punto.SubItem == null) return;
            var colonna = Columns.Where(c => c.Visible).ElementAtOrDefault(punto.Item.SubItems.IndexOf(punto.SubItem));
            if (colonna != null && item.Celle.TryGetValue(colonna, out var cella))
            {
                cella.Children.OfType<RadButtonElement>().FirstOrDefault(b => b.Visibility == ElementVisibility.Visible)?.PerformClick();
            }
        }

        // Mono reports item clicks in the coordinates of its inner item area: read the mouse instead.
        private Point PuntoMouse() => PointToClient(MousePosition);

        /// <summary>
        /// Raised by a double click on an item (Mono reports no mouse double click on items).
        /// </summary>
        protected override void OnItemActivate(EventArgs e)
        {
            base.OnItemActivate(e);
            // ItemActivate also fires when Enter is pressed on a selected item, so here
            // ItemMouseDoubleClick can come from the keyboard as well, unlike Telerik.
            if (CurrentItem != null) ItemMouseDoubleClick?.Invoke(this, new ListViewItemEventArgs(CurrentItem));
        }
    }
}
