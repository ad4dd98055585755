using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Page pieces of the consultation record (Erfassungsbogen) that RenderConsultationPdf calls
    /// under its own names.
    /// </summary>
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Draws the record's title block at the top of the page; the content starts at 3.8
        /// under it.
        /// </summary>
        private void CreateHeader()
        {
            new RenderContext { Parent = this }.DrawTitleBlock();
            currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
        }

        /// <summary>
        /// A framed section with an orange title row and four empty rows to write in, like the
        /// orange header rows of the record's tables.
        /// </summary>
        private void _AddParagraph(string title)
        {
            new RenderContext { Parent = this, BackgroundColor = XColors.Orange }.BeginSection(title);
        }
    }
}
