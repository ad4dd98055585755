using Finanzplaner.PDFGenerator;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Deckblatt einer Mappe (Unterlagen für Berater oder Arbeitgeber) auf der aktuellen Seite:
        /// der Titel und darunter die berechnete Person, in der Mitte der Seite. Der zweite Text
        /// wird Lesezeichen im aktuellen Abschnitt (Deckblätter je Firma).
        /// </summary>
        private void DrawCoverPage(string title, string outlineTitle)
        {
            currentOutline.Add(outlineTitle, pdfWrapper.CurrPageNumber);
            currentY = PdfConstants.page_height / 2 - 2;
            DrawDocumentTitle(title, person.Ergebnisse.VollerNameMitAnrede);
        }
    }
}
