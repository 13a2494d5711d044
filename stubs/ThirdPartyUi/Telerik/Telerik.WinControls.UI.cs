// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.UI): the simple Rad* controls.
// Each one is its Windows Forms counterpart doing the work, plus the members the program uses; the
// element trees (RootElement, ButtonElement, PanelElement, ...) keep the values set on them and the
// control shows those that change what is on screen.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;
using Telerik.WinForms.Documents.Model;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButtonElement : LightVisualElement
    {
        private ElementShape _shape;

        public RadButtonElement()
        {
            var testoImmagine = new ImageAndTextLayoutPanel();
            testoImmagine.Children.Add(ImagePrimitive);
            Children.Add(new FillPrimitive());
            Children.Add(testoImmagine);
            Children.Add(BorderElement);
        }

        public BorderPrimitive BorderElement { get; } = new BorderPrimitive();
        public ImagePrimitive ImagePrimitive { get; } = new ImagePrimitive();
        public bool ShowBorder { get; set; } = true;

        public ElementShape Shape
        {
            get { return _shape; }
            set { _shape = value; Notifica(); }
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        private RadSvgImage _svgImage;

        public RadButton()
        {
            RootElement.Children.Add(ButtonElement);
            ButtonElement.Modificato += (s, e) =>
            {
                if (!ButtonElement.ForeColor.IsEmpty) ForeColor = ButtonElement.ForeColor;
                ApplicaForma();
            };
            ButtonElement.BorderElement.Modificato += (s, e) => Invalidate();
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadButtonElement ButtonElement { get; } = new RadButtonElement();
        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }

        public RadSvgImage SvgImage
        {
            get { return _svgImage; }
            set { _svgImage = value; Image = value?.Image; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (ButtonElement.ShowBorder) ButtonElement.BorderElement.Disegna(pevent.Graphics, ClientRectangle);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplicaForma();
        }

        private void ApplicaForma()
        {
            if (ButtonElement.Shape == null || Width <= 0 || Height <= 0) return;
            using (var path = ButtonElement.Shape.CreatePath(new Rectangle(0, 0, Width, Height))) Region = new Region(path);
            Invalidate();
        }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanelElement : LightVisualElement
    {
        public RadPanelElement()
        {
            Children.Add(PanelFill);
            Children.Add(PanelBorder);
        }

        public FillPrimitive PanelFill { get; } = new FillPrimitive();
        public BorderPrimitive PanelBorder { get; } = new BorderPrimitive();
        public BorderPrimitive Border => PanelBorder;
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public RadPanel()
        {
            RootElement.Children.Add(PanelElement);
            PanelElement.PanelFill.Modificato += (s, e) => { if (!PanelElement.PanelFill.BackColor.IsEmpty) BackColor = PanelElement.PanelFill.BackColor; };
            PanelElement.PanelBorder.Modificato += (s, e) => Invalidate();
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadPanelElement PanelElement { get; } = new RadPanelElement();
        public new Telerik.WinControls.Enumerations.BorderStyle BorderStyle { get; set; }
        public bool BorderVisible { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderVisible) PanelElement.PanelBorder.Disegna(e.Graphics, ClientRectangle);
        }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RadCheckBox()
        {
            AutoSize = true;
        }

        public RootRadElement RootElement { get; } = new RootRadElement();

        /// <summary>
        /// Only On and Off exist here: setting Indeterminate unchecks the box, and the getter never
        /// returns it. Telerik's RadCheckBox can keep the indeterminate state.
        /// </summary>
        public Telerik.WinControls.Enumerations.ToggleState ToggleState
        {
            get { return Checked ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off; }
            set { Checked = value == Telerik.WinControls.Enumerations.ToggleState.On; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public RadRadioButton()
        {
            AutoSize = true;
        }

        public RootRadElement RootElement { get; } = new RootRadElement();

        public Telerik.WinControls.Enumerations.ToggleState ToggleState
        {
            get { return Checked ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off; }
            set { Checked = value == Telerik.WinControls.Enumerations.ToggleState.On; }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }

        public event EventHandler CheckStateChanged;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckStateChanged?.Invoke(this, e);
        }
    }

    public class RadSpinEditor : NumericUpDown
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }

        // a value outside MinDate/MaxDate is ignored (a never set date, DateTime.MinValue)
        public new DateTime Value
        {
            get => base.Value;
            set { if (value >= MinDate && value <= MaxDate) base.Value = value; }
        }
    }

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        public new event EventHandler<PositionChangedEventArgs> SelectedIndexChanged;

        public void BeginInit() { }
        public void EndInit() { }

        // null clears the selection
        public new object SelectedValue
        {
            get => base.SelectedValue;
            set { if (value == null) SelectedIndex = -1; else base.SelectedValue = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
        }
    }

    public class RadListDataItem : RadElement
    {
        private bool _checked;

        public RadListDataItem(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        /// <summary>
        /// Every change, also from code, is reported by the owning list.
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                Owner?.OnItemCheckedChanged(this);
            }
        }

        internal RadCheckedDropDownList Owner { get; set; }

        public override string ToString() => Text;
    }

    public class RadCheckedListDataItem : RadListDataItem
    {
        public RadCheckedListDataItem(string text, bool isChecked) : base(text)
        {
            Checked = isChecked;
        }

        public override string ToString() => (Checked ? "[x] " : "[  ] ") + Text;
    }

    public class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItemEventArgs(RadCheckedListDataItem pItem)
        {
            Item = pItem;
        }

        public RadCheckedListDataItem Item { get; }
    }

    /// <summary>
    /// Items of a RadCheckedDropDownList, kept in step with the combo's own list.
    /// </summary>
    public class RadCheckedListDataItemCollection : Collection<RadCheckedListDataItem>
    {
        private readonly RadCheckedDropDownList _owner;

        internal RadCheckedListDataItemCollection(RadCheckedDropDownList pOwner)
        {
            _owner = pOwner;
        }

        protected override void InsertItem(int index, RadCheckedListDataItem item)
        {
            base.InsertItem(index, item);
            item.Owner = _owner;
            _owner.ListaBase.Insert(index, item);
            _owner.MostraSelezionati();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            _owner.ListaBase.RemoveAt(index);
            _owner.MostraSelezionati();
        }

        protected override void SetItem(int index, RadCheckedListDataItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Owner = null;
            base.ClearItems();
            _owner.ListaBase.Clear();
            _owner.MostraSelezionati();
        }
    }

    /// <summary>
    /// Drop-down list whose items carry a check box: picking an item toggles it, and the box shows
    /// the checked items.
    /// </summary>
    public class RadCheckedDropDownList : RadDropDownList
    {
        public RadCheckedDropDownList()
        {
            Items = new RadCheckedListDataItemCollection(this);
        }

        public new RadCheckedListDataItemCollection Items { get; }

        internal ObjectCollection ListaBase => base.Items;

        public event EventHandler<RadCheckedListDataItemEventArgs> ItemCheckedChanged;

        internal void OnItemCheckedChanged(RadListDataItem pItem)
        {
            int indice = Items.IndexOf((RadCheckedListDataItem)pItem);
            if (indice >= 0) ListaBase[indice] = pItem;
            ItemCheckedChanged?.Invoke(this, new RadCheckedListDataItemEventArgs((RadCheckedListDataItem)pItem));
            MostraSelezionati();
        }

        internal void MostraSelezionati()
        {
            if (SelectedIndex >= 0) SelectedIndex = -1;
            // The checked texts are joined with "; " into plain text in this stub, whereas
            // Telerik's RadCheckedDropDownList shows each checked item as a separate token in its
            // editor.
            Text = string.Join("; ", Items.Where(i => i.Checked).Select(i => i.Text));
        }

        /// <summary>
        /// The popup draws no check boxes in this stub, so picking an item toggles it and the
        /// item's ToString shows the mark. In Telerik, each item in the popup has its own check
        /// box.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (SelectedItem is RadCheckedListDataItem item)
            {
                item.Checked = !item.Checked;
                if (IsHandleCreated) BeginInvoke((Action)MostraSelezionati);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }

    public class RadPictureBox : PictureBox
    {
        private RadSvgImage _svgImage;

        public RadPictureBox()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            RootElement.Children.Add(PictureBoxElement);
            PictureBoxElement.Modificato += (s, e) => Invalidate();
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadElement PictureBoxElement { get; } = new RadElement();

        public RadSvgImage SvgImage
        {
            get { return _svgImage; }
            set { _svgImage = value; Image = value?.Image; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (PictureBoxElement.Visibility == ElementVisibility.Visible) base.OnPaint(pe);
        }
    }

    /// <summary>
    /// Progress bar drawn by itself so that it can show its Text over the bar.
    /// </summary>
    public class RadProgressBar : Control, ISupportInitialize
    {
        private int _value1;
        private int _maximum = 100;

        public RadProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public int Minimum { get; set; }
        public int Step { get; set; } = 10;
        public int Maximum { get { return _maximum; } set { _maximum = value; Invalidate(); } }
        public int Value1 { get { return _value1; } set { _value1 = Math.Max(Minimum, Math.Min(value, Maximum)); Invalidate(); } }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var area = ClientRectangle;
            int intervallo = Maximum - Minimum;
            int larghezza = intervallo <= 0 ? 0 : (int)((long)area.Width * (Value1 - Minimum) / intervallo);
            e.Graphics.FillRectangle(SystemBrushes.Highlight, area.X, area.Y, larghezza, area.Height);
            ControlPaint.DrawBorder(e.Graphics, area, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, area, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }

    public class RadOpenFolderDialog : Component
    {
        public string FileName { get; set; }
        /// <summary>
        /// RestoreDirectory and ShowNetworkLocations are stored but ignored in this stub.
        /// ShowDialog opens the Windows Forms folder browser instead of Telerik's own
        /// explorer-style dialog.
        /// </summary>
        public bool RestoreDirectory { get; set; }
        public bool ShowNetworkLocations { get; set; }

        public DialogResult ShowDialog()
        {
            using (var dialogo = new FolderBrowserDialog { SelectedPath = FileName ?? "" })
            {
                var risultato = dialogo.ShowDialog();
                if (risultato == DialogResult.OK) FileName = dialogo.SelectedPath;
                return risultato;
            }
        }
    }

    /// <summary>
    /// Rich text box whose Document hands selection and formatting on to the box itself.
    /// </summary>
    public class RadRichTextEditor : RichTextBox, ISupportInitialize
    {
        public RadRichTextEditor()
        {
            Document = new RadDocument(this);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// The document is created once and cannot be replaced in this stub, while Telerik's
        /// RadRichTextEditor lets a new RadDocument be assigned to Document.
        /// </summary>
        public RadDocument Document { get; }
        public bool IsReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ToolStripStatusElement
    {
    }
}
