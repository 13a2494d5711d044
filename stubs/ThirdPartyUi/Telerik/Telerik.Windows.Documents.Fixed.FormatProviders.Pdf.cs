// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    public partial class PdfFormatProvider
    {
        public RadFixedDocument Import(byte[] input) => throw new NotImplementedException();
        public byte[] Export(RadFixedDocument document) => throw new NotImplementedException();
    }
}
