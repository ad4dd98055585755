using iTextSharp.text.pdf;
using PdfReader = iTextSharp.text.pdf.PdfReader;
using PdfStamper = iTextSharp.text.pdf.PdfStamper;

namespace Finanzplaner.Allgemein
{
}
