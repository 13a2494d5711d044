// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.WinForms.Documents.Selection;

namespace Telerik.WinForms.Documents.Selection
{
    public partial class DocumentSelection
    {
        public void SelectAll() => throw new NotImplementedException();
        public void Clear() => throw new NotImplementedException();
    }
}
