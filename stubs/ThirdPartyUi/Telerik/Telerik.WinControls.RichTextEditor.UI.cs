// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.RichTextEditor.UI): the font
// family that RadDocumentEditor applies.
namespace Telerik.WinControls.RichTextEditor.UI
{
    public class FontFamily
    {
        public FontFamily(string familyName)
        {
            Source = familyName;
        }

        public string Source { get; }
    }
}
