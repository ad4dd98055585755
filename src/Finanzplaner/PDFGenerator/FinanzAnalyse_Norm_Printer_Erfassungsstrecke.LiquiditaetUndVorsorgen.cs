
/*
 * Lays out the PDF pages and sections for liquidity, assets and provisions. DrawItemTable and
 * DrawCashFlowSheet each reset the shared currentY to a fixed top and build four tables on
 * drawingWrapper's last graphics context: a title row, two side-by-side three-column tables and a
 * seven-column totals table. Nothing is drawn until every row is added. The Build…Report methods
 * turn active goals of currentCase, and pensions and insurances of Case3P, into label/detail
 * entries and pass them to BuildFinanzthemaTable or DrawDetailsSection, returning that call's y
 * position. Private liability insurance is left out of the property insurances and shown with the
 * person insurances.
 */
using DrawingWrapper;

using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Ressourcen;
using Finanzplaner.RechnerOnline;

using PdfSharp.Drawing;
using PdfSharp.Pdf;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Reads inData in order: each heading entry starts a group, and each other entry becomes a
        /// row under it. Entries fill the left column until it reaches a height of 14.0, then the
        /// right one. The page ends with totals taken from Results rather than from inData.
        /// </summary>
        private void DrawItemTable(List<FinanzAnalyseNormEinAusgabe> inData, string ueberschrift)
        {
            XColor __27_extern = XColor.FromArgb(127, 127, 127);

            // As shares of SatzSpiegelBreiteQuer, the seven columns are 0.008, 0.37, 0.10, 0.044,
            // 0.008, 0.37 and 0.10. They add up to 1, so columnsW.Sum() is the full width and
            // colLabel is the gap between the two halves.
            double spaceBefore = PdfConstants.SatzSpiegelBreiteQuer * 0.008;
            double spaceBetween = PdfConstants.SatzSpiegelBreiteQuer * 0.37;
            double spaceAfter = PdfConstants.SatzSpiegelBreiteQuer * 0.10;
            double colLabel = PdfConstants.SatzSpiegelBreiteQuer - 2 * spaceBefore - 2 * spaceBetween - 2 * spaceAfter;

            var columnsW = new List<double>() { spaceBefore, spaceBetween, spaceAfter, colLabel, spaceBefore, spaceBetween, spaceAfter };
            var columnsHeader = new List<double>() { spaceBefore, spaceBetween, spaceAfter };

            // Every page starts at the same top position, so whatever currentY held from earlier
            // drawing is discarded.
            currentY = 2.6;


            #region Header
            // The title row puts an icon-font glyph in the narrow first cell and the heading text
            // in the second, and the whole row is greyed through its foreground colour.
            TableNeu_NEU tableHeader = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                new List<double>() { 2.0, 20.0 },
                new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), columnsW.Sum());

            tableHeader.IsMIRINIA = true;
            tableHeader.add_row();

            tableHeader.get_cell(1).IsFipoFontImage = true;
            tableHeader.get_cell(1).Text("Ö");
            tableHeader.get_cell(1).Font(PdfConstants.FontDranevel40);
            tableHeader.get_cell(1).Y_TextOffset(-0.85);

            tableHeader.get_cell(2).Text(ueberschrift);
            tableHeader.get_cell(2).Font(PdfConstants.FontRoboto16Regular);

            tableHeader.row.FgColor(__27_extern);
            // Moving currentY by the title height makes the column tables start directly under it.
            currentY += tableHeader.GetHeight();
            #endregion
            #region Headerzweispaltig
            TableNeu_NEU tltable = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnsHeader,
                new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), columnsHeader.Sum());
            tltable.IsMIRINIA = true;

            // The right table starts after the left half plus the gap: 0.008 + 0.37 + 0.10 + 0.044
            // = 0.522 of the width, measured from the left edge.
            TableNeu_NEU rtable = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnsHeader,
                new XPoint(PdfConstants.RandLochung + spaceBefore + spaceBetween + spaceAfter + colLabel, currentY), drawingWrapper.GetGFXLast(), columnsHeader.Sum());
            rtable.IsMIRINIA = true;
            #endregion

            // The style is passed by ref to every row helper, so one instance carries through all
            // rows of the page, including the totals.
            var barcolors = new RowStyle();
            barcolors.MidDarkColor = XColor.FromArgb(64, 64, 64);
            barcolors.DarkestColor = XColor.FromArgb(23, 23, 23);
            barcolors.MidColor = XColor.FromArgb(126, 126, 126);
            barcolors.LightColor = XColor.FromArgb(214, 214, 214);
            barcolors.NeutralColor = XColor.FromArgb(127, 127, 127);

            barcolors.ColumnWidthRatio = spaceBetween;

            barcolors.Padding2 = 0.1;

            // Tracks whether a heading has been written yet, so that no separator is added before
            // the first group.
            bool first = true;
            TableNeu_NEU etable;

            foreach (FinanzAnalyseNormEinAusgabe fae in inData)
            {
                // The height is checked before each entry, so the entry that crosses 14.0 still
                // goes left. For example, with a height of 13.5 the next heading goes left even if
                // that takes it to 14.3, and the entry after it goes right.
                if (tltable.GetHeight() < 14.0)
                {
                    etable = tltable;
                }
                else
                {
                    etable = rtable;
                }

                if (fae.Ueberschrift)
                {
                    // A border row separates one group from the next, so the table does not open
                    // with a line.
                    if (!first)
                        AddBorderRow(etable, true, false);

                    // A heading row shows its description and value with a glyph and leaves the
                    // right-hand pair empty (null, 0.0).
                    AddValueRow(etable, fae.Beschreibung, fae.Wert, "Ú", null, 0.0, ref barcolors);

                    first = false;
                }
                else
                {
                    // A non-heading entry is added as a spacer row carrying its own description
                    // and value.
                    AddSpacerRow(etable, fae.Beschreibung, fae.Wert, true, false, ref barcolors);
                }
            }

            // Right alignment of the amount column is applied only after all rows exist in both
            // tables.
            tltable.get_column(3).HAlign(HAlignment.Right);

            var ret = rtable.get_column(3).HAlign(HAlignment.Right);

            // The totals start under the taller of the two columns and are then moved 1.9 back up.
            currentY += System.Math.Max(tltable.GetHeight(), rtable.GetHeight());
            currentY -= 1.9;
            #region Ausgabenaddrows
            // The seven columns line up the left and right pairs of the totals with the two halves
            // above.
            TableNeu_NEU cltable = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                            columnsW, new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), columnsHeader.Sum());
            cltable.IsMIRINIA = true;
            cltable.add_row();

            AddBorderRow(cltable, true, true);

            // The first totals line sets the gross assets on the left against the total
            // liabilities on the right.
            AddValueRow(cltable, "Summe Vermögen", Results.Bruttovermoegen, "",
                                "Summe Verbindlichkeiten", Results.SummeVerbindlichkeiten, ref barcolors);
            AddBorderRow(cltable, false, true);
            // The second totals line fills only the right pair, and its label follows the sign of
            // Nettovermoegen: -2000 gives "Unterdeckung", while 0 or more gives "Überschuss".
            AddValueRow(cltable, null, 0,
                                "", Results.Nettovermoegen >= 0 ? "Überschuss" : "Unterdeckung", Results.Nettovermoegen, ref barcolors);

            var ret2 = cltable.get_column(3)
                .HAlign(HAlignment.Right);

            var ret3 = cltable.get_column(7)
                .HAlign(HAlignment.Right);
            #endregion
            // The border colour is set once layout is finished, and the tables are then drawn in
            // order: title, left, right, totals.
            tableHeader.BorderColor = TableBorderColor;
            tltable.BorderColor = TableBorderColor;
            rtable.BorderColor = TableBorderColor;
            cltable.BorderColor = TableBorderColor;

            tableHeader.Draw();
            tltable.Draw();
            rtable.Draw();
            cltable.Draw();
        }


        /// <summary>
        /// Uses the same grid as DrawItemTable, with income in the left table and expenses in the
        /// right one and no height-based split. The totals row compares the two sums.
        /// </summary>
        private void DrawCashFlowSheet()
        {
            XColor __27_extern = XColor.FromArgb(127, 127, 127);

            double spaceBefore = PdfConstants.SatzSpiegelBreiteQuer * 0.008;


            double spaceBetween = PdfConstants.SatzSpiegelBreiteQuer * 0.37;
            double spaceAfter = PdfConstants.SatzSpiegelBreiteQuer * 0.10;

            double colLabel = PdfConstants.SatzSpiegelBreiteQuer - 2 * spaceBefore - 2 * spaceBetween - 2 * spaceAfter;


            var columnsW = new List<double>() { spaceBefore, spaceBetween, spaceAfter, colLabel, spaceBefore, spaceBetween, spaceAfter };
            var columnsHeader = new List<double>() { spaceBefore, spaceBetween, spaceAfter };

            currentY = 2.6;

            #region Header
            TableNeu_NEU tableHeader = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                new List<double>() { 2, 20 },
                new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), columnsW.Sum());

            tableHeader.IsMIRINIA = true;
            tableHeader.add_row();

            tableHeader.get_cell(1).IsFipoFontImage = true;
            tableHeader.get_cell(1).Text("Ö");
            tableHeader.get_cell(1).Font(PdfConstants.FontDranevel40);
            tableHeader.get_cell(1).Y_TextOffset(-0.85);

            tableHeader.get_cell(2).Text("Einnahmen / Ausgaben Situation");
            tableHeader.get_cell(2).Font(PdfConstants.FontRoboto16Regular);

            tableHeader.row.FgColor(__27_extern);
            currentY += tableHeader.GetHeight();
            #endregion
            #region Headerzweispaltig
            TableNeu_NEU ltable = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnsHeader,
                new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), columnsHeader.Sum());
            ltable.IsMIRINIA = true;

            TableNeu_NEU rtable = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnsHeader,
                new XPoint(PdfConstants.RandLochung + spaceBefore + spaceBetween + spaceAfter + colLabel, currentY), drawingWrapper.GetGFXLast(), columnsHeader.Sum());
            rtable.IsMIRINIA = true;
            #endregion

            // A HeaderStyle is used here instead of a RowStyle, with only three colours and the
            // padding set.
            var barcolors = new HeaderStyle();
            barcolors.MidDarkColor = XColor.FromArgb(64, 64, 64);
            barcolors.DarkestColor = XColor.FromArgb(23, 23, 23);
            barcolors.NeutralColor = XColor.FromArgb(127, 127, 127);

            barcolors.Padding2 = 0.1;


            #region Einnahmenaddrows
            // A heading row labels each column before its groups are added.
            AddHeadingRow2(ltable, "Einnahmen");

            bool first = true;
            // Only heading entries produce rows here; other entries are not shown but are still
            // counted in the sums below.
            foreach (FinanzAnalyseNormEinAusgabe fae in IncomeItems)
            {
                if (fae.Ueberschrift)
                {
                    // Groups are separated by a border row, with none before the first heading.
                    if (!first)
                        AddBorderRow2(ltable, true, false);

                    AddCapitalValueRow(ltable, fae.Beschreibung, fae.Wert, "Ú", null, 0.0, ref barcolors);

                    first = false;
                }

            }

            var ret = ltable.get_column(3)
                .HAlign(HAlignment.Right);
            #endregion
            #region Ausgabenaddrows
            AddHeadingRow2(rtable, "Ausgaben");

            first = true;
            // Same group logic as the income column, applied to the expense entries.
            foreach (FinanzAnalyseNormEinAusgabe fae in ExpenseItems)
            {
                if (fae.Ueberschrift)
                {
                    if (!first)
                        AddBorderRow2(rtable, true, false);
                    AddCapitalValueRow(rtable, fae.Beschreibung, fae.Wert, "Ú", null, 0.0, ref barcolors);
                    first = false;
                }
            }

            rtable.get_column(3)
                .HAlign(HAlignment.Right);
            #endregion
            // As in DrawItemTable, the totals start below the taller column and are then moved 1.9
            // back up.
            currentY += System.Math.Max(ltable.GetHeight(), rtable.GetHeight());
            currentY -= 1.9;
            #region Summenaddrows
            TableNeu_NEU cltable = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                            columnsW, new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), columnsHeader.Sum());
            cltable.IsMIRINIA = true;
            cltable.add_row();

            AddBorderRow2(cltable, true, true);

            // The sums cover every entry of each list, headings and others alike.
            var einnahmen1 = IncomeItems.Sum(a => a.Wert);
            var ausgaben1 = ExpenseItems.Sum(a => a.Wert);

            // Income minus expenses, so 3000 income and 3500 expenses give -500, labelled
            // "Unterdeckung". A result of zero counts as "Überschuss".
            var Unterdeckung = einnahmen1 - ausgaben1;

            AddCapitalValueRow(cltable, "Summe Einnahmen", einnahmen1, "",
                                "Summe Ausgaben", ausgaben1, ref barcolors);
            AddBorderRow2(cltable, false, true);
            AddCapitalValueRow(cltable, null, 0,
                                "", Unterdeckung >= 0 ? "Überschuss" : "Unterdeckung", Unterdeckung, ref barcolors);

            var ret2 = cltable.get_column(3)
                .HAlign(HAlignment.Right);

            var ret3 = cltable.get_column(7)
                .HAlign(HAlignment.Right);
            #endregion
            tableHeader.BorderColor = TableBorderColor;
            ltable.BorderColor = TableBorderColor;
            rtable.BorderColor = TableBorderColor;
            cltable.BorderColor = TableBorderColor;

            tableHeader.Draw();
            ltable.Draw();
            rtable.Draw();
            cltable.Draw();
        }


        /// <summary>
        /// Only active customer goals are passed on; inactive ones are left out of the table. Returns
        /// the y position where the table ends.
        /// </summary>
        private double BuildActiveGoalsReport()
        {
            var vermoegenserfassungsstrecken = new List<ZielDetails>();
            foreach (var item in currentCase.Ziele.Kundenziele)
            {
                if (!item.Aktiv)
                    continue;

                vermoegenserfassungsstrecken.Add(item);
            }

            // The list keeps the order of Kundenziele and may be empty. The y position returned by
            // BuildFinanzthemaTable is passed straight back to the caller.
            return BuildFinanzthemaTable(vermoegenserfassungsstrecken);
        }

        /// <summary>
        /// Produces one entry per non-null statutory pension, converted into a Vorsorge core
        /// object, with detail pairs from BuildVorsorgeDetails and a third value that is always 0.
        /// </summary>
        private double BuildStatutoryPensionsReport()
        {
            var vermoegenserfassungsstrecken = new List<ValueTuple<string, List<ValueTuple<string, string>>, double>>();
            foreach (var item in Case3P.GesetzlicheAltersvorsorgen)
            {
                var item2 = item;

                if (item2 != null)
                {
                    Vorsorge v = new Vorsorge();

                    // Each item gets its own new helper and target object, so no converted state
                    // is carried from one pension to the next.
                    item2.ConvertToKern(v, new Fall_3PHelper(false), true);

                    // With Zuordnung set, a null type text still yields a label, because string
                    // concatenation treats null as empty and leaves just the bracketed name.
                    // Without Zuordnung, ?? turns a null type into an empty label.
                    if (item2.Zuordnung != null)
                        vermoegenserfassungsstrecken.Add(new ValueTuple<string, List<ValueTuple<string, string>>, double>(VorsorgeartConverter.Convert(v.Vorsorgeart) + " (" + PersonNameOf(item2.Zuordnung) + ")", BuildVorsorgeDetails(v), 0));
                    else
                        vermoegenserfassungsstrecken.Add(new ValueTuple<string, List<ValueTuple<string, string>>, double>(VorsorgeartConverter.Convert(v.Vorsorgeart) ?? "", BuildVorsorgeDetails(v), 0));
                }
            }

            // PersoenlicheAnredeInTitel switches between the personal "Ihre …" title and the
            // neutral one.
            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre gesetzlichen Altersvorsorgen" : "Gesetzliche Altersvorsorgen";

            // Passes an empty subtitle, an icon glyph, two false flags and the total caption, and
            // returns where the section ends.
            return DrawDetailsSection(title, "", vermoegenserfassungsstrecken, "Þ", false, false, "Gesamtwert");
        }

        /// <summary>
        /// Works like the statutory report, but the conversion also receives currentCase, the label
        /// lists the insured persons, and the details include payments.
        /// </summary>
        private double BuildPrivatePensionsReport()
        {
            var vermoegenserfassungsstrecken = new List<ValueTuple<string, List<ValueTuple<string, string>>, double>>();
            foreach (var item in Case3P.Altersvorsorgen)
            {
                if (item != null)
                {
                    Fall_3PHelper helper = new Fall_3PHelper(false);
                    Vorsorge v = new Vorsorge();
                    item.ConvertToKern(v, helper, currentCase, true);

                    if (item.VersichertePersonen != null)
                        vermoegenserfassungsstrecken.Add(new ValueTuple<string, List<ValueTuple<string, string>>, double>(VorsorgeartConverter.Convert(v.Vorsorgeart) + " (" + PersonNamesOf(item.VersichertePersonen) + ")", BuildVorsorgeDetailsWithPayments(v), 0));
                    else
                        vermoegenserfassungsstrecken.Add(new ValueTuple<string, List<ValueTuple<string, string>>, double>(VorsorgeartConverter.Convert(v.Vorsorgeart) ?? "", BuildVorsorgeDetailsWithPayments(v), 0));
                }
            }

            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre betrieblichen und privaten Altersvorsorgen" : "betriebliche und private Altersvorsorgen";

            return DrawDetailsSection(title, "", vermoegenserfassungsstrecken, "Þ", false, false, "Gesamtwert");
        }

        private double BuildPropertyInsurancesReport()
        {
            var vermoegenserfassungsstrecken = new List<ValueTuple<string, List<ValueTuple<string, string>>, double>>();
            foreach (var item in Case3P.Sachversicherungen)
            {
                if (item != null)
                {
                    // Entries without a line of business are skipped, and private liability
                    // entries are shown in BuildPersonInsurancesReport instead. As a result, each
                    // entry with any other line of business appears only here.
                    if (item.Versicherungssparte == null || item.Versicherungssparte == eSachversicherung3P_VI.PrivatHaftpflicht)
                        continue;

                    Fall_3PHelper helper = new Fall_3PHelper(false);
                    SonstigeVersicherung v = new SonstigeVersicherung();
                    item.ConvertToKern(v, helper, currentCase, true);
                    // Labels are set on the converted object before BuildOtherInsuranceDetails
                    // reads it.
                    v.SetzeBeschriftung();

                    if (item.VersichertePersonen != null)
                        vermoegenserfassungsstrecken.Add(new ValueTuple<string, List<ValueTuple<string, string>>, double>(VersicherungsspartenConverter.Convert(v.Versicherungssparte) + " (" + PersonNamesOf(item.VersichertePersonen) + ")", BuildOtherInsuranceDetails(v), 0));
                    else
                        vermoegenserfassungsstrecken.Add(new ValueTuple<string, List<ValueTuple<string, string>>, double>(VersicherungsspartenConverter.Convert(v.Versicherungssparte) ?? "", BuildOtherInsuranceDetails(v), 0));
                }
            }

            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre Sachversicherungen" : "Sachversicherungen";

            return DrawDetailsSection(title, "", vermoegenserfassungsstrecken, "¼", false, false, "Gesamtwert");
        }

        /// <summary>
        /// Collects (insurance, insured persons) pairs in two passes: all person insurances first,
        /// then the private liability entries from the property list, so liability rows come last.
        /// Rows use BuildOtherInsuranceSummary rather than the full details.
        /// </summary>
        private double BuildPersonInsurancesReport()
        {
            var vermoegenserfassungsstrecken = new List<ValueTuple<string, List<ValueTuple<string, string>>, double>>();
            var items = new List<ValueTuple<SonstigeVersicherung, List<ePerson3P_VI>>>();

            foreach (var item in Case3P.Personenversicherungen)
            {
                if (item != null)
                {
                    Fall_3PHelper helper = new Fall_3PHelper(false);
                    SonstigeVersicherung v = new SonstigeVersicherung();
                    item.ConvertToKern(v, helper, currentCase, true);
                    items.Add(new ValueTuple<SonstigeVersicherung, List<ePerson3P_VI>>(v, item.VersichertePersonen));
                }
            }

            foreach (var item in Case3P.Sachversicherungen)
            {
                if (item != null)
                {
                    // An entry with no line of business fails this test and is skipped here, as it
                    // is in the property report.
                    if (item.Versicherungssparte == eSachversicherung3P_VI.PrivatHaftpflicht)
                    {
                        Fall_3PHelper helper = new Fall_3PHelper(false);
                        SonstigeVersicherung v = new SonstigeVersicherung();
                        item.ConvertToKern(v, helper, currentCase, true);
                        v.SetzeBeschriftung();
                        items.Add(new ValueTuple<SonstigeVersicherung, List<ePerson3P_VI>>(v, item.VersichertePersonen));
                    }
                }
            }

            // Every collected item gets one row, labelled with the line of business and, when
            // that list is set, the insured persons in brackets.
            foreach (var item in items)
            {
                if (item.Item2 != null)
                {
                    vermoegenserfassungsstrecken.Add(new ValueTuple<string, List<ValueTuple<string, string>>, double>(VersicherungsspartenConverter.Convert(item.Item1.Versicherungssparte) + " (" + PersonNamesOf(item.Item2) + ")", BuildOtherInsuranceSummary(item.Item1), 0)); ;
                }
                else
                {
                    vermoegenserfassungsstrecken.Add(new ValueTuple<string, List<ValueTuple<string, string>>, double>(VersicherungsspartenConverter.Convert(item.Item1.Versicherungssparte) ?? "", BuildOtherInsuranceSummary(item.Item1), 0));
                }
            }

            // PersoenlicheAnredeInTitel chooses between the personal and the neutral title.
            string title = MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre Personenversicherungen" : "Personenversicherungen";

            // The section is drawn with the same layout arguments as the other reports, and its
            // end position is returned.
            return DrawDetailsSection(title, "", vermoegenserfassungsstrecken, "Þ", false, false, "Gesamtwert");
        }
    }
}
