// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public partial class RadFixedDocument
    {
        public AcroForm AcroForm { get; set; }
    }
}
