// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    public partial class AcroForm
    {
        public List<FormField> FormFields { get; } = new List<FormField>();
    }

    public partial class CheckBoxField : FormField
    {
        public bool IsChecked { get; set; }
    }

    public partial class ChoiceOption
    {
        public ChoiceOption(string value) { }
    }

    public partial class FormField
    {
        public string Name { get; set; }
        public FormFieldType FieldType { get; set; }
    }

    public enum FormFieldType
    {
        CheckBox,
    RadioButton,
    TextBox,
    ListBox
    }

    public partial class ListBoxField : FormField
    {
        public List<ChoiceOption> Options { get; } = new List<ChoiceOption>();
        public ChoiceOption[] Value { get; set; }
    }

    public partial class RadioButtonField : FormField
    {
        public List<RadioOption> Options { get; } = new List<RadioOption>();
        public RadioOption Value { get; set; }
    }

    public partial class RadioOption
    {
        public string Value { get; set; }
    }

    public partial class TextBoxField : FormField
    {
        public string Value { get; set; }
    }
}
