/*
 * Builds the variant and company sections of the salary PDF report, and each method returns the
 * height of the table it produced. Each method lays out a TableNeu_NEU at distance_border_left and
 * currentY on the page's last graphics context, fills it row by row, draws it, and adds an outline
 * entry with the current page number. The variant methods read person.bAVAngaben for the inputs
 * and calculationResult for the computed amounts, and accept a draw flag so a height can be
 * obtained without output. The two company methods each build a fresh GehaltsrechnerAG from
 * caseFile, assign its inputs and call Berechnen before reading Ergebnisse, and they draw
 * unconditionally.
 */
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using DrawingWrapper;
using static Finanzplaner.PDFGenerator.PdfConstants;

namespace Reports
{
    sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Lays out variants A, B and optionally C as value columns 2 to 4, with the row label in
        /// column 1. Most rows appear only when at least one variant has a nonzero value, so the
        /// row count and the returned height vary with the inputs. With draw false the table is
        /// filled but not drawn, and the height is still returned.
        /// </summary>
        double RenderVariantInputsTable(OutlineContainer outline, bool draw = true, bool addToOutline = true)
        {
            // Variant C counts as present when its Durchfuehrungsweg is nonzero. The flag picks
            // the column widths below and decides whether cell 4 is filled in every row.
            bool hasVariantC = (person.bAVAngaben.neuebAV1C.Durchfuehrungsweg != 0);
            List<double> columnWidths;
            // The four widths sum to 16.5 with C and 19.5 without, so the description column is
            // much wider when only A and B are shown.
            if (hasVariantC)
                columnWidths = new List<double>() { 7.8, 2.9, 2.9, 2.9 };
            else
                columnWidths = new List<double>() { 10.5, 3, 3, 3 };
            Finanzplaner.PdfSharp.TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columnWidths, new XPoint(distance_border_left, currentY), pdfWrapper.GetGFXLast(), table_width, aktuellesJahr() + " Variantenberechnung - Eingaben", false);

            // Uses the non-short-circuit & on two bools. An outline entry is made only when the
            // table is both drawn and meant for the outline, and the page number is read before
            // Draw runs.
            if (draw & addToOutline)
            {
                outline.Add(table.headline, pdfWrapper.CurrPageNumber);
            }
            // The first row leaves cell 1 empty and carries each variant's description as a column
            // header.
            table.add_row();

            table.get_cell(2).text = person.bAVAngaben.neuebAV1A.Beschreibung;
            table.get_cell(3).text = person.bAVAngaben.neuebAV1B.Beschreibung;
            if (hasVariantC)
                table.get_cell(4).text = person.bAVAngaben.neuebAV1C.Beschreibung;

            table.add_row();

            table.get_cell(1).text = "Durchführungsweg";
            table.get_cell(2).text = person.bAVAngaben.neuebAV1A.Durchfuehrungsweg.toShortString();
            table.get_cell(3).text = person.bAVAngaben.neuebAV1B.Durchfuehrungsweg.toShortString();
            if (hasVariantC)
                table.get_cell(4).text = person.bAVAngaben.neuebAV1C.Durchfuehrungsweg.toShortString();

            // The VWL selection row appears when A or B differ from Nein, or C differs and C is
            // present.
            if (person.bAVAngaben.neuebAV1A.bAV_VWL_Umschichten != eVWLUmschichtung.Nein || person.bAVAngaben.neuebAV1B.bAV_VWL_Umschichten != eVWLUmschichtung.Nein || (person.bAVAngaben.neuebAV1C.bAV_VWL_Umschichten != eVWLUmschichtung.Nein && hasVariantC))
            {
                table.add_row();

                table.get_cell(1).text = "VWL in bAV umschichten?";
                table.get_cell(2).text = VWLUmschichtungConverter.Convert(person.bAVAngaben.neuebAV1A.bAV_VWL_Umschichten);
                table.get_cell(3).text = VWLUmschichtungConverter.Convert(person.bAVAngaben.neuebAV1B.bAV_VWL_Umschichten);
                if (hasVariantC)
                    table.get_cell(4).text = VWLUmschichtungConverter.Convert(person.bAVAngaben.neuebAV1C.bAV_VWL_Umschichten);

                // Nested, so the conversion amount row can only follow the selection row. It
                // appears when any of the three results is nonzero, while cell 4 is filled only
                // for variant C.
                if (calculationResult.neue_Bav_A.BeitragVWLUmschichtung != 0 || calculationResult.neue_Bav_B.BeitragVWLUmschichtung != 0 || calculationResult.neue_Bav_C.BeitragVWLUmschichtung != 0)
                {
                    table.add_row();

                    table.get_cell(1).text = "Betrag aus VWL Umschichtung";
                    table.get_cell(2).text = calculationResult.neue_Bav_A.BeitragVWLUmschichtung.toEuroString();
                    table.get_cell(3).text = calculationResult.neue_Bav_B.BeitragVWLUmschichtung.toEuroString();
                    if (hasVariantC)
                        table.get_cell(4).text = calculationResult.neue_Bav_C.BeitragVWLUmschichtung.toEuroString();
                }
            }

            // The employee share row is skipped when all three input amounts are zero. The
            // employer amount row below follows the same rule.
            if (person.bAVAngaben.neuebAV1A.bAV_ANAnteil != 0 || person.bAVAngaben.neuebAV1B.bAV_ANAnteil != 0 || person.bAVAngaben.neuebAV1C.bAV_ANAnteil != 0)
            {
                table.add_row();

                table.get_cell(1).text = "Arbeitnehmer bAV-Anteil aus Brutto";
                table.get_cell(2).text = person.bAVAngaben.neuebAV1A.bAV_ANAnteil.toEuroString();
                table.get_cell(3).text = person.bAVAngaben.neuebAV1B.bAV_ANAnteil.toEuroString();
                if (hasVariantC)
                    table.get_cell(4).text = person.bAVAngaben.neuebAV1C.bAV_ANAnteil.toEuroString();
            }
            if (person.bAVAngaben.neuebAV1A.bAV_AGAnteil != 0 || person.bAVAngaben.neuebAV1B.bAV_AGAnteil != 0 || person.bAVAngaben.neuebAV1C.bAV_AGAnteil != 0)
            {
                table.add_row();

                table.get_cell(1).text = "Arbeitgeber-Zuschuss bAV absolut";
                table.get_cell(2).text = person.bAVAngaben.neuebAV1A.bAV_AGAnteil.toEuroString();
                table.get_cell(3).text = person.bAVAngaben.neuebAV1B.bAV_AGAnteil.toEuroString();
                if (hasVariantC)
                    table.get_cell(4).text = person.bAVAngaben.neuebAV1C.bAV_AGAnteil.toEuroString();
            }

            // Unlike the surrounding rows, the percentage selection row is always added, even when
            // every selection converts to a "no" text.
            table.add_row();

            table.get_cell(1).text = "weiterer AG-Zuschuss (prozentual)";
            table.get_cell(2).text = AGZuschussProzentConverter.Convert(person.bAVAngaben.neuebAV1A.AGZuschussProzentAuswahl);
            table.get_cell(3).text = AGZuschussProzentConverter.Convert(person.bAVAngaben.neuebAV1B.AGZuschussProzentAuswahl);
            if (hasVariantC)
                table.get_cell(4).text = AGZuschussProzentConverter.Convert(person.bAVAngaben.neuebAV1C.AGZuschussProzentAuswahl);

            // Shows the entered percentage, while the following row shows the euro amount that
            // calculationResult derived from it.
            if (person.bAVAngaben.neuebAV1A.AGZuschussProzent != 0 || person.bAVAngaben.neuebAV1B.AGZuschussProzent != 0 || person.bAVAngaben.neuebAV1C.AGZuschussProzent != 0)
            {
                table.add_row();

                table.get_cell(1).text = "AG-Zuschuss in Prozent";
                table.get_cell(2).text = person.bAVAngaben.neuebAV1A.AGZuschussProzent.toProzentString(true);
                table.get_cell(3).text = person.bAVAngaben.neuebAV1B.AGZuschussProzent.toProzentString(true);
                if (hasVariantC)
                    table.get_cell(4).text = person.bAVAngaben.neuebAV1C.AGZuschussProzent.toProzentString(true);
            }

            if (calculationResult.neue_Bav_A.AGZuschussProzentual != 0 || calculationResult.neue_Bav_B.AGZuschussProzentual != 0 || calculationResult.neue_Bav_C.AGZuschussProzentual != 0)
            {
                table.add_row();

                table.get_cell(1).text = "AG-Zuschuss in Euro";
                table.get_cell(2).text = calculationResult.neue_Bav_A.AGZuschussProzentual.toEuroString();
                table.get_cell(3).text = calculationResult.neue_Bav_B.AGZuschussProzentual.toEuroString();
                if (hasVariantC)
                    table.get_cell(4).text = calculationResult.neue_Bav_C.AGZuschussProzentual.toEuroString();
            }

            // The total contribution row is emphasised by setting a bold font on table.row
            // immediately after this row is added.
            if (calculationResult.neue_Bav_A.UmwandlungsbetragGesamt != 0 || calculationResult.neue_Bav_B.UmwandlungsbetragGesamt != 0 || calculationResult.neue_Bav_C.UmwandlungsbetragGesamt != 0)
            {
                table.add_row();

                table.get_cell(1).text = "Gesamtbeitrag bAV";
                table.get_cell(2).text = calculationResult.neue_Bav_A.UmwandlungsbetragGesamt.toEuroString();
                table.get_cell(3).text = calculationResult.neue_Bav_B.UmwandlungsbetragGesamt.toEuroString();
                if (hasVariantC)
                    table.get_cell(4).text = calculationResult.neue_Bav_C.UmwandlungsbetragGesamt.toEuroString();

                table.row.Font(bold_font);
            }

            // Column settings are applied after all rows are filled. Value columns are
            // right-aligned so the euro and percent strings line up, and column 4 is only touched
            // when C exists.
            table.get_column(1).Width(20);
            table.get_column(2).HAlign(HAlignment.Right);
            table.get_column(3).HAlign(HAlignment.Right);
            if (hasVariantC)
                table.get_column(4).HAlign(HAlignment.Right);

            if (draw)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            }

            // The height is returned whether or not the table was drawn.
            return table.GetHeight();
        }

        /// <summary>
        /// Assembles the salary results before the new bAV and after each configured variant, and
        /// hands them to DrawSalaryResultsTable. The draw flag is passed through.
        /// </summary>
        double RenderVariantCalculation(OutlineContainer outline, bool draw = true)
        {
            // The list order sets the column order: baseline first, then A, then B and C when
            // present. For example, with only A and B set up, three results are passed.
            List<GehaltsrechnerErgebnis> results = new List<GehaltsrechnerErgebnis>();
            results.Add(calculationResult.vor_neuer_bAV);
            results.Add(calculationResult.nach_neuer_bAVA);
            // Variant B is tested against 0 here and variant C against
            // eDurchfuehrungsweg_bAV.keiner; both mean the variant is not set up.
            if (person.bAVAngaben.neuebAV1B.Durchfuehrungsweg != 0)
                results.Add(calculationResult.nach_neuer_bAVB);
            if (person.bAVAngaben.neuebAV1C.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner)
                results.Add(calculationResult.nach_neuer_bAVC);
            // The title embeds the full name with salutation and the birth date via
            // ToShortDateString, which follows the current culture's short date pattern.
            double height = DrawSalaryResultsTable(results, aktuellesJahr() + " Variantenberechnung für " + person.Ergebnisse.VollerNameMitAnrede + ", geb. am " + person.Geburtsdatum.ToShortDateString() + ",", "", "Variantenberechnung", draw, true);
            if (draw)
            {
                // The outline entry is made after the table call, so it records whatever page is
                // current once the table has been handled.
                outline.Add(aktuellesJahr() + " Variantenberechnung", pdfWrapper.CurrPageNumber);
            }
            return height;
        }
        /// <summary>
        /// Uses the same baseline and variant selection as the calculation table, testing both B
        /// and C against 0, and renders them through RenderComparisonTable.
        /// </summary>
        double RenderVariantComparison(OutlineContainer outline, bool draw = true)
        {
            List<GehaltsrechnerErgebnis> results = new List<GehaltsrechnerErgebnis>()
            {
                calculationResult.vor_neuer_bAV,
                calculationResult.nach_neuer_bAVA
            };
            if (person.bAVAngaben.neuebAV1B.Durchfuehrungsweg != 0)
                results.Add(calculationResult.nach_neuer_bAVB);
            if (person.bAVAngaben.neuebAV1C.Durchfuehrungsweg != 0)
                results.Add(calculationResult.nach_neuer_bAVC);
            // The returned height comes from RenderComparisonTable. The outline entry is again
            // added only when drawing.
            double height = RenderComparisonTable(results, false, draw, true);
            if (draw)
            {
                outline.Add(aktuellesJahr() + " Varianten im Vergleich", pdfWrapper.CurrPageNumber);
            }
            return height;
        }
        /// <summary>
        /// Shows the company-wide savings for three employee groups, followed by the overall
        /// totals. The calculator must receive caseFile.EingabenFirmenberechnung before Berechnen,
        /// because every Ergebnisse value printed below is read after that call.
        /// </summary>
        double RenderCompanyCalculation(OutlineContainer outline)
        {
            GehaltsrechnerAG calculator = new GehaltsrechnerAG(caseFile);
            calculator.Eingaben = caseFile.EingabenFirmenberechnung;
            calculator.Berechnen();

            var columnWidths = new List<double>() { 8, 4 };
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columnWidths, new XPoint(distance_border_left, currentY), pdfWrapper.GetGFXLast(), table_width, aktuellesJahr() + " Firmenberechnung", false);

            outline.Add(table.headline, pdfWrapper.CurrPageNumber);

            // The group 1 and 2 projection labels use this local, while the total rows read
            // Betrachtungszeitraum directly; both are the same value.
            int years = calculator.Eingaben.Betrachtungszeitraum;

            table.add_row();
            table.get_cell(1).text = "Betrachtungszeitraum";
            table.get_cell(2).text = $"{years} Jahre";

            // Two rows are added back to back, so the first stays empty as a spacer and the group
            // heading goes into the second. The heading cell is widened to 17.1, beyond column 1's
            // width of 8.
            table.add_row(); table.add_row();
            table.get_cell(1).Width(17.1).Text("1. " + calculator.Ergebnisse.Beschriftung_AN_Unter_BBG_KV).Font(bold_font);
            // With no employees in group 1, only the count is printed, formatted with "#,##0",
            // which gives "0" here. A count of 1234 would print with the culture's group
            // separator, such as "1.234" under German settings.
            if (calculator.Eingaben.AnzahlMitarbeiter_Unter_BBGKV == 0)
            {
                table.add_row();
                table.get_cell(1).text = "Anzahl Mitarbeiter";
                table.get_cell(2).text = calculator.Eingaben.AnzahlMitarbeiter_Unter_BBGKV.ToString("#,##0");
            }
            else
            {
                table.add_row();
                // A group with employees shows count and average monthly amount in one cell, such
                // as "25 / " followed by the euro string of the average.
                table.get_cell(1).text = "Anzahl Mitarbeiter / Ø mtl. Umwandlungsbetrag";
                table.get_cell(2).text = $"{calculator.Eingaben.AnzahlMitarbeiter_Unter_BBGKV.ToString("#,##0")} / {calculator.Eingaben.DurchschnittlicherUmwandlungsbetrag_Unter_BBG_KV.toEuroString()}";

                table.add_row();
                table.get_cell(1).text = "Ersparnis p. a.";
                table.get_cell(2).text = calculator.Ergebnisse.Ersparnis_AN_unter_BBG_KV.toEuroString();

                table.add_row();

                table.get_cell(1).text = $"Hochrechnung der Ersparnis auf {years} Jahre";
                table.get_cell(2).text = calculator.Ergebnisse.Ersparnis_AN_unter_BBG_KV_Gesamt.toEuroString();

                table.add_row();
                // The calculation note for this group spans the widened first cell in the smaller
                // not_so_small_font.
                table.get_cell(1).Width(17.1).Text(calculator.Ergebnisse.HinweisBerechnung1).Font(not_so_small_font);

                // The employer subsidy row appears when either the absolute or the percentage
                // subsidy for the group is nonzero, and lists the percentage first, then the
                // absolute amount.
                if (calculator.Eingaben.Gruppe1AGZuschuss != 0 || calculator.Eingaben.Gruppe1AGZuschussProzent != 0)
                {
                    table.add_row();
                    table.get_cell(1).text = "Arbeitgerberzuschuss prozentual / absolut";
                    table.get_cell(2).text = $"{calculator.Eingaben.Gruppe1AGZuschussProzent.toProzentString(true)} / {calculator.Eingaben.Gruppe1AGZuschuss.toEuroString()}";
                }
            }

            table.add_row(); table.add_row();
            table.get_cell(1).Width(17.1).Text("2. " + calculator.Ergebnisse.Beschriftung_AN_Unter_BBG_RV).Font(bold_font);
            // For an empty group 2, the label still names both count and average, but the value is
            // the literal "0".
            if (calculator.Eingaben.AnzahlMitarbeiter_Unter_BBGRV == 0)
            {
                table.add_row();
                table.get_cell(1).text = "Anzahl Mitarbeiter / Ø mtl. Umwandlungsbetrag";
                table.get_cell(2).text = "0";
            }
            else
            {
                table.add_row();
                table.get_cell(1).text = "Anzahl Mitarbeiter / Ø mtl. Umwandlungsbetrag";
                table.get_cell(2).text = $"{calculator.Eingaben.AnzahlMitarbeiter_Unter_BBGRV.ToString("#,##0")} / {calculator.Eingaben.DurchschnittlicherUmwandlungsbetrag_Unter_BBG_RV.toEuroString()}";

                table.add_row();
                table.get_cell(1).text = "Ersparnis p. a.";
                table.get_cell(2).text = calculator.Ergebnisse.Ersparnis_AN_unter_BBG_RV.toEuroString();

                table.add_row();

                table.get_cell(1).text = $"Hochrechnung der Ersparnis auf {years} Jahre";
                table.get_cell(2).text = calculator.Ergebnisse.Ersparnis_AN_unter_BBG_RV_Gesamt.toEuroString();

                table.add_row();
                table.get_cell(1).Width(17.1).Text(calculator.Ergebnisse.HinweisBerechnung2).Font(not_so_small_font);

                if (calculator.Eingaben.Gruppe2AGZuschuss != 0 || calculator.Eingaben.Gruppe2AGZuschussProzent != 0)
                {
                    table.add_row();
                    table.get_cell(1).text = "Arbeitgerberzuschuss prozentual / absolut";
                    table.get_cell(2).text = $"{calculator.Eingaben.Gruppe2AGZuschussProzent.toProzentString(true)} / {calculator.Eingaben.Gruppe2AGZuschuss.toEuroString()}";
                }
            }

            table.add_row(); table.add_row();
            // The group 3 heading cell is 16 wide rather than 17.1. This group shows no savings or
            // projection rows, only the count, the average and any subsidy.
            table.get_cell(1).Width(16).Text("3. " + calculator.Ergebnisse.Beschriftung_AN_Ueber_BBG_RV).Font(bold_font);
            if (calculator.Eingaben.AnzahlMitarbeiter_Ueber_BBGRV == 0)
            {
                table.add_row();
                table.get_cell(1).text = "Anzahl Mitarbeiter";
                table.get_cell(2).text = "0";
            }
            else
            {
                table.add_row();
                table.get_cell(1).text = "Anzahl Mitarbeiter / Ø mtl. Umwandlungsbetrag";
                table.get_cell(2).text = $"{calculator.Eingaben.AnzahlMitarbeiter_Ueber_BBGRV.ToString("#,##0")} / {calculator.Eingaben.DurchschnittlicherUmwandlungsbetrag_Ueber_BBG_RV.toEuroString()}";

                if (calculator.Eingaben.Gruppe3AGZuschuss != 0 || calculator.Eingaben.Gruppe3AGZuschussProzent != 0)
                {
                    table.add_row();
                    table.get_cell(1).text = "Arbeitgerberzuschuss prozentual / absolut";
                    table.get_cell(2).text = $"{calculator.Eingaben.Gruppe3AGZuschussProzent.toProzentString(true)} / {calculator.Eingaben.Gruppe3AGZuschuss.toEuroString()}";
                }
            }

            table.add_row(); table.add_row();
            // The totals block uses the same spacer and heading pattern, then lists the yearly
            // savings and their projection over the whole period.
            table.get_cell(1).Text("Gesamtsumme 1 + 2 + 3").Font(bold_font);
            table.add_row();
            table.get_cell(1).text = "Ersparnis p. a.";
            table.get_cell(2).text = calculator.Ergebnisse.ErsparnisGesamt.toEuroString();

            table.add_row();
            table.get_cell(1).text = $"Hochrechnung der Ersparnis auf {calculator.Eingaben.Betrachtungszeitraum} Jahre";
            table.get_cell(2).text = calculator.Ergebnisse.ErsparnisGesamtDauer.toEuroString();

            // The subsidy sum row is omitted when the calculator's total of employer subsidies is
            // zero.
            if (calculator.Ergebnisse.SummeAGZuschuesseGeamt != 0)
            {
                table.add_row();
                table.get_cell(1).text = $"Summe Arbeitgeberzuschüsse in {calculator.Eingaben.Betrachtungszeitraum} Jahren";
                table.get_cell(2).text = calculator.Ergebnisse.SummeAGZuschuesseGeamt.toEuroString();
            }

            // Only the value column is right-aligned, and the formatting is set after every row
            // exists.
            table.get_column(2).HAlign(HAlignment.Right);

            // Drawn without a draw flag, so calling this always produces output and an outline
            // entry.
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table.GetHeight();
        }

        /// <summary>
        /// Shows the monthly employer contribution, the legal form and the municipal multiplier,
        /// then the yearly subsidy sum, the two tax savings and the net cost after tax. It builds
        /// its own calculator in the same order as the company calculation.
        /// </summary>
        double RenderEmployerFinancing(OutlineContainer outline)
        {
            GehaltsrechnerAG calculator = new GehaltsrechnerAG(caseFile);
            calculator.Eingaben = caseFile.EingabenFirmenberechnung;
            calculator.Berechnen();

            // Three columns: labels, a narrow 0.5 column for the "./." marker, and a 2.5 column
            // for the amounts.
            List<double> columnWidths = new List<double>() { 9, 0.5, 2.5 };

            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columnWidths, new XPoint(distance_border_left, currentY), pdfWrapper.GetGFXLast(), table_width, aktuellesJahr() + " Arbeitgeberfinanzierte bAV", false);

            outline.Add(table.headline, pdfWrapper.CurrPageNumber);

            table.add_row();
            table.get_cell(1).text = "AG-Beitrag monatlich";
            table.get_cell(3).text = calculator.Eingaben.AGBeitrag.toEuroString();

            table.add_row();
            table.get_cell(1).text = "Rechtsform";
            table.get_cell(3).text = RechtsformConverter.Convert(calculator.Eingaben.Rechtsform);
            // The legal form text is longer than an amount, so the cell is widened by 3 and
            // shifted left by 3, keeping its right edge where the other amount cells end.
            table.get_cell(3).width += 3;
            table.get_cell(3).XOffset(-3);

            table.add_row();
            table.get_cell(1).text = "Hebesatz der Gemeinde";
            // The multiplier gets grouping separators and a literal percent sign appended, so 400
            // prints as "400%".
            table.get_cell(3).text = $"{calculator.Eingaben.Hebesatz.ToString("#,##0")}%";

            table.add_row(); table.add_row();
            table.get_cell(1).Text("Ergebnis").Font(bold_font);
            table.add_row();
            table.get_cell(1).text = "Summe Arbeitgeberzuschüsse (Gruppe 1-3) p. a.";
            table.get_cell(3).text = calculator.Ergebnisse.SummeAGZuschuesse.toEuroString();

            table.add_row();
            // The label comes from the calculator, and the "./." in the middle column marks this
            // saving and the next one as deductions from the subsidy sum.
            table.get_cell(1).text = calculator.Ergebnisse.GewerbesteuerersparnisText;
            table.get_cell(2).text = "./.";
            table.get_cell(3).text = calculator.Ergebnisse.GewerbesteuerErsparnis.toEuroString();

            table.add_row();
            table.get_cell(1).text = "Körperschaftssteuerersparnis (15% + Soli)";
            table.get_cell(2).text = "./.";
            table.get_cell(3).text = calculator.Ergebnisse.KoerperschaftssteuerErsparnis.toEuroString();

            table.add_row();
            table.get_cell(1).text = "Nettoaufwand nach Steuern";
            // The net cost cell gets a border via borders(8), and the whole row is then set bold
            // through table.row.
            table.get_cell(3).Text(calculator.Ergebnisse.AGNettoAufwand.toEuroString()).borders(8);
            table.row.Font(bold_font);

            table.add_row(); table.add_row();
            // After an empty spacer row, the employer note fills a cell widened to 17.1. The
            // amount column is right-aligned only after all rows are in place.
            table.get_cell(1).Width(17.1).Text(calculator.Ergebnisse.HinweisAG);
            table.get_column(3).HAlign(HAlignment.Right);

            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));

            return table.GetHeight();
        }
    }
}
