/*
 * Builds the employer-view comparison table that sets the current payroll, the alternative gross
 * raise and the optimized payroll side by side, plus one or two new bAV variants when hasNewBav or
 * hasTwoNewBav is set. The results go into a list whose index decides their column. The code then
 * sizes the columns and writes a header row of descriptions. It builds one ComparisonRow per cost
 * item, merges extra employer cost items that share a label, and appends a total and a net-burden
 * row. Rows are handed to the shared ReportState in list order, and the table is styled and drawn
 * only when requested; its height is returned either way, so a caller can measure without drawing.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
		/// <summary>
		/// Generiert die Seite "AG Abrechnung optimiert".
		/// </summary>
		/// <returns>Die Höhe der Tabelle.</returns>
		private double BuildComparisonTable(bool addToOutline, bool draw)
								{
        // The state object carries the table and the column count for the whole build, and
        // state.AddComparisonRow later writes each row into that same table.
        SalaryReportWriter.ReportState state = new SalaryReportWriter.ReportState();
        // The forecast date is rendered as month name and year, so the headline text follows the
        // current culture's month names.
        string headline = aktuellesJahr() + " AG-Ansicht: Vergleich optimierte Abrechnung mit alternativer Bruttolohnerhöhung per " + caseFile.Prognosedatum.ToString("MMMM yyyy");
        // The index order is fixed: 0 is the current payroll, 1 the alternative raise, 2 the
        // optimized payroll, and 3 and 4 the optional bAV results. Every row below passes its
        // values in this order.
        List<GehaltsrechnerErgebnis> results = new List<GehaltsrechnerErgebnis>()
        {
            calculationResult.aktuelle_Abrechnung,
            calculationResult.nach_Aenderung_Alternative,
            calculationResult.nach_Aenderung
        };
        // The two flags are checked independently, so the list holds 3, 4 or 5 results, and a set
        // hasTwoNewBav adds nach_neuer_bAV_2 even when hasNewBav is false.
        if (hasNewBav)
        {
            results.Add(calculationResult.nach_neuer_bAV);
        }
        if (hasTwoNewBav)
        {
            results.Add(calculationResult.nach_neuer_bAV_2);
        }
        // The count is stored on the shared state before any row is added; every later guard of
        // the form columnCount > n reads it.
        state.columnCount = results.Count;
        // With four or five result columns the label column shrinks from 7.5 to 5.5 to leave more
        // width for the values.
        double firstColumnWidth = 7.5;
        if (state.columnCount >= 4)
        {
            firstColumnWidth = 5.5;
        }
        // The value columns split the width left after the label column. For example, if
        // table_width were 17.5 with three results, each value column would get (17.5 - 7.5) / 3 ≈
        // 3.33, and with five results (17.5 - 5.5) / 5 = 2.4.
        double columnWidth = (PdfConstants.table_width - firstColumnWidth) / state.columnCount;
        // The list holds the label column first and then one entry per result, so it has
        // columnCount + 1 widths.
        List<double> columnWidths = new List<double>()
        {
            firstColumnWidth
        };
        for (int j = 0; j < state.columnCount; j++)
        {
            columnWidths.Add(columnWidth);
        }
        // The table starts at the current vertical position on the last graphics page, with the
        // fixed left border distance and the full table width.
        state.table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columnWidths, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, headline, false);
        // The outline entry is added only on a drawing pass, so a pass that only measures the
        // height records no entry.
        if (draw & addToOutline)
        {
            employerOutline.Add(state.table.headline, pdfWrapper.CurrPageNumber);
        }
        // The first added row carries no text, and row_height is set to 0.02 before the header row
        // is added.
        state.table.add_row();
        state.table.row_height = 0.02;
        state.table.add_row();
        // The header row is bold Arial 9 with top and bottom borders. Cell 1 is the label column,
        // so results[i] goes into cell i + 2.
        state.table.row.Font(new XFont("Arial", 9.0, XFontStyle.Bold)).Set_Border_TB();
        state.table.get_cell(2).text = results[0].Beschreibung;
        // The count is never below three, so the first two checks always pass; only the bAV
        // columns 5 and 6 actually depend on the flags.
        if (state.columnCount > 1)
        {
            state.table.get_cell(3).text = results[1].Beschreibung;
            if (state.columnCount > 2)
            {
                state.table.get_cell(4).text = results[2].Beschreibung;
                if (state.columnCount > 3)
                {
                    state.table.get_cell(5).text = results[3].Beschreibung;
                    if (state.columnCount > 4)
                    {
                        state.table.get_cell(6).text = results[4].Beschreibung;
                    }
                }
            }
        }
        List<SalaryReportWriter.ComparisonRow> rows = new List<SalaryReportWriter.ComparisonRow>();
        // Absent bAV columns get 0.0. The gross row and the total row pass true as the first of
        // the three flags, while item rows pass true as the third.
        rows.Add(new SalaryReportWriter.ComparisonRow("Monatliches Bruttogehalt", results[0].GesamtBrutto, results[1].GesamtBrutto, results[2].GesamtBrutto, (state.columnCount > 3) ? results[3].GesamtBrutto : 0.0, (state.columnCount > 4) ? results[4].GesamtBrutto : 0.0, true, false, false));
        // The leading "-" or "+" is only label text; each amount is passed on exactly as the
        // calculation result holds it.
        rows.Add(new SalaryReportWriter.ComparisonRow("- vertragliche Entgeltoptimierung", results[0].VertraglicheEntgeltoptimierung, results[1].VertraglicheEntgeltoptimierung, results[2].VertraglicheEntgeltoptimierung, (state.columnCount > 3) ? results[3].VertraglicheEntgeltoptimierung : 0.0, (state.columnCount > 4) ? results[4].VertraglicheEntgeltoptimierung : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("- Lohnbausteine (on top)", results[0].LohnkonzeptOnTop, results[1].LohnkonzeptOnTop, results[2].LohnkonzeptOnTop, (state.columnCount > 3) ? results[3].LohnkonzeptOnTop : 0.0, (state.columnCount > 4) ? results[4].LohnkonzeptOnTop : 0.0, false, false, true));
        // From this row on, the values for indexes 1 and 2 are also guarded, although with at
        // least three results those guards always pick the result value.
        rows.Add(new SalaryReportWriter.ComparisonRow("+ AG-Anteil bAV", results[0].bAVBeitragAG, (state.columnCount > 1) ? results[1].bAVBeitragAG : 0.0, (state.columnCount > 2) ? results[2].bAVBeitragAG : 0.0, (state.columnCount > 3) ? results[3].bAVBeitragAG : 0.0, (state.columnCount > 4) ? results[4].bAVBeitragAG : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Beitrag Zeitwertkonto", results[0].BeitragArbeitszeitwertkonto, (state.columnCount > 1) ? results[1].BeitragArbeitszeitwertkonto : 0.0, (state.columnCount > 2) ? results[2].BeitragArbeitszeitwertkonto : 0.0, (state.columnCount > 3) ? results[3].BeitragArbeitszeitwertkonto : 0.0, (state.columnCount > 4) ? results[4].BeitragArbeitszeitwertkonto : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Pauschalsteuer", results[0].ErgebnisseAG.Pauschalsteuer, (state.columnCount > 1) ? results[1].ErgebnisseAG.Pauschalsteuer : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.Pauschalsteuer : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.Pauschalsteuer : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.Pauschalsteuer : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Versorgungswerk", results[0].KammerBeitrag, (state.columnCount > 1) ? results[1].KammerBeitrag : 0.0, (state.columnCount > 2) ? results[2].KammerBeitrag : 0.0, (state.columnCount > 3) ? results[3].KammerBeitrag : 0.0, (state.columnCount > 4) ? results[4].KammerBeitrag : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Rentenversicherung", results[0].ErgebnisseAG.RV_Beitrag, (state.columnCount > 1) ? results[1].ErgebnisseAG.RV_Beitrag : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.RV_Beitrag : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.RV_Beitrag : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.RV_Beitrag : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Krankenversicherung", results[0].ErgebnisseAG.KV_Beitrag, (state.columnCount > 1) ? results[1].ErgebnisseAG.KV_Beitrag : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.KV_Beitrag : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.KV_Beitrag : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.KV_Beitrag : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Pflegeversicherung", results[0].ErgebnisseAG.PV_Beitrag, (state.columnCount > 1) ? results[1].ErgebnisseAG.PV_Beitrag : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.PV_Beitrag : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.PV_Beitrag : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.PV_Beitrag : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Arbeitslosenversicherung", results[0].ErgebnisseAG.AV_Beitrag, (state.columnCount > 1) ? results[1].ErgebnisseAG.AV_Beitrag : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.AV_Beitrag : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.AV_Beitrag : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.AV_Beitrag : 0.0, false, false, true));
        // The U1 and U2 labels show the person's health-insurance levy rates as percentages next
        // to the amounts.
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Umlage U1 (" + person.Krankenversicherung.UmlageSatz1.toProzentString(true) + ")", results[0].ErgebnisseAG.UmlageU1, (state.columnCount > 1) ? results[1].ErgebnisseAG.UmlageU1 : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.UmlageU1 : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.UmlageU1 : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.UmlageU1 : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Umlage U2 (" + person.Krankenversicherung.UmlageSatz2.toProzentString(true) + ")", results[0].ErgebnisseAG.UmlageU2, (state.columnCount > 1) ? results[1].ErgebnisseAG.UmlageU2 : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.UmlageU2 : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.UmlageU2 : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.UmlageU2 : 0.0, false, false, true));
        // The U3 rate in the label is looked up for the forecast year, not the current year.
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Insolvenzgeld-Umlage U3 (" + Rechengroessen.UmlageSatzU3(caseFile.Prognosedatum.Year).toProzentString(true) + ")", results[0].ErgebnisseAG.UmlageU3, (state.columnCount > 1) ? results[1].ErgebnisseAG.UmlageU3 : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.UmlageU3 : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.UmlageU3 : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.UmlageU3 : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("- Förderung § 100 EStG", results[0].ZuschussAGP100EStG, (state.columnCount > 1) ? results[1].ZuschussAGP100EStG : 0.0, (state.columnCount > 2) ? results[2].ZuschussAGP100EStG : 0.0, (state.columnCount > 3) ? results[3].ZuschussAGP100EStG : 0.0, (state.columnCount > 4) ? results[4].ZuschussAGP100EStG : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ Berufsgenossenschaftsbeitrag (" + person.Gehaltsangaben.Berufsgenossenschaftsbeitrag.toProzentString(true) + ")", results[0].ErgebnisseAG.Berufsgenossenschaftsbeitrag, (state.columnCount > 1) ? results[1].ErgebnisseAG.Berufsgenossenschaftsbeitrag : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.Berufsgenossenschaftsbeitrag : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.Berufsgenossenschaftsbeitrag : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.Berufsgenossenschaftsbeitrag : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ SOKA-Bau", results[0].ErgebnisseAG.SOKA_BAU, (state.columnCount > 1) ? results[1].ErgebnisseAG.SOKA_BAU : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.SOKA_BAU : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.SOKA_BAU : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.SOKA_BAU : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ PKV Zuschuss AG", results[0].ErgebnisseAG.PKVZuschussAG, (state.columnCount > 1) ? results[1].ErgebnisseAG.PKVZuschussAG : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.PKVZuschussAG : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.PKVZuschussAG : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.PKVZuschussAG : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("+ ZVK Beitrag AG", results[0].ErgebnisseAG.ZVKBeitragAG, (state.columnCount > 1) ? results[1].ErgebnisseAG.ZVKBeitragAG : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.ZVKBeitragAG : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.ZVKBeitragAG : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.ZVKBeitragAG : 0.0, false, false, true));
        rows.Add(new SalaryReportWriter.ComparisonRow("- geltwerter Vorteil", results[0].ErgebnisseAG.GeltwerterVorteilAG, (state.columnCount > 1) ? results[1].ErgebnisseAG.GeltwerterVorteilAG : 0.0, (state.columnCount > 2) ? results[2].ErgebnisseAG.GeltwerterVorteilAG : 0.0, (state.columnCount > 3) ? results[3].ErgebnisseAG.GeltwerterVorteilAG : 0.0, (state.columnCount > 4) ? results[4].ErgebnisseAG.GeltwerterVorteilAG : 0.0, false, false, true));
        // Each extra employer cost item of a result becomes its own row, with the amount in that
        // result's column and 0.0 in all others.
        List<SalaryReportWriter.ComparisonRow> costRows = new List<SalaryReportWriter.ComparisonRow>();
        // A result with an empty AGKosten list adds no rows, and results beyond columnCount are
        // never read.
        if (results[0].AGKosten.Count > 0)
        {
            for (int k = 0; k < results[0].AGKosten.Count; k++)
            {
                costRows.Add(new SalaryReportWriter.ComparisonRow("+ " + results[0].AGKosten[k].Bezeichnung, results[0].AGKosten[k].Betrag, 0.0, 0.0, 0.0, 0.0, false, false, true));
            }
        }
        if (state.columnCount > 1)
        {
            if (results[1].AGKosten.Count > 0)
            {
                for (int l = 0; l < results[1].AGKosten.Count; l++)
                {
                    costRows.Add(new SalaryReportWriter.ComparisonRow("+ " + results[1].AGKosten[l].Bezeichnung, 0.0, results[1].AGKosten[l].Betrag, 0.0, 0.0, 0.0, false, false, true));
                }
            }
        }
        if (state.columnCount > 2)
        {
            if (results[2].AGKosten.Count > 0)
            {
                for (int m = 0; m < results[2].AGKosten.Count; m++)
                {
                    costRows.Add(new SalaryReportWriter.ComparisonRow("+ " + results[2].AGKosten[m].Bezeichnung, 0.0, 0.0, results[2].AGKosten[m].Betrag, 0.0, 0.0, false, false, true));
                }
            }
        }
        if (state.columnCount > 3)
        {
            if (results[3].AGKosten.Count > 0)
            {
                for (int n = 0; n < results[3].AGKosten.Count; n++)
                {
                    costRows.Add(new SalaryReportWriter.ComparisonRow("+ " + results[3].AGKosten[n].Bezeichnung, 0.0, 0.0, 0.0, results[3].AGKosten[n].Betrag, 0.0, false, false, true));
                }
            }
        }
        if (state.columnCount > 4)
        {
            if (results[4].AGKosten.Count > 0)
            {
                for (int o = 0; o < results[4].AGKosten.Count; o++)
                {
                    costRows.Add(new SalaryReportWriter.ComparisonRow("+ " + results[4].AGKosten[o].Bezeichnung, 0.0, 0.0, 0.0, 0.0, results[4].AGKosten[o].Betrag, false, false, true));
                }
            }
        }
        // Duplicate labels are merged from the back: each later row looks for an earlier row with
        // the same label, adds its five values into that row, is removed, and stops searching. For
        // example, the rows "+ Kantine" (v0 = 10), "+ Parken" and "+ Kantine" (v2 = 20) collapse
        // into "+ Kantine" (v0 = 10, v2 = 20) followed by "+ Parken". Each label keeps the
        // position where it first appears.
        for (int outer = costRows.Count - 1; outer > 0; outer--)
        {
            for (int inner = outer - 1; inner >= 0; inner--)
            {
                // Labels are compared exactly, so items whose names differ only in spelling or
                // case stay separate rows. Two items with the same label in one result are summed
                // into that result's column.
                if (costRows[outer].DieBezeichnung == costRows[inner].DieBezeichnung)
                {
                    costRows[inner].v0 += costRows[outer].v0;
                    costRows[inner].v1 += costRows[outer].v1;
                    costRows[inner].v2 += costRows[outer].v2;
                    costRows[inner].v3 += costRows[outer].v3;
                    costRows[inner].v4 += costRows[outer].v4;
                    costRows.RemoveAt(outer);
                    break;
                }
            }
        }
        // The merged cost rows go after the fixed cost rows and before the total, so the total
        // stays last.
        foreach (SalaryReportWriter.ComparisonRow current in costRows)
        {
            rows.Add(current);
        }
        // The total is the calculator's GesamtkostenAG for each result and is not added up from
        // the rows shown above it.
        rows.Add(new SalaryReportWriter.ComparisonRow("Gesamtkosten AG", results[0].GesamtkostenAG, (state.columnCount > 1) ? results[1].GesamtkostenAG : 0.0, (state.columnCount > 2) ? results[2].GesamtkostenAG : 0.0, (state.columnCount > 3) ? results[3].GesamtkostenAG : 0.0, (state.columnCount > 4) ? results[4].GesamtkostenAG : 0.0, true, false, false));
        // Rows enter the table in list order through the shared state, so the table order matches
        // the list order.
        rows.ForEach(new Action<SalaryReportWriter.ComparisonRow>(state.AddComparisonRow));
        // Two more rows follow; the first is left empty above the net-burden row.
        state.table.add_row();
        state.table.add_row();
        state.table.get_cell(1).text = "AG-Aufwand / AG-Überschuss";
        // Only the columns of results[1] and results[2] get a net-burden value; the other value
        // cells of this row stay empty.
        state.table.get_cell(3).text = calculationResult.NettobelastungAGDurchOptimierung.toEuroString(eStringFormatZero.Standard, false);
        state.table.get_cell(4).text = calculationResult.NettobelastungAGDurchOptimierung2.toEuroString(eStringFormatZero.Standard, false);
        state.table.row.Font(PdfConstants.bold_font).Set_Border_TB();
        // Everything is centered first, and the label column is then switched back to left
        // alignment; reversing the two calls would center the labels.
        state.table.all.HAlign(HAlignment.center);
        state.table.get_column(1).HAlign(HAlignment.left);
        // The color of odd rows depends on whether the blue theme is enabled in the options.
        pdfWrapper.AlternateTableColors(state.table, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 2, 0, 1);
        pdfWrapper.RedIfNeg(state.table.all);
        // The table is fully built even when draw is false, so the returned height is the same
        // whether or not anything is drawn.
        if (draw)
        {
            state.table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
        }
        return state.table.GetHeight(-1);
								}
    }
}
