using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// The personal data table at the start of a report: five columns, the block label in column
    /// 1, the client's lines in column 3 and, for two persons, the partner's in column 5 (columns 2
    /// and 4 hold the dash before each line). The rows come from StammdatenPrinterHelpNeu; the
    /// report adds its own rows to tabelle afterwards and draws it.
    /// </summary>
    internal sealed class PersonendatenPrinterHelper
    {
        private const double LabelBreite = 3.6;
        private const double StrichBreite = 0.3;

        private readonly Einstellungen einstellungen;
        private readonly Fall fall;
        private readonly cPDFWrapper_NEU_Derived pdf;
        private readonly double y_position;
        private StammdatenPrinterHelpNeu stammdaten;

        internal TableNeu_NEU tabelle;

        internal PersonendatenPrinterHelper(Einstellungen einstellungen, Fall fall, cPDFWrapper_NEU_Derived pdf, double y_position)
        {
            this.einstellungen = einstellungen;
            this.fall = fall;
            this.pdf = pdf;
            this.y_position = y_position;
        }

        /// <summary>
        /// Creates the table; when it is drawn (drucken), its headline goes into the given outline
        /// at the current page.
        /// </summary>
        internal void InitTable(string titel, bool drucken, OutlineContainer outline)
        {
            ErstelleTabelle(titel);
            if (drucken && outline != null)
                outline.Add(tabelle.headline, pdf.CurrPageNumber);
        }

        /// <summary>Creates the table; with addOutline its headline becomes an outline entry of the document.</summary>
        internal void InitTable(string titel, bool addOutline)
        {
            ErstelleTabelle(titel);
            if (addOutline)
                pdf.add_outline(tabelle.headline);
        }

        private void ErstelleTabelle(string titel)
        {
            double personBreite = (PdfConstants.table_width - LabelBreite - 2 * StrichBreite) / 2;
            tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                new List<double> { LabelBreite, StrichBreite, personBreite, StrichBreite, personBreite },
                new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, titel);
            stammdaten = new StammdatenPrinterHelpNeu(fall, tabelle);
        }

        private bool ZweiPersonen => FamilienstandConverter.is2Personen(fall.Familienstand);

        /// <summary>
        /// Names of the household's responsible persons as column heads, then the block
        /// "Analysedaten" with birth dates (and age) and the family status.
        /// </summary>
        internal void PrintAnalyseAngabenUndHaushaltsverantwortliche()
        {
            tabelle.add_row();
            tabelle.get_cell(2).Width(StrichBreite + SpaltenBreite(3)).text = fall.Kunde.Ergebnisse.VollerNameMitRolle;
            if (ZweiPersonen)
                tabelle.get_cell(4).Width(StrichBreite + SpaltenBreite(5)).text = fall.Partner.Ergebnisse.VollerNameMitRolle;
            tabelle.row.Font(PdfConstants.bold_font);
            tabelle.add_row();
            tabelle.get_cell(1).Font(PdfConstants.bold_font).text = "Analysedaten";
            stammdaten.PrintGeburtsdatum(false);
            stammdaten.PrintFamilienStand();
            tabelle.row.borders(8);
        }

        private double SpaltenBreite(int spalte)
        {
            return spalte == 1 ? LabelBreite : spalte % 2 == 0 ? StrichBreite : (PdfConstants.table_width - LabelBreite - 2 * StrichBreite) / 2;
        }

        /// <summary>Starts the block "Beruf und Finanzen" with the occupation.</summary>
        internal void PrintAngabenBerufFinanzenHeadline()
        {
            tabelle.add_row();
            tabelle.get_cell(1).Font(PdfConstants.bold_font).text = "Beruf und Finanzen";
            stammdaten.PrintBerufAusgeuebterBeruf(false);
        }

        internal void PrintAngabenBerufFinanzenBundeslandArbeitsstaette()
        {
            stammdaten.PrintBundeslandArbeitsstaette();
        }

        internal void PrintAngabenBerufFinanzenKrankenversicherung()
        {
            stammdaten.PrintKrankenversicherungHeute();
        }

        /// <summary>Monthly gross salary; freelancers and self-employed show their yearly income instead.</summary>
        internal void PrintAngabenBerufFinanzenMonatlichesBrutto()
        {
            tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            tabelle.get_cell(3).text = MonatlichesBrutto(fall.Kunde);
            if (ZweiPersonen)
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = MonatlichesBrutto(fall.Partner);
            }
        }

        private static string MonatlichesBrutto(Erwachsener p)
        {
            if (BerufsgruppeConverter.isFreiberuflerSelbstaendiger(p.Berufsgruppe))
                return "jährliche Bruttoeinkünfte: " + p.Gehaltsangaben.Einkuenfte.toEuroString(eStringFormatZero.value, false);
            return "monatliches Bruttogehalt: " + p.Gehaltsangaben.Bruttogehalt.toEuroString(eStringFormatZero.value, false);
        }

        internal void PrintAngabenBerufFinanzenNettoeinkommenOhneSonderzahlungen()
        {
            stammdaten.PrintMonalichesNettoOhneSonderzahlungen();
        }

        /// <summary>The block "Rentenangaben": pension start and the end of the calculation.</summary>
        internal void PrintRentenangaben()
        {
            tabelle.add_row();
            tabelle.get_cell(1).Font(PdfConstants.bold_font).text = "Rentenangaben";
            stammdaten.PrintRentenbeginn(false);
            stammdaten.PrintBerechnungBis();
        }
    }
}
