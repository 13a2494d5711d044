// Stand-in for Telerik Document Processing (namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms):
// the AcroForm fields of a PDF (text boxes, check boxes, radio button groups, list boxes), read from and
// written back to the PDFsharp document. The field dictionaries are read directly (PDFsharp's typed
// fields need fonts that Mono has no resolver for). Values set here reach the file when the document
// is exported; the form is then marked so that viewers redraw the fields.
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Pdf;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    /// <summary>
    /// Only four kinds are defined here, while Telerik's FormFieldType also names push buttons,
    /// combo boxes and signature fields, among others.
    /// </summary>
    public enum FormFieldType
    {
        TextBox,
        CheckBox,
        RadioButton,
        ListBox
    }

    public class AcroForm
    {
        private readonly PdfDocument _pdf;

        internal AcroForm(PdfDocument pPdf)
        {
            _pdf = pPdf;
            Leggi(pPdf.AcroForm?.Elements.GetArray("/Fields"), "", null, 0);
        }

        public List<FormField> FormFields { get; } = new List<FormField>();

        /// <summary>
        /// Only text boxes, check boxes, radio groups and list boxes are collected. Push buttons
        /// (/Btn with bit 17 and not bit 16), combo boxes (/Ch with bit 18) and signature fields
        /// (/Sig) fall through every branch, so they never appear in FormFields. Telerik's form
        /// lists them as fields of their own types.
        /// </summary>
        private void Leggi(PdfArray pCampi, string pPrefisso, string pTipo, int pFlag)
        {
            for (int i = 0; pCampi != null && i < pCampi.Elements.Count; i++)
            {
                var campo = pCampi.Elements.GetDictionary(i);
                if (campo == null || !campo.Elements.ContainsKey("/T")) continue;
                string nome = pPrefisso + campo.Elements.GetString("/T");
                string tipo = campo.Elements.ContainsKey("/FT") ? campo.Elements.GetName("/FT") : pTipo;
                int flag = campo.Elements.ContainsKey("/Ff") ? campo.Elements.GetInteger("/Ff") : pFlag;
                var figli = campo.Elements.GetArray("/Kids");
                bool contieneCampi = figli != null && Enumerable.Range(0, figli.Elements.Count).Any(k => figli.Elements.GetDictionary(k)?.Elements.ContainsKey("/T") == true);
                // Field flags: bit 16 radio, bit 17 push button, bit 18 combo box.
                if (contieneCampi) Leggi(figli, nome + ".", tipo, flag);
                else if (tipo == "/Tx") FormFields.Add(new TextBoxField(campo, nome));
                else if (tipo == "/Btn" && (flag & (1 << 15)) != 0) FormFields.Add(new RadioButtonField(campo, nome));
                else if (tipo == "/Btn" && (flag & (1 << 16)) == 0) FormFields.Add(new CheckBoxField(campo, nome));
                else if (tipo == "/Ch" && (flag & (1 << 17)) == 0) FormFields.Add(new ListBoxField(campo, nome));
            }
        }

        internal void Scrivi()
        {
            if (_pdf.AcroForm == null) return;
            FormFields.ForEach(f => f.Scrivi());
            _pdf.AcroForm.Elements.SetBoolean("/NeedAppearances", true);
        }
    }

    public abstract class FormField
    {
        internal FormField(PdfDictionary pCampo, string pNome)
        {
            Campo = pCampo;
            Name = pNome;
        }

        internal PdfDictionary Campo { get; }
        public string Name { get; }
        public abstract FormFieldType FieldType { get; }

        internal abstract void Scrivi();

        /// <summary>
        /// The field's widgets: its kids, or the field itself when it has none.
        /// </summary>
        internal IEnumerable<PdfDictionary> Widgets()
        {
            var figli = Campo.Elements.GetArray("/Kids");
            if (figli == null) return new[] { Campo };
            return Enumerable.Range(0, figli.Elements.Count).Select(i => figli.Elements.GetDictionary(i)).Where(d => d != null);
        }

        /// <summary>
        /// Names of a widget's "on" appearances (all but /Off), without the slash.
        /// </summary>
        internal static IEnumerable<string> Aspetti(PdfDictionary pWidget)
        {
            var normale = pWidget.Elements.GetDictionary("/AP")?.Elements.GetDictionary("/N");
            return normale == null ? Enumerable.Empty<string>() : normale.Elements.Keys.Where(k => k != "/Off").Select(k => k.TrimStart('/'));
        }

        internal void ImpostaStato(string pAcceso)
        {
            Campo.Elements.SetName("/V", "/" + (pAcceso ?? "Off"));
            foreach (var widget in Widgets())
            {
                widget.Elements.SetName("/AS", pAcceso != null && Aspetti(widget).Contains(pAcceso) ? "/" + pAcceso : "/Off");
            }
        }
    }

    public class TextBoxField : FormField
    {
        internal TextBoxField(PdfDictionary pCampo, string pNome) : base(pCampo, pNome)
        {
            Value = pCampo.Elements.GetString("/V");
        }

        public override FormFieldType FieldType => FormFieldType.TextBox;
        public string Value { get; set; }

        internal override void Scrivi() => Campo.Elements.SetString("/V", Value ?? "");
    }

    public class CheckBoxField : FormField
    {
        internal CheckBoxField(PdfDictionary pCampo, string pNome) : base(pCampo, pNome)
        {
            string valore = pCampo.Elements.GetName("/V");
            IsChecked = !string.IsNullOrEmpty(valore) && valore != "/Off";
        }

        public override FormFieldType FieldType => FormFieldType.CheckBox;
        public bool IsChecked { get; set; }

        internal override void Scrivi() => ImpostaStato(IsChecked ? Widgets().SelectMany(Aspetti).DefaultIfEmpty("Yes").First() : null);
    }

    public class RadioOption
    {
        internal RadioOption(string pValue)
        {
            Value = pValue;
        }

        public string Value { get; }
    }

    public class RadioButtonField : FormField
    {
        internal RadioButtonField(PdfDictionary pCampo, string pNome) : base(pCampo, pNome)
        {
            Options.AddRange(Widgets().SelectMany(Aspetti).Distinct().Select(v => new RadioOption(v)));
            string valore = pCampo.Elements.GetName("/V").TrimStart('/');
            Value = Options.FirstOrDefault(o => o.Value == valore);
        }

        public override FormFieldType FieldType => FormFieldType.RadioButton;
        public List<RadioOption> Options { get; } = new List<RadioOption>();
        public RadioOption Value { get; set; }

        internal override void Scrivi() => ImpostaStato(Value?.Value);
    }

    public class ChoiceOption
    {
        public ChoiceOption(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    public class ListBoxField : FormField
    {
        internal ListBoxField(PdfDictionary pCampo, string pNome) : base(pCampo, pNome)
        {
            var opzioni = pCampo.Elements.GetArray("/Opt");
            for (int i = 0; opzioni != null && i < opzioni.Elements.Count; i++)
            {
                var opzione = opzioni.Elements[i] is PdfArray coppia ? coppia.Elements.GetString(0) : opzioni.Elements.GetString(i);
                Options.Add(new ChoiceOption(opzione));
            }
            var valore = pCampo.Elements["/V"];
            var scelti = valore is PdfArray elenco ? elenco.Elements.Select(e => (e as PdfString)?.Value) : new[] { (valore as PdfString)?.Value };
            Value = Options.Where(o => scelti.Contains(o.Value)).ToArray();
        }

        public override FormFieldType FieldType => FormFieldType.ListBox;
        public List<ChoiceOption> Options { get; } = new List<ChoiceOption>();
        public ChoiceOption[] Value { get; set; }

        internal override void Scrivi()
        {
            var opzioni = new PdfArray(Campo.Owner);
            Options.ForEach(o => opzioni.Elements.Add(new PdfString(o.Value)));
            Campo.Elements["/Opt"] = opzioni;
            var scelti = (Value ?? new ChoiceOption[0]).Where(Options.Contains).ToList();
            var indici = new PdfArray(Campo.Owner);
            scelti.Select(o => Options.IndexOf(o)).OrderBy(i => i).ToList().ForEach(i => indici.Elements.Add(new PdfInteger(i)));
            Campo.Elements["/I"] = indici;
            if (scelti.Count == 1) Campo.Elements.SetString("/V", scelti[0].Value);
            else
            {
                var valori = new PdfArray(Campo.Owner);
                scelti.ForEach(o => valori.Elements.Add(new PdfString(o.Value)));
                Campo.Elements["/V"] = valori;
            }
        }
    }
}
