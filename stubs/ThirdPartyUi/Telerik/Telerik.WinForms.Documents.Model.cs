// Stand-in for Telerik UI for WinForms (namespace Telerik.WinForms.Documents.Model): the document of a
// RadRichTextEditor and its editor, which format the selected text of the underlying rich text box.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinForms.Documents.Selection;

namespace Telerik.WinForms.Documents.Model
{
    public class RadDocument
    {
        internal RadDocument(RichTextBox pTesto)
        {
            Testo = pTesto;
            Selection = new DocumentSelection(pTesto);
        }

        internal RichTextBox Testo { get; }
        public DocumentSelection Selection { get; }
    }

    public class RadDocumentEditor
    {
        private readonly RadDocument _documento;

        public RadDocumentEditor(RadDocument document)
        {
            _documento = document;
        }

        public double ParagraphLineSpacing { get; private set; } = 1;
        public double ParagraphSpacingAfter { get; private set; }

        public void ChangeFontFamily(Telerik.WinControls.RichTextEditor.UI.FontFamily fontFamily)
        {
            var attuale = _documento.Testo.SelectionFont ?? _documento.Testo.Font;
            _documento.Testo.SelectionFont = new Font(fontFamily.Source, attuale.Size, attuale.Style);
        }

        public void ChangeFontSize(double fontSize)
        {
            var attuale = _documento.Testo.SelectionFont ?? _documento.Testo.Font;
            _documento.Testo.SelectionFont = new Font(attuale.FontFamily, (float)fontSize, attuale.Style);
        }

        // The rich text box has no paragraph spacing: the values are kept only.
        public void ChangeParagraphLineSpacing(double lineSpacing) => ParagraphLineSpacing = lineSpacing;
        public void ChangeParagraphSpacingAfter(double spacingAfter) => ParagraphSpacingAfter = spacingAfter;
    }
}
