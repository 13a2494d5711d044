// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Export
{
    public partial class GridViewSpreadExport
    {
        public GridViewSpreadExport(RadGridView radGridView) { }
        public void RunExport(string fileName, ISpreadExportRenderer renderer) => throw new NotImplementedException();
    }

    public interface ISpreadExportRenderer
    {
    }

    public partial class SpreadExportRenderer : ISpreadExportRenderer
    {
    }
}
