/*
 * Lays out a company payroll report as a PDF: a table of employer data, a comparison of each
 * employee's monthly net pay and employer cost before and after, then a detail table per employee,
 * followed by the cover page and header/footer. print drives the layout. It creates the wrapper
 * and moves the shared yPos cursor down the page through each table method, and each of those
 * reads yPos as its table origin. The figures come from results that the constructor computes once
 * through BerechnenAlle.
 */
using DrawingWrapper;

using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Data;

using PdfSharp.Drawing;

using System;
using System.Collections.Generic;

using static Finanzplaner.PDFGenerator.PdfConstants;
using static Finanzplaner.PDFGenerator.PrintHelpers;

namespace Finanzplaner {

public sealed partial class GehaltsrechnerPrinter_Firmenberechnung {
    /// <summary>
    /// Created anew in each print call, so printFirma and the other table methods only work once
    /// print has set it.
    /// </summary>
    private cPDFWrapper_NEU_Derived wrapper;
    private Einstellungen einstellungen;
    private GehaltsrechnerFirmenberechnung firmenberechnung;
    /// <summary>
    /// Vertical cursor on the current page. Each table is placed at it, and the caller then
    /// advances it by the table height plus spacing, or resets it to distance_border_top after
    /// AddPage.
    /// </summary>
    private double yPos;

    public GehaltsrechnerPrinter_Firmenberechnung(GehaltsrechnerFirmenberechnung firmenberechnung, Einstellungen einstellungen) {
        this.firmenberechnung = firmenberechnung;
        // Computes every employee before any printing, because the print methods only read
        // Ergebnisse and the Summe totals.
        this.firmenberechnung.BerechnenAlle();
        this.einstellungen = einstellungen;
    }

    public DWrapper print() {
        // Reset on every call, so each print starts a new document at the top border.
        yPos = distance_border_top;

        wrapper = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, getResourcesAssembly());
        wrapper.PreparePDF("Beispielberatung AG", "Firmenberechnung");

        wrapper.AddPage();

        yPos += printFirma();
        yPos += distance_between_tables;

        // The result replaces yPos rather than being added to it, so draw_with_pagebreak's return
        // value is used as the position after the table, which may be on a later page.
        yPos = printVergleichVorherNachher();
        yPos += distance_between_tables;

        // The heading is first built with print: false, which only measures it, to decide on a
        // page break before it is drawn with print: true.
        if (yPos + printDetailuebersichtUeberschrift(print: false) > page_height - distance_border_bottom) {
            wrapper.AddPage();
            yPos = distance_border_top;
        }

        yPos += printDetailuebersichtUeberschrift(true) + distance_between_tables;
        yPos += distance_between_tables;

        yPos -= 0.7;

        printDetailuebersicht();

        // The cover page and header/footer are created only after all content pages have been
        // added.
        var coverInfo = new HeaderFooterCoverInfo(true, "Potenzialanalyse");
        // The employer is passed as the Kunde of a Fall: the company name goes into Vorname and
        // the address is copied field by field.
        wrapper.CreateHeaderFooterCoverpage(einstellungen, new Fall(true) {
            Kunde = new Erwachsener() {
                Vorname = firmenberechnung.Arbeitgeberangaben.Firmenname,
                Kontaktdaten = new Kontaktdaten() {
                    Anschrift = new Anschrift() {
                        Strasse = firmenberechnung.Arbeitgeberangaben.Anschrift.Strasse,
                        PLZ = firmenberechnung.Arbeitgeberangaben.Anschrift.PLZ,
                        Ort = firmenberechnung.Arbeitgeberangaben.Anschrift.Ort
                    }
                }
            }
        }, 
        coverInfo,
        Assignment.Alle, false);

        return wrapper.getDrawingWrapper();
    }

    public void printFiles(List<string> files) {
    }

    /// <summary>
    /// Returns only the table height, and print adds it to yPos. The table has one full-width
    /// column and two rows, or three when Internet is not empty.
    /// </summary>
    public double printFirma() {
        var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { table_width }, new XPoint(distance_border_left, yPos), wrapper.GetGFXLast(), table_width, $"Arbeitgeberdaten", printHeadline: false);
        wrapper.add_outline(t.headline);

        var fir = firmenberechnung.Arbeitgeberangaben;

        t.add_row();
        t.get_cell(1).Text(fir.Firmenname);
        t.add_row();
        t.get_cell(1).Text(fir.Anschrift.Ergebnisse.Adresse);
        if(!string.IsNullOrEmpty(fir.Internet)) {
            t.add_row();
            t.get_cell(1).Text(fir.Internet);
        }
        t.Draw();
        return t.GetHeight();
    }

    private double printVergleichVorherNachher() {
        double breite1 = 2.2;
        double breite2 = 1.8;

        // Seven columns: the 4.8 name column, then vorher, nachher and Differenz twice. The first
        // group is employee net pay and the second is employer cost.
        var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { 4.8, breite1, breite1, breite2, breite1, breite1, breite2 }, new XPoint(distance_border_left, yPos), wrapper.GetGFXLast(), table_width, "Vergleich vorher/nachher", false);
        wrapper.add_outline(t.headline);
        var arbeitgeberangaben = firmenberechnung.Arbeitgeberangaben;

        Action headerActionÜberschrift = delegate {
            t.add_row();
            // These group headings span three columns, 2.2 + 2.2 + 1.8 = 6.2, so they sit above
            // vorher, nachher and Differenz.
            t.get_cell(2).Text("Arbeitnehmer Netto\r\nnach Sachbezügen mtl.").Width(breite1 + breite1 + breite2).borders(5).HAlign(HAlignment.center);
            t.get_cell(5).Text("Arbeitgeber\r\nGesamtkosten mtl.").Width(breite1 + breite1 + breite2).borders(5).HAlign(HAlignment.center);
            t.row.Font(medium_bold_font);
            t.add_row();
            t.get_cell(1).Text($"Name, Personalnummer").HAlign(HAlignment.right);
            t.get_cell(2).Text("vorher").HAlign(HAlignment.center);
            t.get_cell(3).Text("nachher").HAlign(HAlignment.center);
            t.get_cell(4).Text("Differenz").HAlign(HAlignment.center);
            t.get_cell(5).Text("vorher").HAlign(HAlignment.center);
            t.get_cell(6).Text("nachher").HAlign(HAlignment.center);
            t.get_cell(7).Text("Differenz").HAlign(HAlignment.center);
            t.row.Font(medium_bold_font).borders(5);
        };

        // Builds the row for employee i. The index must lie in 0..Count-1, matching the count
        // passed to draw_with_pagebreak.
        Action<int> headerActionEntries = delegate (int i) {
            var angestellter = firmenberechnung.Angestellte[i];

            double kostenAGIst = angestellter.Rechner.Ergebnisse.aktuelle_Abrechnung.GesamtkostenAG;
            double kostenAGNeu = angestellter.Rechner.Ergebnisse.nach_neuer_bAV_2.GesamtkostenAG;
            double nettoIst = angestellter.Rechner.Ergebnisse.aktuelle_Abrechnung.NettoNachPKV;
            double nettoNeu = angestellter.Rechner.Ergebnisse.nach_neuer_bAV_2.NettoNachPKV;

            t.add_row();

            t.get_cell(1).Text(angestellter.Person.Ergebnisse.VollerNameMitAnrede);
            // When a Personalnummer exists, the cell text is replaced with the name followed by
            // the number in parentheses, for example "Herr Max Muster (4711)".
            if (!string.IsNullOrEmpty(angestellter.Person.Zusatzangaben.Berufsangaben.Personalnummer)) {
                t.get_cell(1).Text(angestellter.Person.Ergebnisse.VollerNameMitAnrede + " (" + angestellter.Person.Zusatzangaben.Berufsangaben.Personalnummer + ")");
            }

            t.get_cell(1).HAlign(HAlignment.left);

            var cell1 = t.get_cell(2).Text(nettoIst.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false));
            var cell2 = t.get_cell(3).Text(nettoNeu.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false));
            // The difference is nachher minus vorher, so it is the only value formatted with
            // canBeNeg: true.
            var cell3 = t.get_cell(4).Text((nettoNeu-nettoIst).toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: true));

            var cell4 = t.get_cell(5).Text(kostenAGIst.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false));
            var cell5 = t.get_cell(6).Text(kostenAGNeu.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false));
            var cell6 = t.get_cell(7).Text((kostenAGNeu - kostenAGIst).toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: true));

            t.row.borders(5).HAlign(HAlignment.right);
        };

        Action footerAction = delegate {
            t.add_row();
            // The sum row takes the totals from firmenberechnung instead of adding up the printed
            // rows.
            t.get_cell(1).text = "∑";
            t.get_cell(2).text = firmenberechnung.SummeNettoANVorher.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false);
            t.get_cell(3).text = firmenberechnung.SummeNettoANNachher.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false);
            t.get_cell(4).text = (firmenberechnung.SummeNettoANNachher-firmenberechnung.SummeNettoANVorher).toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: true);
            t.get_cell(5).text = firmenberechnung.SummeKostenAGVorher.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false);
            t.get_cell(6).text = firmenberechnung.SummeKostenAGNachher.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false);
            t.get_cell(7).text = (firmenberechnung.SummeKostenAGNachher-firmenberechnung.SummeKostenAGVorher).toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: true);

            t.row.Font(medium_bold_font).borders(5).HAlign(HAlignment.right);
        };

        Action markiereNeg = delegate {
            wrapper.RedIfNeg(t.all);
        };

        int count = firmenberechnung.Angestellte.Count;

        // The table is drawn through callbacks: the heading rows, one entry per index, the sum row
        // and the marking of negatives, together with the count of employees.
        return t.draw_with_pagebreak(headerActionÜberschrift, headerActionEntries, footerAction, markiereNeg, count, wrapper, yPos, cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), 1);
    }

    /// <summary>
    /// One table per employee, in the order of the comparison table: the monthly payroll before
    /// (aktuelle_Abrechnung) and after (nach_neuer_bAV_2) with the difference, from gross pay over
    /// the company pension contributions and the deductions to the net pay and the employer's total
    /// cost. A table that no longer fits on the page starts on a new one.
    /// </summary>
    private void printDetailuebersicht() {
        foreach (var angestellter in firmenberechnung.Angestellte) {
            var t = detailTabelle(angestellter);
            // The table is built first to measure it. Its origin and graphics come from yPos and
            // wrapper.GetGFXLast() at construction, so after AddPage it must be rebuilt to land at
            // the top of the new page. A table taller than a whole page is not split; it is drawn
            // from the top of the new page.
            if (yPos + t.GetHeight() > page_height - distance_border_bottom) {
                wrapper.AddPage();
                yPos = distance_border_top;
                t = detailTabelle(angestellter);
            }
            t.Draw();
            yPos += t.GetHeight() + distance_between_tables;
        }
    }

    /// <summary>
    /// Builds the table but does not draw it, so printDetailuebersicht can measure it before
    /// choosing the page. It has a header row plus one row per entry in zeilen.
    /// </summary>
    private TableNeu_NEU detailTabelle(GehaltsrechnerFirmenberechnungAngestellter angestellter) {
        double breite = 3.0;
        // The three amount columns are 3.0 wide and the label column takes the rest. With a
        // table_width of 17, the label column would be 17 - 9 = 8.
        var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { table_width - 3 * breite, breite, breite, breite }, new XPoint(distance_border_left, yPos), wrapper.GetGFXLast(), table_width, angestellter.Person.Ergebnisse.VollerNameMitAnrede);
        GehaltsrechnerErgebnis vorher = angestellter.Rechner.Ergebnisse.aktuelle_Abrechnung;
        GehaltsrechnerErgebnis nachher = angestellter.Rechner.Ergebnisse.nach_neuer_bAV_2;

        t.add_row();
        t.get_cell(2).Text("vorher").HAlign(HAlignment.right);
        t.get_cell(3).Text("nachher").HAlign(HAlignment.right);
        t.get_cell(4).Text("Differenz").HAlign(HAlignment.right);
        t.row.Font(medium_bold_font);

        // Each row pairs a label with a selector that is applied to both the before and after
        // result. Adding a row only needs a new entry here.
        var zeilen = new List<Tuple<string, Func<GehaltsrechnerErgebnis, double>>>() {
            Tuple.Create("Bruttogehalt", (Func<GehaltsrechnerErgebnis, double>)(e => e.GesamtBrutto)),
            Tuple.Create("bAV-Beitrag Arbeitnehmer", (Func<GehaltsrechnerErgebnis, double>)(e => e.bAVBeitragAN)),
            Tuple.Create("bAV-Beitrag Arbeitgeber", (Func<GehaltsrechnerErgebnis, double>)(e => e.bAVBeitragAG)),
            Tuple.Create("Steuern", (Func<GehaltsrechnerErgebnis, double>)(e => e.steuerrechtliche_Abzuege)),
            Tuple.Create("Sozialversicherung", (Func<GehaltsrechnerErgebnis, double>)(e => e.SV_rechtliche_Abzuege)),
            Tuple.Create("Netto nach Sachbezügen", (Func<GehaltsrechnerErgebnis, double>)(e => e.NettoNachPKV)),
            Tuple.Create("Gesamtkosten Arbeitgeber", (Func<GehaltsrechnerErgebnis, double>)(e => e.GesamtkostenAG))
        };
        foreach (var zeile in zeilen) {
            double wertVorher = zeile.Item2(vorher);
            double wertNachher = zeile.Item2(nachher);
            t.add_row();
            t.get_cell(1).Text(zeile.Item1);
            t.get_cell(2).Text(wertVorher.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false)).HAlign(HAlignment.right);
            t.get_cell(3).Text(wertNachher.toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: false)).HAlign(HAlignment.right);
            // As in the comparison table, the difference is nachher minus vorher, so a lower value
            // after the change comes out negative.
            t.get_cell(4).Text((wertNachher - wertVorher).toEuroString(eStringFormatZero.leer_wenn_0Euro, canBeNeg: true)).HAlign(HAlignment.right);
        }
        // All cells are passed to RedIfNeg, which in practice affects the Differenz column, the
        // only one formatted with canBeNeg: true.
        wrapper.RedIfNeg(t.all);
        return t;
    }

    public double printDetailuebersichtUeberschrift(bool print) {
        // The table is built at the current yPos with no headline row. It is drawn only when print
        // is true.
        var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { table_width }, new XPoint(distance_border_left, yPos), wrapper.GetGFXLast(), table_width, $"Detailübersicht nach Personen", printHeadline: false);
        
        if(print) t.Draw();

        return 0;
    }
}
}
