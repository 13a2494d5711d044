// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Drawing;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.WinForms.Documents.Model;
using Telerik.WinForms.Documents.Selection;

namespace Telerik.WinForms.Documents.Model
{
    public partial class RadDocument
    {
        public DocumentSelection Selection { get; set; }
    }

    public partial class RadDocumentEditor
    {
        public RadDocumentEditor(RadDocument document) { }
        public void ChangeFontFamily(Telerik.WinControls.RichTextEditor.UI.FontFamily fontFamily) => throw new NotImplementedException();
        public void ChangeFontSize(double fontSize) => throw new NotImplementedException();
        public void ChangeParagraphLineSpacing(double lineSpacing) => throw new NotImplementedException();
        public void ChangeParagraphSpacingAfter(double spacingAfter) => throw new NotImplementedException();
    }
}
