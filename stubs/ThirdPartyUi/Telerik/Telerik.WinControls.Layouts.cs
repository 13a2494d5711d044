// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.Layouts): the image-and-text part
// of a button's element tree.
using System.Drawing;

namespace Telerik.WinControls.Layouts
{
    public class ImageAndTextLayoutPanel : RadElement
    {
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
    }
}
