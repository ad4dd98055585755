using DrawingWrapper;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    internal sealed partial class SvReportBuilder
    {
        /// <summary>
        /// The section "SV-Rechengrößen": the four comparison tables of the two chosen years one
        /// below the other, each continuing on a new page when it does not fit. The last one
        /// carries the disclaimer.
        /// </summary>
        private void print_Rechengroessen()
        {
            OutlineContainer outline = _pdfProducer.add_outline("SV-Rechengrößen");
            curr_y = print_Rechengroessen_Tabelle("Beitragssätze", _svr.Ergebnisse.ListeBeitrassaetze, outline) + PdfConstants.distance_between_tables;
            curr_y = print_Rechengroessen_Tabelle("Beitragsbemessungsgrenzen", _svr.Ergebnisse.ListeBBGs, outline) + PdfConstants.distance_between_tables;
            curr_y = print_Rechengroessen_Tabelle("Betriebliche Altersversorgung", _svr.Ergebnisse.ListebAV, outline) + PdfConstants.distance_between_tables;
            curr_y = print_Rechengroessen_Tabelle("Weitere Rechengrößen", _svr.Ergebnisse.ListeVersicherungspflichtgrenze, outline, true) + PdfConstants.distance_between_tables;
        }
    }
}
