// Stand-in for Telerik UI for WinForms (namespace Telerik.WinForms.Documents.Selection): the selection
// of a RadRichTextEditor's document, that of the underlying rich text box.
using System.Windows.Forms;

namespace Telerik.WinForms.Documents.Selection
{
    public class DocumentSelection
    {
        private readonly RichTextBox _testo;

        internal DocumentSelection(RichTextBox pTesto)
        {
            _testo = pTesto;
        }

        public void SelectAll() => _testo.SelectAll();

        public void Clear() => _testo.Select(_testo.SelectionStart, 0);
    }
}
