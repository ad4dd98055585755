/*
 * Builds one portrait PDF page with a table showing which kinds of income are subject to
 * contributions for pensioners' statutory health and care insurance, followed by a table of
 * explanatory notes. The constructor prepares the PDF wrapper once. RenderKvdrPage then adds a
 * page, draws both tables through DrawTable1, and adds header and footer before returning the
 * drawing wrapper. The field y is shared between them: DrawTable1 places the first table at y and
 * moves it down so the notes table starts below.
 */
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Hilfsklassen;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using System.Collections.Generic;
using System.Linq;

using PdfSharp;
using PdfSharp.Drawing;

namespace Reports
{
    internal sealed class KvdrReportPage
    {
        private cPDFWrapper_NEU_Derived wrapper;
        /// <summary>
        /// Vertical drawing position on the current page; it is set to the top border on each
        /// render and advanced by DrawTable1 after the first table.
        /// </summary>
        private double y;
        private Einstellungen print_options;
        private Fall fall;
        /// <summary>
        /// The case is taken from daten, and PreparePDF runs here, so each instance prepares its
        /// document before any page is rendered.
        /// </summary>
        internal KvdrReportPage(Daten daten, Einstellungen print_options)
        {
            fall = daten.Fall;
            this.print_options = print_options;
            wrapper = new cPDFWrapper_NEU_Derived(this.print_options.Optionen, PrintHelpers.getResourcesAssembly());
            wrapper.PreparePDF("Beispielberatung AG", "???");
        }


        internal DrawingWrapper.DWrapper RenderKvdrPage(kvdr_print_object liste)
        {
            y = PdfConstants.distance_border_top;
            wrapper.AddPage(PageOrientation.Portrait);
            // y is reset after the page is added, so the tables start at the top border of the new
            // page whatever an earlier render left in y.
            y = PdfConstants.distance_border_top;

            DrawTable1();

            // The header and footer are built after the tables. Whether the "Deckblatt" option is
            // set in liste decides the cover flag, and "Übersicht" is passed as the title.
            DrawingWrapper.HeaderFooterCoverInfo footer_design = new DrawingWrapper.HeaderFooterCoverInfo(liste.is_option_set("Deckblatt"), "Übersicht");
            wrapper.CreateHeaderFooterCoverpage(print_options, fall, footer_design, Assignment.keine, false);
            return wrapper.getDrawingWrapper();
        }

        private void DrawTable1()
        {
            // The first column takes a third of the table width and the other four share the rest
            // equally, a sixth each; a table width of 18 gives 6, 3, 3, 3, 3.
            double cell0_wdth = (PdfConstants.table_width / 3);
            double cell123_wdth = cell0_wdth / 2;
            TableNeu_NEU tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(print_options.Optionen),
                new List<double>() { cell0_wdth, cell123_wdth, cell123_wdth, cell123_wdth, cell123_wdth },
                new XPoint(PdfConstants.distance_border_left, y),
                wrapper,
                PdfConstants.table_width,
                "Beitragspflicht zur KVdR",
                true, false);
            
            tab.add_row();
            // This cell is widened to the full table width, so the title row spans all five
            // columns.
            tab.get_cell(1).Width(PdfConstants.table_width).Text("Welche Einnahmen unterliegen der Beitragspflicht zur gesetzlichen\r\nKrankenversicherung der Rentner (KVdR-/PVdR)").Font(PdfConstants.medium_bold_font);

            tab.add_row();
            tab.get_cell(1).Text("Einnahmen");
            // Cells 2 and 4 get a third of the width each, the width of two rate columns, so each
            // group heading sits above its "halber" and "voller" columns in the next row.
            tab.get_cell(2).Text("Pflichtversicherte (KVdR)").Width(cell0_wdth);
            tab.get_cell(4).Text("freiw. Versicherte (KVdR)").Width(cell0_wdth);
            IEnumerable<Cell> header1 = tab.row.Font(PdfConstants.bold_font);

            tab.add_row();
            tab.get_cell(1).text = "Beitragssatz";
            tab.get_cell(2).text = "halber";
            tab.get_cell(3).text = "voller";
            tab.get_cell(4).text = "halber";
            tab.get_cell(5).text = "voller";
            IEnumerable<Cell> header2 = tab.row.Font(PdfConstants.bold_font);

            tab.add_row();
            // In each data row, an X in column 2 or 3 marks the half or full rate for compulsory
            // members, and an X in column 4 or 5 marks it for voluntary members.
            tab.get_cell(1).text = "Renten aus der GRV";
            tab.get_cell(2).text = "X";
            tab.get_cell(4).text = "X (*)";
            tab.get_cell(5).text = "X";


            tab.add_row();
            tab.get_cell(1).text = "Renten aus der bAV";
            tab.get_cell(3).text = "X";
            tab.get_cell(5).text = "X";


            tab.add_row();
            tab.get_cell(1).text = "Einkünfte aus nichtselbständiger Arbeit";
            tab.get_cell(2).text = "AN-Anteil";
            tab.get_cell(4).text = "AN-Anteil";


            tab.add_row();
            tab.get_cell(1).text = "Renten aus dem AVmG\r\n" +
                                    "Renten aus der BasisV\r\n" +
                                    "private Rente Schicht 3\r\n" +
                                    "Miet- o. Kapitaleinkünfte, Unfall- renten, sonstige dem Lebens- unterhalt dienenden Einnahmen";
            tab.get_cell(5).text = "X\r\n(ermäßigter Beitragssatz))";

            // The order matters because later calls override earlier ones. All cells are centred,
            // then column 1 is set to left, then rows 1 to 3 are centred again so the header
            // labels stay centred.
            IEnumerable<Cell> all = tab.all.VAlign(VAlignment.Center).HAlign(HAlignment.Center);
            tab.get_column(1).HAlign(HAlignment.Left);
            IEnumerable<Cell> header = tab.get_row(1).HAlign(HAlignment.Center);
            tab.get_row(2).HAlign(HAlignment.Center);
            tab.get_row(3).HAlign(HAlignment.Center);
            // Every cell gets border style 5, rows 1 and 2 are cleared to 0, and then four single
            // cells get style 5 back.
            tab.all.borders(5);
            tab.get_row(1).borders(0);
            IEnumerable<Cell> right = tab.get_row(2).borders(0);
            tab.get_cell(1, 1).borders(5);
            tab.get_cell(1, 2).borders(5);
            tab.get_cell(2, 2).borders(5);
            tab.get_cell(4, 2).borders(5);
            tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(print_options.Optionen), true);
            // Moves y below the drawn table plus the standard gap between tables, so the notes
            // table does not overlap it.
            y += tab.GetHeight(-1) + PdfConstants.distance_between_tables;

            KVdRHinweis hw = new KVdRHinweis();
            // The narrow first column holds the markers ("1.", "-") and the wide one holds the
            // text; 0.5 + 16.6 = 17.1, the width given to cells that span the whole row.
            tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(print_options.Optionen),
                               new List<double>() { .5, 16.6 },
                               new XPoint(PdfConstants.distance_border_left, y-1),
                               wrapper,
                               PdfConstants.table_width,
                               "",
                               false, false);

            tab.add_row();
            tab.get_cell(1).Width(17.1).text = hw.Hinweis;

            // Rows left without text act as vertical spacers between the note blocks.
            tab.add_row();
            tab.add_row();
            tab.get_cell(1).text = "1.";
            tab.get_cell(2).text = hw.HinweisA1;
            
            tab.add_row();
            tab.get_cell(1).text = "2.";
            tab.get_cell(2).text = hw.HinweisA2;

            tab.add_row();
            tab.get_cell(1).text = "3.";
            tab.get_cell(2).text = hw.HinweisA3;
            // Top alignment applies only to the current row, the third numbered note.
            tab.row.VAlign(VAlignment.Top);

            tab.add_row();
            tab.add_row();
            tab.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = hw.HinweisVorversicherungszeit;
            tab.add_row();
            tab.add_row();
            tab.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = hw.HinweisZuschussUB;

            tab.add_row();
            tab.get_cell(1).Width(17.1).text = hw.HinweisZuschuss1;

            tab.add_row();
            tab.get_cell(1).text = "-";
            tab.get_cell(2).text = hw.HinweisZuschuss1a;

            tab.add_row();
            tab.get_cell(1).text = "-";
            tab.get_cell(2).text = hw.HinweisZuschuss1b;

            tab.add_row();
            tab.get_cell(1).Width(17.1).text = hw.HinweisZuschuss2;
            tab.add_row();
            tab.get_cell(1).Width(17.1).text = hw.HinweisZuschussHoehe;

            tab.add_row();
            tab.add_row();
            tab.get_cell(1).Width(17.1).text = hw.Hinweis2A;

            // y is not advanced after this table.
            tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(print_options.Optionen), true);
        }
    }
}
