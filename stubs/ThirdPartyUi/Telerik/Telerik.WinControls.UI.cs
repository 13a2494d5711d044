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
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Docking;
using Telerik.WinForms.Documents.Model;

namespace Telerik.WinControls.UI
{
    public enum BestFitColumnMode
    {
        HeaderCells,
    FilterCells,
    SummaryRowCells,
    AllCells
    }

    public partial class CellFormattingEventArgs : EventArgs
    {
        public GridCellElement CellElement { get; set; }
        public GridViewColumn Column { get; set; }
        public GridViewRowInfo Row { get; set; }
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public partial class CollapsiblePanelControlsContainer : Panel
    {
        public RadPanelElement PanelElement { get; set; }
    }

    public partial class CurrentRowChangedEventArgs : EventArgs
    {
        public GridViewRowInfo CurrentRow { get; set; }
    }

    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);

    public partial class CurrentRowChangingEventArgs : CancelEventArgs
    {
    }

    public delegate void CurrentRowChangingEventHandler(object sender, CurrentRowChangingEventArgs e);

    public partial class DetailListViewCellElement : LightVisualElement
    {
        public ListViewDetailColumn Data { get; set; }
    }

    public partial class DetailListViewDataCellElement : DetailListViewCellElement
    {
        public DetailListViewDataCellElement(DetailListViewVisualItem owner, ListViewDetailColumn column) { }
        public ListViewDataItem Row { get; set; }
        public DetailListViewVisualItem RowElement { get; set; }
        protected virtual void CreateChildElements() => throw new NotImplementedException();
        protected virtual Type ThemeEffectiveType => throw new NotImplementedException();
        public virtual void Synchronize() => throw new NotImplementedException();
        public virtual bool IsCompatible(ListViewDetailColumn data, object context) => throw new NotImplementedException();
    }

    public partial class DetailListViewHeaderCellElement : DetailListViewCellElement
    {
    }

    public partial class DetailListViewVisualItem : LightVisualElement
    {
    }

    public partial class GridCellElement : LightVisualElement
    {
        public GridViewRowInfo RowInfo { get; set; }
    }

    public enum GridViewAutoSizeColumnsMode
    {
        Fill
    }

    public partial class GridViewCellEventArgs : EventArgs
    {
        public GridViewRowInfo Row { get; set; }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public partial class GridViewCellInfo
    {
        public object Value { get; set; }
    }

    public partial class GridViewCellInfoCollection
    {
        public GridViewCellInfo this[string columnName] => throw new NotImplementedException();
    }

    public partial class GridViewColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string HeaderText { get; set; }
        public int Width { get; set; }
        public bool IsVisible { get; set; }
        public BestFitColumnMode AutoSizeMode { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public bool WrapText { get; set; }
    }

    public partial class GridViewColumnCollection : List<GridViewDataColumn>
    {
    }

    public partial class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn(string fieldName) { }
        public ContentAlignment ImageAlignment { get; set; }
    }

    public partial class GridViewDataColumn : GridViewColumn
    {
        public string FormatString { get; set; }
    }

    public partial class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn(string fieldName) { }
    }

    public partial class GridViewRowInfo
    {
        public object DataBoundItem { get; set; }
        public bool IsSelected { get; set; }
        public bool IsCurrent { get; set; }
        public GridViewCellInfoCollection Cells { get; set; }
    }

    public enum GridViewSelectionMode
    {
        FullRowSelect
    }

    public partial class GridViewTemplate
    {
        public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();
        public bool AllowAddNewRow { get; set; }
    }

    public partial class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) { }
        public int MaxLength { get; set; }
    }

    public partial class ListViewCellElementCreatingEventArgs : EventArgs
    {
        public DetailListViewCellElement CellElement { get; set; }
    }

    public delegate void ListViewCellElementCreatingEventHandler(object sender, ListViewCellElementCreatingEventArgs e);

    public partial class ListViewCellFormattingEventArgs : EventArgs
    {
        public DetailListViewCellElement CellElement { get; set; }
    }

    public delegate void ListViewCellFormattingEventHandler(object sender, ListViewCellFormattingEventArgs e);

    public partial class ListViewColumnCollection : List<ListViewDetailColumn>
    {
        public void Move(int oldIndex, int newIndex) => throw new NotImplementedException();
    }

    public partial class ListViewColumnCreatingEventArgs : EventArgs
    {
        public ListViewDetailColumn Column { get; set; }
    }

    public delegate void ListViewColumnCreatingEventHandler(object sender, ListViewColumnCreatingEventArgs e);

    public partial class ListViewDataItem
    {
        public object DataBoundItem { get; set; }
        public ToggleState CheckState { get; set; }
        public object Value { get; set; }
        public Color BackColor { get; set; }
        public int NumberOfColors { get; set; }
    }

    public partial class ListViewDetailColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string HeaderText { get; set; }
        public float Width { get; set; }
        public bool Visible { get; set; }
    }

    public partial class ListViewItemCancelEventArgs : CancelEventArgs
    {
        public ListViewDataItem Item { get; set; }
    }

    public delegate void ListViewItemCancelEventHandler(object sender, ListViewItemCancelEventArgs e);

    public partial class ListViewItemEventArgs : EventArgs
    {
        public ListViewDataItem Item { get; set; }
    }

    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    public enum ListViewType
    {
        DetailsView
    }

    public partial class MasterGridViewTemplate : GridViewTemplate, ISupportInitialize
    {
        public bool EnableGrouping { get; set; }
        public void BeginInit() => throw new NotImplementedException();
        public void EndInit() => throw new NotImplementedException();
    }

    public enum PageViewItemSizeMode
    {
        EqualHeight
    }

    public partial class RadButton : RadButtonBase
    {
        public DialogResult DialogResult { get; set; }
        public void PerformClick() => throw new NotImplementedException();
    }

    public partial class RadButtonBase : RadControl
    {
        public RadButtonElement ButtonElement { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public RadSvgImage SvgImage { get; set; }
    }

    public partial class RadButtonElement : LightVisualElement
    {
        public BorderPrimitive BorderElement { get; set; }
        public ImagePrimitive ImagePrimitive { get; set; }
        public ElementShape Shape { get; set; }
        public bool ShowBorder { get; set; }
    }

    public partial class RadCheckBox : RadToggleButton
    {
    }

    public partial class RadCheckedDropDownList : RadDropDownList
    {
        public new List<RadCheckedListDataItem> Items { get; } = new List<RadCheckedListDataItem>();
        public event RadCheckedListDataItemEventHandler ItemCheckedChanged;
    }

    public partial class RadCheckedListDataItem : RadListDataItem
    {
        public RadCheckedListDataItem(string text, bool isChecked) { }
    }

    public partial class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItem Item { get; set; }
    }

    public delegate void RadCheckedListDataItemEventHandler(object sender, RadCheckedListDataItemEventArgs e);

    public partial class RadCollapsiblePanel : RadControl
    {
        public RadCollapsiblePanelElement CollapsiblePanelElement { get; set; }
        public CollapsiblePanelControlsContainer ControlsContainer { get; set; }
        public bool IsExpanded { get; set; }
        public event EventHandler Expanded;
    }

    public partial class RadCollapsiblePanelElement : LightVisualElement
    {
    }

    public partial class RadDateTimePicker : RadControl
    {
        public DateTime Value { get; set; }
        public event EventHandler ValueChanged;
    }

    public partial class RadDropDownList : RadControl
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public object SelectedValue { get; set; }
        public event PositionChangedEventHandler SelectedIndexChanged;
    }

    public partial class RadForm : Form
    {
    }

    public partial class RadGridView : RadControl
    {
        public bool AllowAddNewRow { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AllowEditRow { get; set; }
        public bool AllowSearchRow { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get; set; }
        public bool AutoSizeRows { get; set; }
        public bool EnableGrouping { get; set; }
        public bool MultiSelect { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowGroupPanel { get; set; }
        public GridViewSelectionMode SelectionMode { get; set; }
        public object DataSource { get; set; }
        public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();
        public MasterGridViewTemplate MasterTemplate { get; set; }
        public GridViewRowInfo CurrentRow { get; set; }
        public int RowCount { get; set; }
        public List<GridViewRowInfo> Rows { get; } = new List<GridViewRowInfo>();
        public List<GridViewRowInfo> SelectedRows { get; } = new List<GridViewRowInfo>();
        public void BestFitColumns() => throw new NotImplementedException();
        public void ClearSelection() => throw new NotImplementedException();
        public event GridViewCellEventHandler CellDoubleClick;
        public event CellFormattingEventHandler CellFormatting;
        public event GridViewCellEventHandler CommandCellClick;
        public event CurrentRowChangedEventHandler CurrentRowChanged;
        public event CurrentRowChangingEventHandler CurrentRowChanging;
    }

    public partial class RadLabel : RadControl
    {
        public ContentAlignment TextAlignment { get; set; }
    }

    public partial class RadListDataItem : RadElement
    {
        public bool Checked { get; set; }
    }

    public partial class RadListView : RadControl
    {
        public bool AllowArbitraryItemHeight { get; set; }
        public bool EnableColumnSort { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableGrouping { get; set; }
        public bool EnableSorting { get; set; }
        public bool FullRowSelect { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public bool ShowGroups { get; set; }
        public bool ShowItemToolTips { get; set; }
        public ListViewType ViewType { get; set; }
        public object DataSource { get; set; }
        public List<ListViewDataItem> Items { get; } = new List<ListViewDataItem>();
        public List<ListViewDataItem> CheckedItems { get; } = new List<ListViewDataItem>();
        public ListViewDataItem CurrentItem { get; set; }
        public ListViewDataItem SelectedItem { get; set; }
        public ListViewColumnCollection Columns { get; } = new ListViewColumnCollection();
        public List<GroupDescriptor> GroupDescriptors { get; } = new List<GroupDescriptor>();
        public RadListViewElement ListViewElement { get; set; }
        public void BeginUpdate() => throw new NotImplementedException();
        public void EndUpdate() => throw new NotImplementedException();
        public void CheckAllItems() => throw new NotImplementedException();
        public void UncheckAllItems() => throw new NotImplementedException();
        public event ListViewCellElementCreatingEventHandler CellCreating;
        public event ListViewCellFormattingEventHandler CellFormatting;
        public event ListViewColumnCreatingEventHandler ColumnCreating;
        public event ListViewItemEventHandler ItemCheckedChanged;
        public event ListViewItemCancelEventHandler ItemCheckedChanging;
        public event ListViewItemEventHandler ItemMouseDoubleClick;
    }

    public partial class RadListViewElement : LightVisualElement
    {
        public RadCollectionView<ListViewDataItem> DataView { get; set; }
    }

    public partial class RadOpenFolderDialog : Component
    {
        public string FileName { get; set; }
        public bool RestoreDirectory { get; set; }
        public bool ShowNetworkLocations { get; set; }
        public DialogResult ShowDialog() => throw new NotImplementedException();
    }

    public partial class RadPageView : RadControl
    {
        public PageViewItemSizeMode ItemSizeMode { get; set; }
        public List<RadPageViewPage> Pages { get; } = new List<RadPageViewPage>();
        public RadPageViewPage SelectedPage { get; set; }
        public RadPageViewElement ViewElement { get; set; }
        public event EventHandler SelectedPageChanged;
    }

    public partial class RadPageViewElement : LightVisualElement
    {
    }

    public partial class RadPageViewItem : LightVisualElement
    {
    }

    public partial class RadPageViewPage : Panel
    {
        public Image Image { get; set; }
        public RadPageViewItem Item { get; set; }
        public SizeF ItemSize { get; set; }
        public string ToolTipText { get; set; }
    }

    public partial class RadPageViewStripElement : RadPageViewElement
    {
        public bool ShowItemCloseButton { get; set; }
        public StripViewButtons StripButtons { get; set; }
        public StripViewItemFitMode ItemFitMode { get; set; }
        public StripViewAlignment StripAlignment { get; set; }
        public List<RadPageViewItem> Items { get; } = new List<RadPageViewItem>();
    }

    public partial class RadPanel : RadControl
    {
        public BorderStyle BorderStyle { get; set; }
        public bool BorderVisible { get; set; }
        public RadPanelElement PanelElement { get; set; }
    }

    public partial class RadPanelElement : LightVisualElement
    {
        public BorderPrimitive PanelBorder { get; set; }
        public FillPrimitive PanelFill { get; set; }
        public BorderPrimitive Border { get; set; }
    }

    public partial class RadPictureBox : RadControl
    {
        public Image Image { get; set; }
        public RadSvgImage SvgImage { get; set; }
        public RadElement PictureBoxElement { get; set; }
    }

    public partial class RadProgressBar : RadControl
    {
        public int Maximum { get; set; }
        public int Step { get; set; }
        public int Value1 { get; set; }
    }

    public partial class RadRadioButton : RadToggleButton
    {
    }

    public partial class RadRichTextEditor : RadControl
    {
        public RadDocument Document { get; set; }
        public bool IsReadOnly { get; set; }
    }

    public partial class RadSpinEditor : RadControl
    {
        public decimal Value { get; set; }
        public decimal Maximum { get; set; }
    }

    public partial class RadSplitContainer : RadControl
    {
        public List<SplitPanel> SplitPanels { get; } = new List<SplitPanel>();
        public LightVisualElement SplitPanelElement { get; set; }
    }

    public partial class RadTextBox : RadControl
    {
        public bool ReadOnly { get; set; }
    }

    public partial class RadToggleButton : RadButtonBase
    {
        public ToggleState ToggleState { get; set; }
        public CheckState CheckState { get; set; }
        public bool Checked { get; set; }
        public event EventHandler CheckStateChanged;
    }

    public partial class RadWizard : RadControl
    {
        public WizardCompletionPage CompletionPage { get; set; }
        public WizardWelcomePage WelcomePage { get; set; }
        public Image PageHeaderIcon { get; set; }
        public List<WizardPage> Pages { get; } = new List<WizardPage>();
        public WizardPage SelectedPage { get; set; }
        public event EventHandler Cancel;
        public event EventHandler Finish;
        public event WizardCancelEventHandler Next;
        public event WizardCancelEventHandler Previous;
        public event SelectedPageChangedEventHandler SelectedPageChanged;
    }

    public partial class SelectedPageChangedEventArgs : EventArgs
    {
        public WizardPage SelectedPage { get; set; }
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public partial class SplitPanel : RadControl
    {
        public bool Collapsed { get; set; }
        public SplitPanelSizeInfo SizeInfo { get; set; }
    }

    public enum StripViewAlignment
    {
        Top
    }

    public enum StripViewButtons
    {
        RightScroll,
    Scroll
    }

    public enum StripViewItemFitMode
    {
        None
    }

    public partial class ToolStripStatusElement
    {
    }

    public partial class WizardCancelEventArgs : CancelEventArgs
    {
    }

    public delegate void WizardCancelEventHandler(object sender, WizardCancelEventArgs e);

    public partial class WizardCompletionPage : WizardPage
    {
    }

    public partial class WizardPage : RadPageViewItem
    {
        public Panel ContentArea { get; set; }
        public string Header { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
    }

    public partial class WizardWelcomePage : WizardPage
    {
    }
}
