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
    /// The adviser's first information to the customer (Erstinformation, § 15 VersVermV): who
    /// advises, with address, contact, status under the GewO and register number from the
    /// adviser profile of the settings. The section of the arbitration boards prints nothing: the
    /// program holds no text for it.
    /// </summary>
    internal sealed class ErstinformationReport
    {
        private readonly cPDFWrapper_NEU_Derived _pdf;
        private readonly Einstellungen _einstellungen;
        private readonly Fall _fall;
        private readonly Vermittler _vermittler;
        private double _y;

        internal ErstinformationReport(Daten daten, Einstellungen einstellungen)
        {
            _fall = daten.Fall;
            _einstellungen = einstellungen;
            _vermittler = einstellungen.Vermittler;
            _vermittler.Update();
            _pdf = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            _pdf.PreparePDF("VelsaVik GmbH", "Erstinformation");
        }

        internal DWrapper CreateDocument(erstinformation_print_object print_object)
        {
            _pdf.AddPage(PdfSharp.PageOrientation.Portrait);
            _y = PdfConstants.distance_border_top;
            if (print_object.is_option_set(erstinformation_print_object._print_text_str))
            {
                _y += DrawAngaben() + PdfConstants.distance_between_tables;
            }
            var headerinfo = new HeaderFooterCoverInfo(print_object.is_option_set(Finanzplaner.PDFGenerator.print_object._print_deckblatt_str), "Erstinformation");
            _pdf.CreateHeaderFooterCoverpage(_einstellungen, _fall, headerinfo, Assignment.keine);
            return _pdf.getDrawingWrapper();
        }

        private TableNeu_NEU NeueTabelle(string titel, List<double> spalten)
        {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), spalten,
                new XPoint(PdfConstants.distance_border_left, _y), _pdf.GetGFXLast(), PdfConstants.table_width, titel, false);
            _pdf.add_outline(titel);
            return table;
        }

        private static void Zeile(TableNeu_NEU table, string beschriftung, string wert)
        {
            if (string.IsNullOrWhiteSpace(wert))
            {
                return;
            }
            table.add_row();
            table.get_cell(1).text = beschriftung;
            table.get_cell(2).text = wert;
        }

        /// <summary>The adviser's details; empty fields leave no row.</summary>
        private double DrawAngaben()
        {
            Vermittler v = _vermittler;
            TableNeu_NEU table = NeueTabelle("Erstinformation", new List<double> { 5.0, 12.1 });
            Zeile(table, "Vermittler", (AnredeConverter.Convert(v.anrede) + " " + v.Ergebnisse.VollerName).Trim());
            Zeile(table, "Firma", v.Firma);
            Zeile(table, "Anschrift", (v.Strasse + ", " + (v.PLZ + " " + v.Ort).Trim()).Trim(',', ' '));
            Zeile(table, "Telefon", v.Telefon);
            Zeile(table, "Mobil", v.mobil);
            Zeile(table, "E-Mail", v.EMail);
            Zeile(table, "Status", VermittlerstatusConverter.Convert(v.vermittlerstatus));
            Zeile(table, "Registrierungsnummer", v.registernummer);
            table.get_column(1).Font(PdfConstants.bold_font);
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            return table.GetHeight();
        }
    }
}
