/*
 * Gathers the case entries shown in the input summary of a financial analysis PDF and draws its
 * opening sections: the preface, the notes on what can and cannot be expected, a check notice, the
 * early-saving hint, and the personal and family data. The Get methods read lists from currentCase
 * into new lists and drop partner-assigned items whenever hasPartner is false. The drawing methods
 * place TableNeu_NEU tables at the shared currentY on drawingWrapper's last graphics object and
 * return a height. Methods taking shouldDraw can run in a measuring pass that builds the same
 * tables without drawing them. State shared across methods includes currentCase, hasPartner,
 * currentY, settings, columnWidths, outline and accentColor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper.FromPDFGenerator;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using static Finanzplaner.PdfSharp.Extensions;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Only valuables are kept (art, jewellery, collections, other assets; no vehicles or
        /// animals). When there is no partner, the partner's items are dropped.
        /// </summary>
        private List<VermoegensWert> GetAssets()
        {
            // ToList makes a new list, so the later RemoveAll changes only this copy and not
            // currentCase's list.
            var l = currentCase.Vermoegenswerte.Liste
                .Where(x => !x.isFahrzeug() && !x.isTier())
                .ToList();
            if (!hasPartner)
            {
                // Items assigned to the customer or jointly stay; with a partner present, nothing
                // is removed at all.
                l.RemoveAll(v => v.Zuordnung == eZuordnung.Partner);
            }
            return l;
        }

        /// <summary>
        /// The vehicles, grouped by type in a fixed order: cars and motorcycles, watercraft,
        /// aircraft, then other land vehicles. Other asset types are left out. An entry appears only
        /// once, because each one has a single type.
        /// </summary>
        private List<VermoegensWert> GetAllAssets()
        {
            var l = new List<VermoegensWert>();

            l.AddRange(currentCase.Vermoegenswerte.Liste.Where(x =>
                x.ArtVermoegenswert == eArtVermoegenswert.KFZ));
            l.AddRange(currentCase.Vermoegenswerte.Liste.Where(x =>
                x.ArtVermoegenswert == eArtVermoegenswert.Wasserfahrzeug));
            l.AddRange(currentCase.Vermoegenswerte.Liste.Where(x =>
                x.ArtVermoegenswert == eArtVermoegenswert.Luftfahrzeug));
            l.AddRange(currentCase.Vermoegenswerte.Liste.Where(x => x.ArtVermoegenswert == eArtVermoegenswert.SonstigesLandfahrzeug));

            // RemoveAll keeps the relative order of the remaining entries, so the type grouping
            // built above survives the partner filter.
            if (!hasPartner)
            {
                l.RemoveAll(x => x.Zuordnung == eZuordnung.Partner);
            }

            return l;
        }

        /// <summary>
        /// Only building savings contracts are returned (the Bausparguthaben section).
        /// </summary>
        private List<Vorsorge> GetPrecautions()
        {
            // Partner filtering follows the same rule as the other Get methods, so a partner's
            // building savings contract appears only when hasPartner is true.
            var l = currentCase.Vorsorgen.Liste
                .Where(x =>
                    x.Vorsorgeart == eVorsorgeart.Bausparvertrag)
                .ToList();
            if (!hasPartner)
            {
                l.RemoveAll(v => v.Zuordnung == eZuordnung.Partner);
            }
            return l;
        }

        /// <summary>
        /// Returns every participation regardless of kind, as a copy of the case list, with partner
        /// entries removed when there is no partner.
        /// </summary>
        private List<Beteiligung> GetParticipations()
        {
            var l = currentCase.Beteiligungen.Liste.ToList();
            if (!hasPartner)
            {
                l.RemoveAll(v => v.Zuordnung == eZuordnung.Partner);
            }
            return l;
        }

        /// <summary>
        /// Filters by loan type first; the partner check reads the assignment from each loan's
        /// Eingaben. For example, with no partner, a loan of the requested type whose
        /// Eingaben.Zuordnung is Partner is dropped, while a customer loan of the same type is
        /// kept.
        /// </summary>
        private List<Finanzierungsrechner.Finanzierungsrechner> GetLoansByType(eDarlehenTyp darlehenTyp)
        {
            var l = currentCase.Darlehen.Liste.Where(x => x.DarlehenTyp == darlehenTyp).ToList();
            if (!hasPartner)
            {
                l.RemoveAll(x => x.Eingaben.Zuordnung == eZuordnung.Partner);
            }
            return l;
        }


        /// <summary>
        /// Returns the height the preface would take, so it can be called with shouldDraw false to
        /// measure without drawing. In that mode the page count and the outline stay untouched, and
        /// neither the "Vorwort" title table nor the text is drawn.
        /// </summary>
        private double DrawPreface(bool shouldDraw)
        {
            // The title table sits 7 units right of the margin and 2 units above currentY;
            // currentY itself is not advanced by this method.
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnWidths, new XPoint(PdfConstants.RandLochung + 7, currentY - 2),
                drawingWrapper.GetGFXLast(), PdfConstants.table_width);

            if (shouldDraw)
            {
                // In drawing mode the page counter is raised here and again before the second
                // table, so a drawn preface advances it twice.
                drawingWrapper.IncreasePageNumber();
            }

            table.add_row();
            var celll = table.get_cell(1).Text("Vorwort");
            table.get_row(1).Font(PdfConstants.FontRoboto16Regular);

            table.IsMIRINIA = true;
            if (shouldDraw)
            {
                table.Draw();
            }

            // The body table replaces the title table at the same currentY but without the extra
            // offset; only this second table's height is returned, so the title table's height is
            // not part of the result.
            table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnWidths, new XPoint(PdfConstants.RandLochung, currentY),
                drawingWrapper.GetGFXLast(), PdfConstants.table_width);
            var kurzTexte = new FinanzAnalyseNorm_KurzTexte();
            var str1 = kurzTexte.VorwortWasKannErwartetWerdenUeberschrift;
            if (shouldDraw)
            {
                drawingWrapper.IncreasePageNumber();
                // The outline entry for this heading is pinned to level or page 1, whereas
                // DrawNotExpectedSection passes the wrapper's current page count.
                outline.Add(str1, 1);
            }

            table.IsMIRINIA = true;
            table.add_row();
            table.get_cell(1).Width(PdfConstants.table_width);
            var cell = table.get_cell(1).Text(str1);
            var cell2 = table.get_cell(1).HAlign(HAlignment.center);

            table.add_row();
            table.add_row();

            // HTML tags are stripped because the text is laid out as plain table text.
            var str2 = kurzTexte.VorwortWasKannErwartetWerdenBeschreibung.RemoveHTMLTags();
            var cell5 = table.get_cell(1).Width(PdfConstants.table_width);
            var cell4 = table.get_cell(1)
                .Text(str2);
            // Order matters: all cells get the regular table font first, then row 1 is overridden
            // with the 16-point heading font; swapping the two calls would leave the heading in
            // the table font.
            var fontEnumerable = table.all.Font(PdfConstants.FontFinanzCheckTabellenRegular);
            var fontEnumerable2 = table.get_row(1).Font(PdfConstants.FontRoboto16Regular);
            if (shouldDraw)
            {
                table.Draw();
            }

            // GetHeight is read whether or not Draw ran, which is what lets the measuring pass
            // work.
            return table.GetHeight();
        }

        /// <summary>
        /// Builds the "cannot be expected" block with the same heading-then-text layout as the
        /// preface, at the current currentY and without changing it.
        /// </summary>
        private double DrawNotExpectedSection(bool shouldDraw)
        {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnWidths, new XPoint(PdfConstants.RandLochung, currentY),
                drawingWrapper.GetGFXLast(), PdfConstants.table_width);

            var kurzTexte = new FinanzAnalyseNorm_KurzTexte();
            var str1 = kurzTexte.VorwortWasKannNichtErwartetWerdenUeberschrift;
            if (shouldDraw)
            {
                // The outline entry uses the wrapper's current page count, so it points to the
                // page the section lands on.
                outline.Add(str1, drawingWrapper.getDrawingWrapper().page_count);
            }

            table.add_row();
            var cell5 = table.get_cell(1).Width(PdfConstants.table_width);
            var cell = table.get_cell(1).Text(str1);
            var cell6 = table.get_cell(1).HAlign(HAlignment.center);

            table.IsMIRINIA = true;

            table.add_row();
            table.add_row();
            table.row_height = 5;
            var str2 = kurzTexte.VorwortWasKannNichtErwartetWerdenBeschreibung.RemoveHTMLTags();
            var cell7 = table.get_cell(1).Width(PdfConstants.table_width);
            var cell4 = table.get_cell(1)
                .Text(str2);
            // As in the preface, the font for all cells is set before row 1 gets the heading font.
            var fontEnumerable = table.all.Font(PdfConstants.FontFinanzCheckTabellenRegular);
            var fontEnumerable2 = table.get_row(1).Font(PdfConstants.FontRoboto16Regular);
            if (shouldDraw)
            {
                table.Draw();
            }

            return table.GetHeight();
        }

        /// <summary>
        /// Unlike the other sections this always draws and ignores currentY: it sits at a fixed y
        /// of 27.5, slightly indented from the margin, in 8-point accent colour.
        /// </summary>
        private double DrawCheckNotice()
        {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnWidths, new XPoint(PdfConstants.RandLochung + 5.6, 27.5),
                drawingWrapper.GetGFXLast(), PdfConstants.table_width)
            {
                IsMIRINIA = true
            };
            table.add_row();
            table.get_cell(1).Width(PdfConstants.table_width);
            table.get_cell(1).Text("Bitte prüfen Sie Ihre Angaben auf Richtigkeit");
            table.all.Font(PdfConstants.FontRoboto8Regular);
            table.all.FgColor(accentColor);
            table.Draw();
            return table.GetHeight();
        }

        private double DrawEarlyStartSection(bool shouldDraw)
        {
            // The list stays empty, so DrawDetailsSection receives a heading with no detail
            // groups.
            List<(string title_in_cell, List<(string key, string val)> rows_data, double width)> d =
                new List<(string title_in_cell, List<(string key, string val)> rows_data, double width)>();

            var text = "Früher Beginn zahlt sich aus";
            if (shouldDraw)
            {
                // Heading drawing and the small 1.3 shift below it happen only in drawing mode.
                DrawDetailsSection(text, "", d, "Ú", false, false, "Gesamtwert");
            }

            if (shouldDraw)
            {
                currentY += 1.3;
            }

            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnWidths, new XPoint(PdfConstants.RandLochung, currentY + 1),
                drawingWrapper.GetGFXLast(), PdfConstants.table_width) {IsMIRINIA = true};
            table.add_row();
            table.get_cell(1).Width(PdfConstants.table_width);
            table.get_cell(1).Text("Je später Sie anfangen zu sparen, desto höher steigt das Risiko für Altersarmut.");
            var fontEnumerable = table.all.Font(PdfConstants.FontRoboto10Regular);
            var fontEnumerable2 = table.all.FgColor(accentColor);
            if (shouldDraw)
            {
                table.Draw();
            }

            if (shouldDraw)
            {
                // The chart is drawn with 0.0 as its argument, only in drawing mode.
                DrawAltersarmutChart(0.0);
            }

            // currentY advances by 7.5 in both modes, so a measuring call also moves the cursor.
            currentY += 7.5;

            table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                columnWidths, new XPoint(PdfConstants.RandLochung, currentY),
                drawingWrapper.GetGFXLast(), PdfConstants.table_width) {IsMIRINIA = true};
            table.add_row();
            table.get_cell(1).Width(PdfConstants.table_width);
            // The second hint comes from the retirement plan results and is placed at the advanced
            // currentY.
            var cell = table.get_cell(1).Text(retirementPlan.Ergebnisse.HinweisFrueherBeginn);
            fontEnumerable = table.all.Font(PdfConstants.FontRoboto10Regular);
            fontEnumerable2 = table.all.FgColor(accentColor);
            if (shouldDraw)
            {
                table.Draw();
            }

            // The height is a constant 12.5, not measured from the tables, so it stays the same
            // however long the hint texts are.
            return 12.5;
        }

        /// <summary>
        /// Builds up to three groups for DrawDetailsSection: household, customer, and the partner
        /// only when one exists and PartnerBeruecksichtigen is set.
        /// </summary>
        private double DrawPersonalDataSection()
        {
            var d = new List<(string title_in_cell, List<(string key, string val)> rows_data, double width)>();
            var specialRows2 = new List<(string key, string val)>();
            var specialRows3 = new List<(string key, string val)>();
            var specialRows4 = new List<(string key, string val)>();
            // A null conversion becomes an empty cell text instead of failing later in string
            // handling.
            var familienstand = FamilienstandConverter.Convert(currentCase.Familienstand) ?? "";
            specialRows2.Add(("Familienstand", familienstand));

            if (hasPartner)
            {
                // familienstand is reused as a scratch variable for each converted value below.
                // The yes/no row appears whenever a partner exists, even when the partner is not
                // to be considered.
                familienstand = JaNeinConverter.Convert(currentCase.FinanzanalyseNormEingaben.PartnerBeruecksichtigen);
                specialRows2.Add(("Partner berücksichtigen", familienstand));
            }

            d.Add(("Haushalt", specialRows2, 0));

            // The title is built as salutation, first name, last name and birth date in German
            // short form, behind a NO_POINT marker.
            var kundeText = "NO_POINT" + AnredeConverter.Convert(currentCase.Kunde.Anrede) + " " +
                            currentCase.Kunde.Vorname + " " + currentCase.Kunde.Nachname +
                            " (Geb. " + currentCase.Kunde.Geburtsdatum.toShortGermanDateString() + ")";
            familienstand = BerufsgruppeConverter.GetBerufsgruppeFromAnrede(currentCase.Kunde.Berufsgruppe, currentCase.Kunde.Anrede) ??
                            "";
            // Rows with empty keys show only their values: occupation group, then health insurance
            // type.
            specialRows3.Add(("", familienstand));

            familienstand = KrankenversicherungConverter.Convert(currentCase.Kunde.Krankenversicherung.Versicherungstyp) ?? "";
            specialRows3.Add(("", familienstand));
            // Replace strips the NO_POINT marker before the title is handed on.
            d.Add((kundeText.Replace("NO_POINT", ""), specialRows3, 0));


            // Both conditions are needed; with a partner present but not considered, only two
            // groups are passed, for example household and customer.
            if (hasPartner && currentCase.FinanzanalyseNormEingaben.PartnerBeruecksichtigen)
            {
                var partnerText = "NO_POINT" + AnredeConverter.Convert(currentCase.Partner.Anrede) + " " +
                                  currentCase.Partner.Vorname + " " +
                                  currentCase.Partner.Nachname +
                                  " (Geb. " + currentCase.Partner.Geburtsdatum.toShortGermanDateString() + ")";

                familienstand = BerufsgruppeConverter.GetBerufsgruppeFromAnrede(currentCase.Partner.Berufsgruppe,
                                    currentCase.Partner.Anrede) ??
                                "";
                specialRows4.Add(("", familienstand));


                familienstand = KrankenversicherungConverter.Convert(currentCase.Partner.Krankenversicherung.Versicherungstyp) ??
                                "";
                specialRows4.Add(("", familienstand));
                d.Add((partnerText.Replace("NO_POINT", ""), specialRows4, 0));
            }

            var arztType = "á";

            // The returned height is whatever DrawDetailsSection reports for the assembled groups.
            return this.DrawDetailsSection("Allgemeines", "", d, arztType, true, false, "Gesamtwert");
        }

        /// <summary>
        /// Lists the customer, the partner when hasPartner is true, the marital status and one row
        /// per child in list order, all in one group.
        /// </summary>
        private double DrawFamilySection()
        {
            var d = new List<(string title_in_cell, List<(string key, string val)> rows_data, double width)>();
            var specialRows = new List<(string key, string val)>
            {
                ("Kunde", currentCase.Kunde.Ergebnisse.VollerName + " (geb. am " + currentCase.Kunde.Geburtsdatum.toShortGermanDateString() + ")")
            };
            if (hasPartner)
            {
                specialRows.Add(("Partner", currentCase.Partner.Ergebnisse.VollerName + " (geb. am " + currentCase.Partner.Geburtsdatum.toShortGermanDateString() + ")"));
            }
            specialRows.Add(("Familienstand", FamilienstandConverter.Convert(currentCase.Familienstand) ?? ""));

            if (HasKinder())
            {
                foreach (var k in currentCase.Kinder.Liste)
                {
                    var kr = k.Ergebnisse;
                    specialRows.Add(("Kind", kr.VollerName + " (geb. am " + k.Geburtsdatum.toShortGermanDateString() + ")"));
                }
            }

            // The group title mentions children only when HasKinder is true, matching whether
            // child rows were added.
            d.Add((HasKinder() ? "Familienstand und Kinder" : "Familienstand", specialRows, 0));

            string arztType = "á";
            // Only the WITH_ACH_IMP print mode gets the longer section heading; every other mode
            // uses "Familienstand".
            var str2 = printMode == global::DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck.ePrintMode.WITH_ACH_IMP
                ? "Haushaltsverantwortliche, Familienstand und Kinder"
                : "Familienstand";
            return DrawDetailsSection(str2, "", d, arztType, true, false, "Gesamtwert");
        }

        /// <summary>
        /// Builds but does not draw a single full-width column table half a unit above currentY. It
        /// holds a heading row in 16-point accent colour followed by three empty rows; the caller
        /// must add content and draw it.
        /// </summary>
        private TableNeu_NEU CreateHeadingTable(string str)
        {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                new List<double>
                {
                    PdfConstants.table_width
                }, new XPoint(PdfConstants.RandLochung, currentY - 0.5), drawingWrapper.GetGFXLast(),
                PdfConstants.table_width);

            table.add_row();
            var cell = table.get_cell(1).Text(str);
            var fontEnumerable2 = table.row.Font(PdfConstants.FontRoboto16Regular);
            var fontEnumerable3 = table.row.FgColor(accentColor);

            // The three extra rows stay empty and add space below the heading once the caller
            // draws the table.
            table.add_row();
            table.add_row();
            table.add_row();
            table.IsMIRINIA = true;
            return table;
        }
    }
}
