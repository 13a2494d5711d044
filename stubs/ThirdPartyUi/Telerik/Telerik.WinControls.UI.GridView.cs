// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.UI): RadGridView, a DataGridView
// bound to a list of objects through columns named by FieldName. Rows are seen as GridViewRowInfo
// (DataBoundItem, Cells, IsSelected, IsCurrent); CellFormatting hands out a GridCellElement whose text,
// colours, font, image, tooltip and (in command columns) button the cell then shows. With no columns
// of its own the grid makes one per public property of the bound items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum BestFitColumnMode
    {
        None = 0,
        HeaderCells = 1,
        DataCells = 2,
        FilterCells = 4,
        SummaryRowCells = 8,
        AllCells = HeaderCells | DataCells | FilterCells | SummaryRowCells
    }

    public enum GridViewAutoSizeColumnsMode
    {
        None,
        Fill
    }

    public enum GridViewSelectionMode
    {
        FullRowSelect,
        CellSelect
    }

    public class GridViewColumn
    {
        internal GridViewColumn(DataGridViewColumn pColonna)
        {
            Colonna = pColonna;
            Colonna.Tag = this;
            Colonna.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        internal DataGridViewColumn Colonna { get; }

        public string Name { get { return Colonna.Name; } set { Colonna.Name = value; } }
        public string FieldName { get { return Colonna.DataPropertyName; } set { Colonna.DataPropertyName = value; } }
        public string HeaderText { get { return Colonna.HeaderText; } set { Colonna.HeaderText = value; } }
        public int Width { get { return Colonna.Width; } set { Colonna.Width = value; } }
        public bool IsVisible { get { return Colonna.Visible; } set { Colonna.Visible = value; } }
        public BestFitColumnMode AutoSizeMode { get; set; }

        public ContentAlignment TextAlignment
        {
            get
            {
                var allineamento = Colonna.DefaultCellStyle.Alignment;
                return allineamento == DataGridViewContentAlignment.NotSet ? ContentAlignment.MiddleLeft : (ContentAlignment)allineamento;
            }
            set { Colonna.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value; }
        }

        public bool WrapText
        {
            get { return Colonna.DefaultCellStyle.WrapMode == DataGridViewTriState.True; }
            set { Colonna.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False; }
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        internal GridViewDataColumn(DataGridViewColumn pColonna, string pFieldName) : base(pColonna)
        {
            Name = pFieldName ?? "";
            FieldName = pFieldName ?? "";
            HeaderText = pFieldName ?? "";
        }

        /// <summary>
        /// Composite format ("{0:dd/MM/yyyy}") applied to the cell value.
        /// </summary>
        public string FormatString { get; set; }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() : this(null) { }
        public GridViewTextBoxColumn(string fieldName) : base(new DataGridViewTextBoxColumn(), fieldName) { }

        public int MaxLength
        {
            get { return ((DataGridViewTextBoxColumn)Colonna).MaxInputLength; }
            set { ((DataGridViewTextBoxColumn)Colonna).MaxInputLength = value; }
        }
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        /// <summary>
        /// Shows the date as text through FormatString and edits it in a plain text box, while
        /// Telerik's date-time column edits with a date picker.
        /// </summary>
        public GridViewDateTimeColumn(string fieldName) : base(new DataGridViewTextBoxColumn(), fieldName) { }
    }

    /// <summary>
    /// Column of buttons; CommandCellClick tells which row's button was pressed.
    /// </summary>
    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn(string fieldName) : base(new DataGridViewButtonColumn(), fieldName) { }

        /// <summary>
        /// Stored only: a cell image is drawn solely outside command columns and always at the
        /// cell's left edge, while Telerik places the image by ImageAlignment.
        /// </summary>
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    /// <summary>
    /// The grid's columns, kept in step with the DataGridView's own.
    /// </summary>
    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly DataGridView _griglia;

        internal GridViewColumnCollection(DataGridView pGriglia)
        {
            _griglia = pGriglia;
        }

        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name);

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            base.InsertItem(index, item);
            _griglia.Columns.Insert(index, item.Colonna);
        }

        protected override void RemoveItem(int index)
        {
            _griglia.Columns.Remove(this[index].Colonna);
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, GridViewDataColumn item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            _griglia.Columns.Clear();
            base.ClearItems();
        }
    }

    public class GridViewTemplate
    {
        internal GridViewTemplate(RadGridView pGriglia)
        {
            Griglia = pGriglia;
        }

        internal RadGridView Griglia { get; }
        public GridViewColumnCollection Columns => Griglia.Columns;
        public bool AllowAddNewRow { get { return Griglia.AllowAddNewRow; } set { Griglia.AllowAddNewRow = value; } }
    }

    public class MasterGridViewTemplate : GridViewTemplate, ISupportInitialize
    {
        internal MasterGridViewTemplate(RadGridView pGriglia) : base(pGriglia) { }

        public bool EnableGrouping { get { return Griglia.EnableGrouping; } set { Griglia.EnableGrouping = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridViewCellInfo
    {
        private readonly DataGridViewCell _cella;

        internal GridViewCellInfo(DataGridViewCell pCella)
        {
            _cella = pCella;
        }

        public object Value { get { return _cella.Value; } set { _cella.Value = value; } }
    }

    public class GridViewCellInfoCollection
    {
        private readonly DataGridViewRow _riga;

        internal GridViewCellInfoCollection(DataGridViewRow pRiga)
        {
            _riga = pRiga;
        }

        public GridViewCellInfo this[string columnName] => new GridViewCellInfo(_riga.Cells.Cast<DataGridViewCell>().First(c => ((GridViewColumn)c.OwningColumn.Tag).Name == columnName));
    }

    public class GridViewRowInfo
    {
        internal GridViewRowInfo(DataGridViewRow pRiga)
        {
            Riga = pRiga;
        }

        internal DataGridViewRow Riga { get; }

        public object DataBoundItem => Riga.DataBoundItem;
        public GridViewCellInfoCollection Cells => new GridViewCellInfoCollection(Riga);
        public bool IsSelected { get { return Riga.Selected; } set { Riga.Selected = value; } }

        public bool IsCurrent
        {
            get { return Riga.DataGridView?.CurrentRow == Riga; }
            set
            {
                var cella = Riga.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (value && cella != null) Riga.DataGridView.CurrentCell = cella;
            }
        }

        /// <summary>
        /// Each read of CurrentRow, Rows, SelectedRows or an event's row makes a new
        /// GridViewRowInfo, while Telerik keeps one object per row, so rows must be compared with
        /// Equals, which matches the wrapped row, and not with ==.
        /// </summary>
        public override bool Equals(object obj) => obj is GridViewRowInfo altra && altra.Riga == Riga;
        public override int GetHashCode() => Riga.GetHashCode();
    }

    public class GridCellElement : LightVisualElement
    {
        internal GridCellElement(GridViewRowInfo pRowInfo)
        {
            RowInfo = pRowInfo;
        }

        public GridViewRowInfo RowInfo { get; }
    }

    public class CellFormattingEventArgs : EventArgs
    {
        internal CellFormattingEventArgs(GridCellElement pCellElement, GridViewColumn pColumn)
        {
            CellElement = pCellElement;
            Column = pColumn;
        }

        public GridCellElement CellElement { get; }
        public GridViewColumn Column { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
    }

    public class GridViewCellEventArgs : EventArgs
    {
        internal GridViewCellEventArgs(GridViewRowInfo pRow, GridViewColumn pColumn)
        {
            Row = pRow;
            Column = pColumn;
        }

        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
    }

    public class CurrentRowChangedEventArgs : EventArgs
    {
        internal CurrentRowChangedEventArgs(GridViewRowInfo pOldRow, GridViewRowInfo pCurrentRow)
        {
            OldRow = pOldRow;
            CurrentRow = pCurrentRow;
        }

        public GridViewRowInfo OldRow { get; }
        public GridViewRowInfo CurrentRow { get; }
    }

    public class CurrentRowChangingEventArgs : CancelEventArgs
    {
        internal CurrentRowChangingEventArgs(GridViewRowInfo pCurrentRow, GridViewRowInfo pNewRow)
        {
            CurrentRow = pCurrentRow;
            NewRow = pNewRow;
        }

        public GridViewRowInfo CurrentRow { get; }
        public GridViewRowInfo NewRow { get; }
    }

    public class RadGridView : DataGridView
    {
        private object _dataSource;
        private DataGridViewRow _rigaCorrente;
        private object _chiaveCorrente;
        private bool _chiuso;
        private DataGridViewRow _rigaApprovata;
        private readonly Dictionary<DataGridViewCell, GridCellElement> _elementi = new Dictionary<DataGridViewCell, GridCellElement>();
        private readonly ToolTip _toolTip = new ToolTip();

        public RadGridView()
        {
            Columns = new GridViewColumnCollection(this);
            MasterTemplate = new MasterGridViewTemplate(this);
            base.AutoGenerateColumns = false;
            base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            base.MultiSelect = false;
            BackgroundColor = SystemColors.Window;
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public new GridViewColumnCollection Columns { get; }
        public MasterGridViewTemplate MasterTemplate { get; }
        public new bool AutoGenerateColumns { get; set; } = true;
        public bool AllowAddNewRow { get { return AllowUserToAddRows; } set { AllowUserToAddRows = value; } }
        public bool AllowDeleteRow { get { return AllowUserToDeleteRows; } set { AllowUserToDeleteRows = value; } }
        public bool AllowEditRow { get { return !ReadOnly; } set { ReadOnly = !value; } }
        /// <summary>
        /// AllowSearchRow, EnableGrouping and ShowGroupPanel are only stored: this stub shows no
        /// search row or group panel and never groups, unlike Telerik.
        /// </summary>
        public bool AllowSearchRow { get; set; }
        public bool EnableGrouping { get; set; }
        public bool ShowGroupPanel { get; set; }

        public bool AutoSizeRows
        {
            get { return AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; }
            set { AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        }

        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return base.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None; }
            set { base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public new GridViewSelectionMode SelectionMode
        {
            get { return base.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? GridViewSelectionMode.FullRowSelect : GridViewSelectionMode.CellSelect; }
            set { base.SelectionMode = value == GridViewSelectionMode.FullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }

        public new object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (value != null && Columns.Count == 0 && AutoGenerateColumns) CreaColonne(value);
                base.DataSource = value;
                ControllaRigaCorrente();
            }
        }

        public new int RowCount => base.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        /// <summary>
        /// A new list on each read, so rows added to it never reach the grid, while Telerik's Rows
        /// collection adds a row to the grid through Add.
        /// </summary>
        public new List<GridViewRowInfo> Rows => base.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => new GridViewRowInfo(r)).ToList();
        public new List<GridViewRowInfo> SelectedRows => base.Rows.Cast<DataGridViewRow>().Where(r => r.Selected && !r.IsNewRow).Select(r => new GridViewRowInfo(r)).ToList();

        public new GridViewRowInfo CurrentRow
        {
            get { return base.CurrentRow == null ? null : new GridViewRowInfo(base.CurrentRow); }
            set { if (value != null) value.IsCurrent = true; else CurrentCell = null; }
        }

        public new event EventHandler<GridViewCellEventArgs> CellDoubleClick;
        public new event EventHandler<CellFormattingEventArgs> CellFormatting;
        public event EventHandler<GridViewCellEventArgs> CommandCellClick;
        public event EventHandler<CurrentRowChangedEventArgs> CurrentRowChanged;
        public event EventHandler<CurrentRowChangingEventArgs> CurrentRowChanging;

        /// <summary>
        /// Fits each visible column as its AutoSizeMode asks: header, cells or both.
        /// </summary>
        public void BestFitColumns()
        {
            foreach (var colonna in Columns.Where(c => c.IsVisible))
            {
                // Only HeaderCells and DataCells are read; FilterCells and SummaryRowCells, which
                // Telerik takes into the fit, change nothing in this stub, and a column whose mode
                // has neither flag keeps its width.
                bool intestazione = colonna.AutoSizeMode.HasFlag(BestFitColumnMode.HeaderCells);
                bool celle = colonna.AutoSizeMode.HasFlag(BestFitColumnMode.DataCells);
                if (intestazione || celle)
                {
                    AutoResizeColumn(colonna.Colonna.Index, celle ? (intestazione ? DataGridViewAutoSizeColumnMode.AllCells : DataGridViewAutoSizeColumnMode.AllCellsExceptHeader) : DataGridViewAutoSizeColumnMode.ColumnHeader);
                }
            }
        }

        private void CreaColonne(object pDataSource)
        {
            var tipo = pDataSource.GetType().GetInterfaces().Concat(new[] { pDataSource.GetType() })
                .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
            if (tipo == null) return;
            foreach (PropertyDescriptor proprieta in TypeDescriptor.GetProperties(tipo))
            {
                // Every generated column is a text box column, while Telerik picks the column type
                // from the property type, for example a check box column for a bool.
                Columns.Add(new GridViewTextBoxColumn(proprieta.Name));
            }
        }

        private GridViewRowInfo Riga(int pIndice) => pIndice >= 0 && pIndice < base.Rows.Count ? new GridViewRowInfo(base.Rows[pIndice]) : null;

        private GridViewColumn Colonna(int pIndice) => pIndice >= 0 ? base.Columns[pIndice].Tag as GridViewColumn : null;

        /// <summary>
        /// A move to another row first asks CurrentRowChanging, once, which can keep the current row.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            var attuale = base.CurrentRow;
            var nuova = rowIndex >= 0 && rowIndex < base.Rows.Count ? base.Rows[rowIndex] : null;
            if (attuale != null && nuova != null && nuova != attuale && nuova != _rigaApprovata)
            {
                var args = new CurrentRowChangingEventArgs(new GridViewRowInfo(attuale), new GridViewRowInfo(nuova));
                CurrentRowChanging?.Invoke(this, args);
                // The handler may have rebound the grid: the row asked for must still be there.
                if (args.Cancel || rowIndex >= base.Rows.Count) return false;
                _rigaApprovata = base.Rows[rowIndex];
            }
            bool esito = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            ControllaRigaCorrente();
            return esito;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            ControllaRigaCorrente();
        }

        /// <summary>
        /// Raises CurrentRowChanged when the current row shows another item. The passing loss of the
        /// current row while the grid rebinds its rows is not reported.
        /// </summary>
        private void ControllaRigaCorrente()
        {
            if (_chiuso) return;
            var corrente = base.CurrentRow;
            if (corrente == null && RowCount > 0) return;
            object chiave = corrente == null ? null : corrente.DataBoundItem ?? corrente;
            var precedente = _rigaCorrente;
            _rigaCorrente = corrente;
            if (ReferenceEquals(chiave, _chiaveCorrente)) return;
            _chiaveCorrente = chiave;
            _rigaApprovata = null;
            CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(precedente?.DataGridView == this ? new GridViewRowInfo(precedente) : null, CurrentRow));
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            _elementi.Clear();
            ControllaRigaCorrente();
        }

        /// <summary>
        /// Formats the cell through a GridCellElement handed to CellFormatting.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || base.Rows[e.RowIndex].IsNewRow) return;
            var colonna = Colonna(e.ColumnIndex);
            object valore = e.Value is Image ? null : e.Value;
            string formato = (colonna as GridViewDataColumn)?.FormatString;
            string testo = valore == null ? "" : string.IsNullOrEmpty(formato) ? Convert.ToString(valore) : string.Format(formato, valore);
            // A new element is made on each formatting pass, so colours or fonts set by an earlier
            // CellFormatting never carry over; Telerik reuses cell elements while scrolling, so
            // there handlers must reset what they set.
            var elemento = new GridCellElement(Riga(e.RowIndex)) { Text = testo, TextAlignment = colonna?.TextAlignment ?? ContentAlignment.MiddleLeft };
            RadButtonElement pulsante = null;
            if (colonna is GridViewCommandColumn)
            {
                pulsante = new RadButtonElement { Text = testo };
                elemento.Children.Add(pulsante);
            }
            CellFormatting?.Invoke(this, new CellFormattingEventArgs(elemento, colonna));
            _elementi[base.Rows[e.RowIndex].Cells[e.ColumnIndex]] = elemento;
            e.Value = pulsante != null ? pulsante.Text : elemento.Text;
            e.FormattingApplied = true;
            if (!elemento.BackColor.IsEmpty) e.CellStyle.BackColor = elemento.BackColor;
            if (!elemento.ForeColor.IsEmpty) e.CellStyle.ForeColor = elemento.ForeColor;
            if (elemento.Font != null) e.CellStyle.Font = elemento.Font;
            if (elemento.TextWrap) e.CellStyle.WrapMode = DataGridViewTriState.True;
            e.CellStyle.Alignment = (DataGridViewContentAlignment)elemento.TextAlignment;
        }

        private GridCellElement Elemento(int pRiga, int pColonna)
        {
            if (pRiga < 0 || pColonna < 0 || pRiga >= base.Rows.Count) return null;
            _elementi.TryGetValue(base.Rows[pRiga].Cells[pColonna], out var elemento);
            return elemento;
        }

        private static RadButtonElement Pulsante(GridCellElement pElemento) => pElemento?.Children.OfType<RadButtonElement>().FirstOrDefault();

        /// <summary>
        /// Draws the cell image beside the text, and no button where the element's button is not
        /// visible.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            var elemento = Elemento(e.RowIndex, e.ColumnIndex);
            if (elemento == null || e.Handled) return;
            var pulsante = Pulsante(elemento);
            if (pulsante != null && pulsante.Visibility != ElementVisibility.Visible)
            {
                bool selezionata = (e.State & DataGridViewElementStates.Selected) != 0;
                using (var sfondo = new SolidBrush(selezionata ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(sfondo, e.CellBounds);
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
            else if (pulsante == null && elemento.Image != null)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                var area = e.CellBounds;
                var immagine = elemento.Image;
                e.Graphics.DrawImage(immagine, area.X + 2, area.Y + (area.Height - immagine.Height) / 2, immagine.Width, immagine.Height);
                e.Handled = true;
            }
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
            var elemento = Elemento(e.RowIndex, e.ColumnIndex);
            string testo = Pulsante(elemento)?.ToolTipText ?? elemento?.ToolTipText;
            _toolTip.SetToolTip(this, string.IsNullOrEmpty(testo) ? null : testo);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            var pulsante = Pulsante(Elemento(e.RowIndex, e.ColumnIndex));
            if (Colonna(e.ColumnIndex) is GridViewCommandColumn && (pulsante == null || pulsante.Visibility == ElementVisibility.Visible))
            {
                pulsante?.PerformClick();
                CommandCellClick?.Invoke(this, new GridViewCellEventArgs(Riga(e.RowIndex), Colonna(e.ColumnIndex)));
            }
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(Riga(e.RowIndex), Colonna(e.ColumnIndex)));
        }

        /// <summary>
        /// An empty grid shows the localised "no data" text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (RowCount > 0) return;
            string testo = LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider.GetLocalizedString(RadGridStringId.NoDataText);
            var area = new Rectangle(0, ColumnHeadersVisible ? ColumnHeadersHeight : 0, Width, Math.Max(0, Height - ColumnHeadersHeight));
            TextRenderer.DrawText(e.Graphics, testo, Font, area, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            _chiuso = true;
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
