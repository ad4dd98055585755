/*
 * Builds a one-cell table that holds a headline in the configured headline font and the print
 * settings' heading background and text colours, and returns the table's height. With draw set to
 * false nothing is painted, so the same call can measure how much vertical space a headline needs
 * at position y.
 */
using System.Collections.Generic;
using PdfSharp;
using PdfSharp.Drawing;

using Finanzplaner.PdfSharp;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;

using Extensions = Finanzplaner.PdfSharp.Extensions;
using Finanzplaner;


namespace Reports
{
    using Finanzplaner.PdfSharp;

    internal sealed class HeadlineRenderer
    {
        private Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdfWrapper;
        private Finanzplaner.Data.Einstellungen settings;
        public HeadlineRenderer(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdfWrapper, Finanzplaner.Data.Einstellungen settings)
        {
            this.pdfWrapper = pdfWrapper;
            this.settings = settings;
        }
        internal double DrawHeadline(string text, double y, bool draw = true)
        {
            // The single column is 17.3 wide, and the origin sits 0.2 left of the page margin and
            // 0.3 above y, so the coloured band reaches slightly past the text on both sides.
            Finanzplaner.PdfSharp.TableNeu_NEU table = new Finanzplaner.PdfSharp.TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double>()
            {
                17.3
            }, new XPoint(PdfConstants.distance_border_left - 0.2, y - 0.3), this.pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            table.add_row();
            table.get_cell(1).text = text;
            table.get_cell(1).font = PdfConstants.headline_font;
            Cell cell = table.get_cell(1).BgColor(Finanzplaner.XColorConverter.ConvertColor(this.settings.Optionen.DruckUeberschriftHintergrund));
            cell.FgColor(Finanzplaner.XColorConverter.ConvertColor(this.settings.Optionen.DruckUeberschriftFarbe));
            table._draw_border = false;
            if (draw)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen));
            }
            // The height comes from the laid-out table, so it is the same whether or not draw was
            // true.
            return table.GetHeight();
        }
    }


}
