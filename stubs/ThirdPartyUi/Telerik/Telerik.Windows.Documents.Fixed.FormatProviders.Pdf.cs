// Stand-in for Telerik Document Processing (namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf):
// reads a PDF into a RadFixedDocument and writes it back with the form field values set on it, through
// the PDFsharp package.
using System.IO;
using PdfSharp.Pdf.IO;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    public class PdfFormatProvider
    {
        public RadFixedDocument Import(byte[] input)
        {
            return new RadFixedDocument(PdfReader.Open(new MemoryStream(input), PdfDocumentOpenMode.Modify));
        }

        public byte[] Export(RadFixedDocument document)
        {
            document.AcroForm.Scrivi();
            using (var uscita = new MemoryStream())
            {
                document.Pdf.Save(uscita, false);
                return uscita.ToArray();
            }
        }
    }
}
