// Stand-in for Telerik Document Processing (namespace Telerik.Windows.Documents.Fixed.Model): a PDF
// document, held by the PDFsharp package, with its interactive form.
using PdfSharp.Pdf;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedDocument
    {
        internal RadFixedDocument(PdfDocument pPdf)
        {
            Pdf = pPdf;
            AcroForm = new AcroForm(pPdf);
        }

        internal PdfDocument Pdf { get; }
        public AcroForm AcroForm { get; }
    }
}
