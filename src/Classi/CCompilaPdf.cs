/*
 * Fills the AcroForm fields of a PDF template with values looked up by field name, writes the
 * result to a new file and opens it in the shell's default viewer. ModifyFormFieldValues picks a
 * helper based on each field's type, and each helper sets that field's value. The outcome is
 * returned as a CEsitoOperazione. It starts as Avviato, becomes OK only after the viewer has been
 * launched, and otherwise is set from the caught exception.
 */
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace TestScrapingLauncher.Classi
{
    public class CCompilaPdf
    {
        public async Task<CEsitoOperazione> CompilaPdf(string pModelloPdf, string pOutputPdf, Dictionary<string, string> pDati)
        {
            CEsitoOperazione esito = new CEsitoOperazione("Compila pdf", EsitoOperazioneEnum.Avviato, TipoErroreEnum.Nessuno);
            try
            {

                // Awaiting an already completed task continues straight away, so all the work
                // below runs on the caller's thread before the returned task completes.
                await Task.CompletedTask;
                PdfFormatProvider provider = new PdfFormatProvider();
                RadFixedDocument document = provider.Import(System.IO.File.ReadAllBytes(pModelloPdf));
                ModifyFormFieldValues(document, pDati);

                // If the old output is open in another program, Delete throws, and the catch below
                // reports it as a failure.
                if (System.IO.File.Exists(pOutputPdf))
                {
                    System.IO.File.Delete(pOutputPdf);
                }
                System.IO.File.WriteAllBytes(pOutputPdf, provider.Export(document));
                // UseShellExecute true hands the file to its associated application. This call
                // comes before OK is set, so if the viewer fails to launch, the result is a
                // failure even though the file was written.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo() { FileName = pOutputPdf, UseShellExecute = true });
                // Open the PDF with the default viewer
                esito.esito = EsitoOperazioneEnum.OK;
            }
            catch (Exception ex)
            {
                // Any exception from reading, importing, exporting or launching ends up here and
                // is recorded in the result instead of being thrown.
                esito.AssegnaEsitoDaEccezione(ex);
            }
            return esito;
        }

        private static void ModifyFormFieldValues(RadFixedDocument document, Dictionary<string, string> pDati)
        {
            // Assumes the template has an AcroForm; fields not named in pDati, and field types
            // not listed here, are left unchanged.
            foreach (var field in document.AcroForm.FormFields)
            {
                // Names are looked up with pDati's own key comparer, which is case-sensitive for a
                // default dictionary.
                if (!pDati.TryGetValue(field.Name, out string valore)) continue;
                switch (field.FieldType)
                {
                    case FormFieldType.TextBox:
                        var textBoxField = (TextBoxField)field;
                        ModifyTextBox(textBoxField, valore);
                        break;

                    case FormFieldType.ListBox:
                        var listField = (ListBoxField)field;
                        // Keeps the field's options and selects the one with the given value. A
                        // value with no option leaves no selection.
                        var opzioni = listField.Options.Select(o => o.Value).ToList();
                        // For options A, B, C and value "B", IndexOf gives 1, so B is selected.
                        ModifyListBox(listField, opzioni, opzioni.IndexOf(valore));
                        break;

                    case FormFieldType.RadioButton:
                        var radioField = (RadioButtonField)field;
                        ModifyRadioButtons(radioField, valore);
                        break;
                    case FormFieldType.CheckBox:
                        var checkBoxField = (CheckBoxField)field;
                        // Checked unless the value says no ("", "0", "false", "no", "off").
                        bool spuntata = !new[] { "", "0", "false", "no", "off" }.Contains((valore ?? "").Trim().ToLowerInvariant());
                        // When checked, the field's own name is passed, so the Contains test in
                        // ModifyCheckBox is true. For example, " Yes " trims and lowercases to
                        // "yes", which is not in the list, so the box is checked.
                        ModifyCheckBox(checkBoxField, spuntata ? new[] { checkBoxField.Name } : new string[0]);
                        break;
                }
            }
        }

        private static void ModifyTextBox(TextBoxField textBoxField, string newTextValue)
        {
            textBoxField.Value = newTextValue;
        }

        private static void ModifyListBox(ListBoxField listField, IEnumerable<string> options, int selectedIndex)
        {
            // The options are rebuilt as new ChoiceOption objects, and Value is set to the new
            // instance at selectedIndex. For an index of -1 or one past the end, Value is not
            // assigned.
            listField.Options.Clear();

            var index = 0;
            foreach (var option in options)
            {
                var choiceOption = new ChoiceOption(option);
                listField.Options.Add(choiceOption);
                if (index == selectedIndex)
                {
                    listField.Value = new[] { choiceOption };
                }

                index++;
            }
        }

        private static void ModifyRadioButtons(RadioButtonField radioField, string selectedOption)
        {
            // The comparison is exact and ordinal. If several options share the value, the last
            // one wins; if none match, Value is left unchanged.
            foreach (var option in radioField.Options)
            {
                if (option.Value == selectedOption)
                {
                    radioField.Value = option;
                }
            }
        }

        private static void ModifyCheckBox(CheckBoxField checkBoxField, string[] selectedCheckBoxes)
        {
            checkBoxField.IsChecked = selectedCheckBoxes.Contains(checkBoxField.Name);
        }

    }
}
