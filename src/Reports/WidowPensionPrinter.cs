/*
 * Builds the PDF report on survivors' pension provision for one case, for the client, the partner
 * or both in turn, and returns the finished drawing wrapper. BuildDocument reads the print
 * options, picks who is calculated, and runs CalculatePension, which fills the shared pension and
 * person fields read by every Draw method. Most sections are placed by measuring first: a Draw
 * method called with false only builds its table or chart and returns its height. If that height
 * does not fit above the bottom border, a page is added, and a second call with true draws it so
 * currentY can advance. The death-benefits table, the progress table and the notes break pages
 * themselves and return an end position instead. CalculatePension must run after assignment is set
 * and before any Draw method, because all of them read its results.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;

namespace Reports
{
    /// <summary>
    /// Holds the layout state for one report. An instance is meant for a single BuildDocument call,
    /// since that call adds pages to the one wrapper created in the constructor.
    /// </summary>
    internal sealed class WidowPensionPrinter
    {
        /// <summary>
        /// Document wrapper that receives every page, outline entry, table and chart; BuildDocument
        /// returns its drawing wrapper at the end.
        /// </summary>
        private cPDFWrapper_NEU_Derived pdf;

        /// <summary>
        /// Vertical position where the next section starts. Page breaks set it back to
        /// PdfConstants.distance_border_top, and each drawn section moves it down by its height
        /// plus distance_between_tables.
        /// </summary>
        private double currentY; // current y offset

        /// <summary>
        /// Result of the latest CalculatePension call. All Draw methods read their figures from its
        /// Ergebnisse, so after the second CalculatePension the partner's values are printed.
        /// </summary>
        private HinterbliebenenRente pension;

        private Fall caseData;

        /// <summary>
        /// Adult matching the current assignment; the calculation rows, notes and year-view
        /// headline read their inputs from this person's Rentenangaben and SVAngaben.
        /// </summary>
        private Erwachsener person;

        private Einstellungen settings;

        /// <summary>
        /// Which person is calculated. BuildDocument sets it, the two-person loop switches it to
        /// Partner for its second pass, and CalculatePension copies it into the pension object.
        /// </summary>
        private Assignment assignment;

        /// <summary>
        /// Fixed once per BuildDocument call, unlike the local printBoth that the loop flips.
        /// Headlines and notes use it to label sections with the person they belong to.
        /// </summary>
        private bool printBothPersons;

        /// <summary>
        /// Creates the wrapper with the option settings and resource assembly, prepares the
        /// document with its company and title texts, and keeps the case. No calculation happens
        /// here; BuildDocument does that after choosing the assignment.
        /// </summary>
        internal WidowPensionPrinter(Daten data, Einstellungen settings)
        {
            this.settings = settings;
            pdf = new cPDFWrapper_NEU_Derived(this.settings.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("Beispielfirma", "Hinterbliebenenvorsorge");
            caseData = data.Fall;
        }

        internal void CalculatePension()
        {
            // A new calculation object is built on every call, so values from an earlier person
            // never carry over into the next pass.
            pension = new HinterbliebenenRente(caseData);
            pension.Zuordnung = assignment;
            // person has to match the assignment just copied into the pension, because the Draw
            // methods mix pension results with this person's own entries.
            person = assignment == Assignment.Kunde ? caseData.Kunde : caseData.Partner;
            // Runs the calculation in linear mode. It has to finish before any Draw call, since
            // the tables read the Ergebnisse it produces.
            pension.Berechnen(eBerechnungsmodus.Linear);
        }

        /// <summary>
        /// Runs the whole layout and returns the drawing wrapper. The order of sections follows the
        /// options on the print object: the calculation block, repeated per person, then the
        /// age-limit table, the causes-of-death chart, the notice text, and last the header, footer
        /// and cover page.
        /// </summary>
        internal DWrapper BuildDocument(witwenrenten_print_object printObject)
        {
            // Each option is looked up by its display name, so these strings must match the names
            // the print object was given.
            bool printCalculation = printObject.is_option_set("Berechnung");
            bool printBoth = printObject.is_option_set("Kunde und Partner drucken");
            bool printProgressTable = printObject.is_option_set("Verlauf Tabelle");
            // A missing file name falls back to the print object's default; an existing one is
            // kept.
            if (printObject.Filename == null)
            {
                printObject.Filename = printObject.DefaultFilename;
            }
            // A single-person case, or partners who are neither married nor registered, never
            // prints both, whatever option was chosen.
            if (caseData.AnzahlPersonen < 2 || !FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(caseData.Familienstand))
            {
                printBoth = false;
            }
            printBothPersons = printBoth;
            // With both persons the first pass is always the client; otherwise the assignment
            // chosen for the single calculator is used.
            if (printBoth && FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(caseData.Familienstand))
            {
                assignment = Assignment.Kunde;
            }
            else
            {
                assignment = caseData.Zuordnungen.EinzelrechnerZuordnung;
            }
            // Calculates for the chosen person before anything is measured, since even the
            // measuring calls read the results.
            CalculatePension();
            pdf.AddPage(PageOrientation.Portrait);
            // Layout starts at the top border of the first portrait page.
            currentY = PdfConstants.distance_border_top;
            if (printCalculation)
            {
                // Measuring call: with false the table is only built and its height returned. If
                // the top plus this height passes page_height minus the bottom border, a page is
                // added first.
                if (currentY + DrawMasterData(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }
                // Drawing call at the settled position; currentY then moves past the table and the
                // fixed gap between tables.
                currentY += DrawMasterData(true) + PdfConstants.distance_between_tables;
                // Runs once for a single person and twice when both are printed. The exit test at
                // the end of the body decides whether a second pass for the partner follows.
                while (true)
                {
                    // Same measure-then-draw step as for the master data, now for the calculation
                    // table of the current person.
                    if (currentY + DrawCalculation(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                    {
                        pdf.AddPage(PageOrientation.Portrait);
                        currentY = PdfConstants.distance_border_top;
                    }
                    currentY += DrawCalculation(true) + PdfConstants.distance_between_tables;
                    // The death-benefits table is only added when there are entries. It breaks
                    // pages itself and so skips the measure-then-draw check. It returns the
                    // absolute y where it ended, so the result is assigned.
                    if (pension.Ergebnisse.RentenausTodesfallleistungenListe.Count > 0)
                    {
                        currentY = DrawDeathBenefits() + PdfConstants.distance_between_tables;
                    }
                    // The year view, year chart and progress chart all follow the same rule:
                    // measure, add a page if needed, then draw and advance.
                    if (currentY + DrawYearView(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                    {
                        pdf.AddPage(PageOrientation.Portrait);
                        currentY = PdfConstants.distance_border_top;
                    }
                    currentY += DrawYearView(true) + PdfConstants.distance_between_tables;
                    if (currentY + DrawYearChart(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                    {
                        pdf.AddPage(PageOrientation.Portrait);
                        currentY = PdfConstants.distance_border_top;
                    }
                    currentY += DrawYearChart(true) + PdfConstants.distance_between_tables;
                    // The progress table, like the death-benefits table, breaks pages itself and
                    // returns where it ended, so currentY is assigned rather than increased.
                    if (printProgressTable)
                    {
                        currentY = DrawProgressTable() + PdfConstants.distance_between_tables;
                    }
                    if (currentY + DrawProgressChart(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                    {
                        pdf.AddPage(PageOrientation.Portrait);
                        currentY = PdfConstants.distance_border_top;
                    }
                    currentY += DrawProgressChart(true) + PdfConstants.distance_between_tables;
                    // Notes are printed only when the option is set and the current person's
                    // survivor notes have text. They are labelled with the person only when both
                    // persons are printed.
                    if (printObject.is_option_set("Notizen") && NotesTableLayout.HasText(person.SVAngaben.Notizen_Witwenrente))
                    {
                        currentY = NotesTableLayout.DrawNotes(person.SVAngaben.Notizen_Witwenrente, currentY, pdf, settings, false, printBothPersons ? assignment : Assignment.keine, "Notizen", null);
                    }
                    // After the first of two passes the partner becomes the assignment and is
                    // calculated, so the next pass draws the partner's figures.
                    if (printBoth)
                    {
                        assignment = Assignment.Partner;
                        CalculatePension();
                    }
                    // Exit logic: when printBoth was true, lastPass is false and printBoth becomes
                    // false, so exactly one more pass runs. On that pass lastPass is true and the
                    // loop ends. When printBoth started false, the loop ends after the first pass.
                    bool lastPass = !printBoth;
                    printBoth = lastPass;
                    if (lastPass || caseData.AnzahlPersonen < 2)
                    {
                        break;
                    }
                }
            }
            // The same option controls two sections, the age-limit table before the
            // causes-of-death chart and the notice text after it.
            bool printImportantNotice = printObject.is_option_set("Wichtiger Hinweis");
            if (printImportantNotice)
            {
                if (currentY + DrawAgeLimitIncrease(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }
                currentY += DrawAgeLimitIncrease(true) + PdfConstants.distance_between_tables;
            }
            if (printObject.is_option_set("Chart Todesursachen"))
            {
                if (currentY + DrawCausesOfDeathChart(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }
                currentY += DrawCausesOfDeathChart(true) + PdfConstants.distance_between_tables;
            }
            if (printImportantNotice)
            {
                if (currentY + DrawImportantNotice(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    currentY = PdfConstants.distance_border_top;
                }
                currentY += DrawImportantNotice(true) + PdfConstants.distance_between_tables;
            }
            bool useCover = printObject.is_option_set("Deckblatt");
            bool showTOC = printObject.is_option_set("Inhaltsverzeichnis");
            // Cover and table-of-contents flags go into the header, footer and cover information
            // together with the two-line title shown on it.
            HeaderFooterCoverInfo headerFooterCoverInfo = new HeaderFooterCoverInfo(useCover, showTOC, "Berechnung\r\nHinterbliebenenvorsorge");
            Assignment activeOption;
            // The header and cover show both persons only when both were actually printed;
            // otherwise the single calculator's assignment is shown.
            if (printBothPersons && caseData.AnzahlPersonen >= 2)
            {
                activeOption = Assignment.Beide;
            }
            else
            {
                activeOption = caseData.Zuordnungen.EinzelrechnerZuordnung;
            }
            // Headers, footers and the optional cover page are created only after all content
            // pages exist, so they can cover every page added above.
            pdf.CreateHeaderFooterCoverpage(settings, caseData, headerFooterCoverInfo, activeOption, false);
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Builds the long notice text as a two-column table: a narrow first column for dash
        /// bullets and a wide second column for the bullet text. Paragraphs and bold subheadings
        /// are set to Width(17.1) so they span both columns, and empty rows separate the sections.
        /// The height is returned in both modes, so the caller can measure it first.
        /// </summary>
        private double DrawImportantNotice(bool draw)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                0.5, 16.5
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis", false);
            // The outline entry is only added when drawing, so the measuring call leaves no extra
            // bookmark.
            if (draw)
            {
                pdf.add_outline(table.headline);
            }
            table.add_row();
            table.get_cell(1).Text(pension.Ergebnisse.HinweisNeu).Width(17.1);
            table.add_row();
            table.add_row();
            table.get_cell(1).Text("altes Recht").Width(17.1).Font(PdfConstants.bold_font);
            table.add_row();
            table.get_cell(1).Text(pension.Ergebnisse.HinweisAltesRecht).Width(17.1);
            table.add_row();
            // Bullet rows put a dash in column 1 and the text in column 2, so wrapped lines of the
            // text stay indented past the dash.
            table.get_cell(1).text = "-";
            table.get_cell(2).text = pension.Ergebnisse.HinweisAltesRecht2;
            table.add_row();
            table.get_cell(1).Text("-").VAlign(VAlignment.center);
            table.get_cell(2).text = pension.Ergebnisse.HinweisAltesRecht3;
            table.add_row();
            table.add_row();
            table.get_cell(1).Text("Die kleine Witwenrente").Width(17.1).Font(PdfConstants.bold_font);
            table.add_row();
            table.get_cell(1).Text(pension.Ergebnisse.HinweisKleineWR).Width(17.1);
            table.add_row();
            table.get_cell(1).text = "-";
            table.get_cell(2).text = pension.Ergebnisse.HinweisKleineWR2;
            table.add_row();
            table.get_cell(1).text = "-";
            table.get_cell(2).text = pension.Ergebnisse.HinweisKleineWR3;
            table.add_row();
            table.get_cell(1).text = "-";
            table.get_cell(2).text = pension.Ergebnisse.HinweisKleineWR4;
            table.add_row();
            table.get_cell(1).Text(pension.Ergebnisse.HinweisKleineWR5).Width(17.1);
            table.add_row();
            table.add_row();
            table.get_cell(1).Text("Die große Witwenrente").Width(17.1).Font(PdfConstants.bold_font);
            table.add_row();
            table.get_cell(1).Text(pension.Ergebnisse.HinweisGrosseWR).Width(17.1);
            table.add_row();
            table.get_cell(1).text = "-";
            table.get_cell(2).text = pension.Ergebnisse.HinweisGrosseWR2;
            table.add_row();
            table.get_cell(1).text = "-";
            table.get_cell(2).text = pension.Ergebnisse.HinweisGrosseWR3;
            table.add_row();
            table.get_cell(1).Text("-").VAlign(VAlignment.center);
            table.get_cell(2).text = pension.Ergebnisse.HinweisGrosseWR4;
            table.add_row();
            table.get_cell(1).Text(pension.Ergebnisse.HinweisGrosseWR5).Width(17.1);
            table.add_row();
            table.add_row();
            table.get_cell(1).Text("Einkommensanrechnung").Width(17.1).Font(PdfConstants.bold_font);
            table.add_row();
            table.get_cell(1).Text("-").VAlign(VAlignment.center);
            table.get_cell(2).text = pension.Ergebnisse.Hinweis6;
            table.add_row();
            table.get_cell(1).Text("-").VAlign(VAlignment.center);
            table.get_cell(2).text = pension.Ergebnisse.Hinweis7;
            table.add_row();
            table.get_cell(1).Text(pension.Ergebnisse.Hinweis8).Width(17.1);
            // The table is drawn only in drawing mode; in measuring mode the built table is only
            // used for its height.
            if (draw)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return table.GetHeight(-1);
        }

        /// <summary>
        /// Master data table with a label column and one column each for client and partner: names,
        /// birth dates, ages, and gross and net income without special payments. The optional first
        /// row shows the wedding date and the marriage duration.
        /// </summary>
        private double DrawMasterData(bool draw = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                8.0,
                4.5,
                4.0
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Stammdaten", false);
            if (draw)
            {
                pdf.add_outline(table.headline);
            }
            // The wedding row is left out when the wedding date holds DateTime's minimum value,
            // which marks it as not entered.
            if (caseData.Hochzeitsdatum.IsNotMinValue())
            {
                table.add_row();
                table.get_cell(1).text = "Hochzeitsdatum, Verheiratet seit";
                // For a registered partnership the word in the label is swapped, so
                // "Hochzeitsdatum, Verheiratet seit" becomes "Hochzeitsdatum, Eingetragene
                // Lebenspartnerschaft seit".
                if (caseData.Familienstand == eFamilienstand.eingetrageneLebenspartnerschaft)
                {
                    table.get_cell(1).text = table.get_cell(1).text.Replace("Verheiratet", "Eingetragene Lebenspartnerschaft");
                }
                table.get_cell(2).text = caseData.Hochzeitsdatum.ToString("dd.MM.yyyy");
                table.get_cell(3).text = caseData.Ergebnisse.VerheiratetSeit;
            }
            table.add_row();
            table.get_cell(2).text = "Kunde";
            table.get_cell(3).text = "Partner";
            // The row just added is the column header, so only that row is set bold.
            table.row.Font(PdfConstants.bold_font);
            table.add_row();
            table.get_cell(1).text = "Name";
            table.get_cell(2).text = caseData.Kunde.Ergebnisse.VollerNameMitAnrede;
            table.get_cell(3).text = caseData.Partner.Ergebnisse.VollerNameMitAnrede;
            table.add_row();
            table.get_cell(1).text = "Geburtsdatum";
            table.get_cell(2).text = caseData.Kunde.Geburtsdatum.ToShortDateString();
            table.get_cell(3).text = caseData.Partner.Geburtsdatum.ToShortDateString();
            table.add_row();
            table.get_cell(1).text = "Alter";
            table.get_cell(2).text = caseData.Kunde.Ergebnisse.Alter.ToShortString(false);
            table.get_cell(3).text = caseData.Partner.Ergebnisse.Alter.ToShortString(false);
            table.add_row();
            table.get_cell(1).text = "Bruttoeinkommen";
            table.get_cell(2).text = caseData.Kunde.Gehaltsangaben.Ergebnisse.Bruttogehalt_ohne_Sonderzahlungen.toEuroString();
            table.get_cell(3).text = caseData.Partner.Gehaltsangaben.Ergebnisse.Bruttogehalt_ohne_Sonderzahlungen.toEuroString();
            table.add_row();
            table.get_cell(1).text = "Nettoeinkommen";
            table.get_cell(2).text = caseData.Kunde.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen.toEuroString();
            table.get_cell(3).text = caseData.Partner.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen.toEuroString();
            // Applied after every row is filled, so any negative amount in the table is marked,
            // not only amounts added before this call.
            pdf.RedIfNeg(table.all);
            // Columns 2 and 3 hold dates, ages and money values and are right-aligned as a whole,
            // header row included.
            table.get_column(2).HAlign(HAlignment.right);
            table.get_column(3).HAlign(HAlignment.right);
            if (draw)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return table.GetHeight(-1);
        }

        /// <summary>
        /// Calculation table for the current person: age at death, the partner's age at that time,
        /// the survivor's pension after income offset, the optional half-orphan pension, and the
        /// desired net provision. It adds the payout period and explanatory text, plus a block on
        /// existing death benefits when any exist. Unlike the other tables, the draw flag is also
        /// passed to the table constructor.
        /// </summary>
        private double DrawCalculation(bool draw = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                11.5, 1.0, 2.5, 2.0
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, pension.Ergebnisse.BeschriftungBerechnung, draw);
            if (draw)
            {
                pdf.add_outline(table.headline);
            }
            table.add_row();
            table.get_cell(1).text = pension.Ergebnisse.BeschriftungAlterBeiTod;
            // A manually entered age at death takes precedence; only when that field is empty is
            // the calculated age shown.
            if (person.Rentenangaben.Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.IsEmpty())
            {
                table.get_cell(3).text = pension.Ergebnisse.AlterPartnerZumTodesZeitpunkt2.ToShortString(false);
            }
            else
            {
                table.get_cell(3).text = person.Rentenangaben.Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.ToShortString(false);
            }
            // Death month and year go in the fourth column next to the age, for example "in
            // 03.2040".
            table.get_cell(4).text = "in " + pension.Ergebnisse.TodesZeitpunkt.ToString("MM.yyyy");
            table.add_row();
            table.get_cell(1).text = pension.Ergebnisse.BeschriftungAlterBeiTodPartner;
            table.get_cell(3).text = pension.Ergebnisse.AlterPartnerZumTodesZeitpunkt.Text;
            table.add_row();
            table.get_cell(1).text = pension.Ergebnisse.HinterbliebenenRenteTyp;
            table.get_cell(3).text = pension.Ergebnisse.HinterbliebenenRenteNachAnrechnung.toEuroString();
            // The half-orphan row appears only when that amount is not exactly zero.
            if (pension.Ergebnisse.HalbWaisenRenten != 0.0)
            {
                table.add_row();
                table.get_cell(1).text = "Halbwaisenrente (10%)";
                table.get_cell(3).text = pension.Ergebnisse.HalbWaisenRenten.toEuroString();
            }
            table.add_row();
            table.get_cell(1).text = "gewünschte Netto-Versorgung";
            // A desired provision of zero counts as not entered, and the calculated sum of net
            // income is shown instead.
            if (person.Rentenangaben.gewuenschte_Hinterbliebenenversorgung != 0.0)
            {
                table.get_cell(3).text = person.Rentenangaben.gewuenschte_Hinterbliebenenversorgung.toEuroString();
            }
            else
            {
                table.get_cell(3).text = pension.Ergebnisse.SummeNettoeinkommen.toEuroString();
            }
            // The growth rate is shown beside the desired amount only when it is not zero.
            if (person.Rentenangaben.gewuenschte_Hinterbliebenenversorgung_Dynamik != 0.0)
            {
                table.get_cell(4).text = "Dynamik " + person.Rentenangaben.gewuenschte_Hinterbliebenenversorgung_Dynamik.toProzentString(true);
            }
            // Reference text naming the death month; it is appended below the pension hint in one
            // full-width row.
            string hint = "Der Berechnungsweg bezieht sich auf den Zeitpunkt " + pension.Ergebnisse.TodesZeitpunkt.ToString("MM.yyyy") + ". Die Rentenhöhe kann zu eine späteren Zeitpunkt hiervon abweichen.";
            table.add_row();
            table.get_cell(1).text = "Ausgleich der Versorgungslücke bis";
            table.get_cell(3).text = VerrentungBisConverter.Convert(person.Rentenangaben.HinterbliebenenversorgungAuszahlungsdauerVorgabe);
            table.get_cell(4).text = person.Rentenangaben.Ergebnisse.HinterbliebenenversorgungAuszahlungsdauer.ToShortString(false);
            table.add_row();
            table.add_row();
            // The empty row before it adds spacing. This row spans all columns at Width(17.0) and
            // holds the pension hint, a blank line and the reference text.
            table.get_cell(1).Text(pension.Ergebnisse.HinweisRente + "\r\n\r\n" + hint).Width(17.0);
            // The death-benefit rows appear only when existing death benefits are not zero: their
            // amount, the annuity yield, the monthly withdrawal, and an explanation.
            if (pension.Ergebnisse.vorhandeneTodesfallleistungen != 0.0)
            {
                table.add_row();
                table.get_cell(1).text = "vorhandene Todesfallleistungen";
                table.get_cell(3).text = pension.Ergebnisse.vorhandeneTodesfallleistungen.toEuroString();
                table.add_row();
                table.get_cell(1).text = "Verrentungsrendite";
                table.get_cell(3).text = person.Rentenangaben.HinterbliebenenversorgungVerrentungsrendite.toProzentString(true);
                table.add_row();
                table.get_cell(1).text = "monatliche Entnahme aus Todesfallleistungen";
                table.get_cell(3).text = pension.Ergebnisse.RentenausTodesfallleistungen.toEuroString();
                table.add_row();
                // The explanation is stored with HTML tags, which are removed before it is put
                // into a full-width cell.
                table.get_cell(1).Width(17.1).text = StringHelper.RemoveHTMLTags(pension.Ergebnisse.RentenausTodesfallleistungenTTT);
            }
            // Alignment and negative-value colouring are applied after all optional rows, so they
            // also cover rows added conditionally.
            table.get_column(2).HAlign(HAlignment.right);
            table.get_column(3).HAlign(HAlignment.right);
            pdf.RedIfNeg(table.all);
            if (draw)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return table.GetHeight(-1);
        }

        /// <summary>
        /// Monthly breakdown for the forecast year named in the headline: statutory claims, other
        /// income, private contracts, taxes and social insurance, and the resulting gap or surplus
        /// in bold. A full-width note below says the values are annual net values divided by 12.
        /// </summary>
        private double DrawYearView(bool draw = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                12.5, 2.5
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Betrachtung im Jahr " + person.Rentenangaben.WRRentenPrognoseJahr, false);
            if (draw)
            {
                pdf.add_outline(table.headline);
            }
            table.add_row();
            table.get_cell(1).text = "Gesetzliche Ansprüche";
            table.get_cell(2).text = pension.Ergebnisse.Details.Rente.toEuroString();
            table.add_row();
            table.get_cell(1).text = "weitere Einnahmen (Mieten, ...)";
            table.get_cell(2).text = pension.Ergebnisse.Details.WeitereEinnahmen.toEuroString();
            table.add_row();
            table.get_cell(1).text = "private Verträge";
            table.get_cell(2).text = pension.Ergebnisse.Details.VorhandenePrivateBU.toEuroString();
            table.add_row();
            table.get_cell(1).text = "Steuern, SV";
            table.get_cell(2).text = pension.Ergebnisse.Details.SteuernGesamt.toEuroString();
            table.add_row();
            table.get_cell(1).text = "Lücke (-) / Überschuss (+)";
            table.get_cell(2).text = pension.Ergebnisse.Details.VersorgungslueckeGUI.toEuroString();
            // Only the gap or surplus row is set bold, since it is the row just added.
            table.row.Font(PdfConstants.bold_font);
            table.add_row();
            table.add_row();
            table.get_cell(1).Width(17.1).text = "Bei den gezeigten Werte handelt es sich um monatliche Nettowerte, die auf Basis der Jahresnettowerte (geteilt durch 12) ermittelt worden sind.";
            table.get_column(2).HAlign(HAlignment.right);
            pdf.RedIfNeg(table.all);
            if (draw)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return table.GetHeight(-1);
        }

        /// <summary>
        /// Bar chart of the year values with a legend below it. The chart is 7.0 high and runs from
        /// 1.0 inside the left border to 0.5 inside the right border. The legend starts 1.1 below
        /// the chart and is 1.1 high, so the returned height is 7.0 + 1.1 + 1.1 = 9.2 in both
        /// modes.
        /// </summary>
        private double DrawYearChart(bool draw = true)
        {
            ChartData chartData = new ChartData(pension.Ergebnisse.ChartJahr, true, eBarLabelType.EuroWithAutoTextTop, true);
            chartData.use_big_label_font = true;
            chartData.adjust_highest_value_factor = 1.1;
            double chartHeight = 7.0;
            XRect chartArea = new XRect(new XPoint(PdfConstants.distance_border_left + 1.0, currentY), new XPoint(PdfConstants.page_width - PdfConstants.distance_border_right - 0.5, currentY + chartHeight));
            double legendSpacing = 1.1;
            double legendHeight = 1.1;
            XRect legendArea = new XRect(new XPoint(chartArea.Left - 0.0, chartArea.Bottom + legendSpacing), new XPoint(chartArea.Right - 2.5, chartArea.Bottom + legendSpacing + legendHeight));
            // Chart and legend are built in both modes; only the Draw calls below depend on the
            // flag, and the height is a fixed sum that does not depend on them.
            Legend_NEU legend = new Legend_NEU(settings, pdf.GetGFXLast(), legendArea, chartData, 3, Legend_NEU.legend_style.normal, 9999);
            BarChart_ALT barChart = new BarChart_ALT(settings, pdf.GetGFXLast(), chartArea, chartData, ((ChartDescription)pension.Ergebnisse.ChartJahr).Headline.Title, false, 0.0);
            if (draw)
            {
                barChart.Draw();
                legend.Draw();
            }
            return chartHeight + legendSpacing + legendHeight;
        }

        /// <summary>
        /// Bar chart of the ten most common causes of death, built from the chart description in
        /// the results, with a one-column legend below it. The legend box spans from 1.5 to 2.5
        /// below the chart's bottom, so the returned height is 6.0 + 2.5 = 8.5.
        /// </summary>
        private double DrawCausesOfDeathChart(bool draw = true)
        {
            double chartHeight = 6.0;
            if (draw)
            {
                pdf.add_outline("Chart Todesursachen");
            }
            BarChartDescription chartTodesursachen = pension.Ergebnisse.ChartTodesursachen;
            ChartData chartData = new ChartData(chartTodesursachen);
            // Each bar sequence becomes one bar line with its colour, falling back to gray, and
            // its legend text; each entry becomes a bar carrying its value and in-bar text.
            foreach (BarSequence barSequence in chartTodesursachen.BarSequences)
            {
                BarLine barLine = new BarLine(BrushFactory.ToXColorOrGray(barSequence.DefaultBackgroundColorVerlauf), barSequence.BeschriftungLegende);
                barSequence.EntriesList.Reverse();
                foreach (BarEntry entry in barSequence.EntriesList)
                {
                    barLine.Add(new Bar(entry.Value, entry.TextinBalken, null));
                }
                chartData.AddBarLine(barLine);
            }
            foreach (XAxisTextEntry xAxisEntry in chartTodesursachen.XAxisSequence.EntriesList)
            {
                // The replacements add a hyphen and a space inside long words, for example
                // "Kreislauferkrankungen" becomes "Kreislauf- erkrankungen", so the axis labels
                // can break onto two lines under narrow bars.
                string text = xAxisEntry.Value;
                text = text.Replace("Kreislauferkrankungen", "Kreislauf- erkrankungen");
                text = text.Replace("Atmungssystems", "Atmungs- systems");
                text = text.Replace("Verdauungssystems", "Verdauungs- systems");
                chartData.AddXLabel(text);
            }
            // The chart area is fixed horizontally, from 3.1 to 18.7, and starts at currentY with
            // the fixed 6.0 height.
            BarChart_ALT barChart = new BarChart_ALT(settings, pdf.GetGFXLast(), new XRect(new XPoint(3.1, currentY), new XPoint(18.7, currentY + chartHeight)), chartData, "Die 10 häufigsten Todesursachen in Deutschland", false, 0.0);
            Legend_NEU legend = new Legend_NEU(settings, pdf.getDrawingWrapper(), new XRect(new XPoint(3.0, currentY + chartHeight + 0.5 + 1.0), new XPoint(7.0, currentY + chartHeight + 0.5 + 2.0)), chartData, 1, Legend_NEU.legend_style.normal, 9999);
            chartData.reverse_label_order = true;
            chartData.force_drawing_every_label = true;
            if (draw)
            {
                barChart.Draw();
                legend.Draw();
            }
            return chartHeight + 2.5;
        }

        /// <summary>
        /// Progress chart that combines the line sequences and the bar sequences of the results'
        /// progress chart in one ChartData, with a legend below. The geometry matches the
        /// causes-of-death chart, so it also reports 6.0 + 2.5 = 8.5.
        /// </summary>
        private double DrawProgressChart(bool draw = true)
        {
            double chartHeight = 6.0;
            if (draw)
            {
                pdf.add_outline("Verlauf");
            }
            BarChartDescription chartVerlauf = pension.Ergebnisse.ChartVerlauf;
            ChartData chartData = new ChartData(chartVerlauf);
            // Lines are added before bars, each with its colour, falling back to gray, and its
            // legend label.
            foreach (LineSequence lineSequence in chartVerlauf.LineSequences)
            {
                Line line = new Line(BrushFactory.ToXColorOrGray(lineSequence.DefaultBackgroundColorVerlauf), lineSequence.BeschriftungLegende, false);
                lineSequence.EntriesList.Reverse();
                foreach (LineEntry entry in lineSequence.EntriesList)
                {
                    line.Add(entry.Value, false);
                }
                chartData.AddLine(line);
            }
            foreach (BarSequence barSequence in chartVerlauf.BarSequences)
            {
                BarLine barLine = new BarLine(BrushFactory.ToXColorOrGray(barSequence.DefaultBackgroundColorVerlauf), barSequence.BeschriftungLegende);
                barSequence.EntriesList.Reverse();
                foreach (BarEntry entry in barSequence.EntriesList)
                {
                    barLine.Add(new Bar(entry.Value, entry.TextinBalken, null));
                }
                chartData.AddBarLine(barLine);
            }
            // Axis labels are taken unchanged here, unlike the causes-of-death chart, which
            // inserts break points into long words.
            foreach (XAxisTextEntry xAxisEntry in chartVerlauf.XAxisSequence.EntriesList)
            {
                chartData.AddXLabel(xAxisEntry.Value);
            }
            BarChart_ALT barChart = new BarChart_ALT(settings, pdf.GetGFXLast(), new XRect(new XPoint(3.1, currentY), new XPoint(18.7, currentY + chartHeight)), chartData, "Verlauf", false, 0.0);
            Legend_NEU legend = new Legend_NEU(settings, pdf.getDrawingWrapper(), new XRect(new XPoint(3.0, currentY + chartHeight + 0.5 + 1.0), new XPoint(7.0, currentY + chartHeight + 0.5 + 2.0)), chartData, 1, Legend_NEU.legend_style.normal, 9999);
            chartData.reverse_label_order = false;
            chartData.force_drawing_every_label = false;
            if (draw)
            {
                barChart.Draw();
                legend.Draw();
            }
            return chartHeight + 2.5;
        }

        /// <summary>
        /// Age-limit section: a one-column table holds the heading text, followed by two
        /// four-column tables side by side. The left one lists the first nine rows of TabellenDaten
        /// and the right one, 8.5 further right, lists all remaining rows.
        /// </summary>
        private double DrawAgeLimitIncrease(bool draw = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                17.1
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Anhebung der Altersgrenze", false);
            table.add_row();
            table.get_cell(1).text = pension.Ergebnisse.TabelleUeberschrift;
            if (draw)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            // The side-by-side tables start 0.5 above the end of the heading table, which pulls
            // them closer to it.
            double tableTop = currentY + table.GetHeight(-1) - 0.5;
            table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                2.5, 2.5, 1.5, 1.5
            }, new XPoint(PdfConstants.distance_border_left, tableTop), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            table.add_row();
            table.get_cell(1).text = pension.Ergebnisse.TabelleSpalte1Ueberschrift;
            table.get_cell(2).text = pension.Ergebnisse.TabelleSpalte2Ueberschrift;
            table.get_cell(3).text = pension.Ergebnisse.TabelleSpalte3Ueberschrift;
            table.get_cell(4).text = pension.Ergebnisse.TabelleSpalte4Ueberschrift;
            table.row.VAlign(VAlignment.middle).HAlign(HAlignment.center).Font(PdfConstants.bold_font);
            // The fixed bound means TabellenDaten needs at least nine entries; fewer would make
            // the index go out of range.
            for (int i = 0; i < 9; i++)
            {
                HinterbliebenenRenteAnhebungData entry = pension.Ergebnisse.TabellenDaten[i];
                table.add_row();
                table.get_cell(1).text = entry.Todesjahr;
                table.get_cell(2).text = entry.AnhebungMonate;
                table.get_cell(3).text = entry.Jahr;
                table.get_cell(4).text = entry.Monat;
                table.row.HAlign(HAlignment.center);
            }
            // Borders and alternating row colours are set before drawing. The colour depends on
            // whether the blue theme is on.
            table.all.borders(5);
            pdf.AlternateTableColors(table, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, 1);
            if (draw)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            // The left table's columns add up to 8.0, so starting this one 8.5 right of the border
            // leaves a 0.5 gap between the two.
            TableNeu_NEU rightTable = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                2.5, 2.5, 1.5, 1.5
            }, new XPoint(PdfConstants.distance_border_left + 8.5, tableTop), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
            rightTable.add_row();
            rightTable.get_cell(1).text = pension.Ergebnisse.TabelleSpalte1Ueberschrift;
            rightTable.get_cell(2).text = pension.Ergebnisse.TabelleSpalte2Ueberschrift;
            rightTable.get_cell(3).text = pension.Ergebnisse.TabelleSpalte3Ueberschrift;
            rightTable.get_cell(4).text = pension.Ergebnisse.TabelleSpalte4Ueberschrift;
            rightTable.row.VAlign(VAlignment.middle).HAlign(HAlignment.center).Font(PdfConstants.bold_font);
            // Starts at index 9, where the left table stopped. With exactly nine entries this
            // table has only its header row.
            for (int j = 9; j < pension.Ergebnisse.TabellenDaten.Count; j++)
            {
                HinterbliebenenRenteAnhebungData entry = pension.Ergebnisse.TabellenDaten[j];
                rightTable.add_row();
                rightTable.get_cell(1).text = entry.Todesjahr;
                rightTable.get_cell(2).text = entry.AnhebungMonate;
                rightTable.get_cell(3).text = entry.Jahr;
                rightTable.get_cell(4).text = entry.Monat;
                rightTable.row.HAlign(HAlignment.center);
            }
            rightTable.all.borders(5);
            pdf.AlternateTableColors(rightTable, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, 1);
            if (draw)
            {
                rightTable.Draw();
            }
            // The reported height is 2.0 plus the right table's height and does not include the
            // left table's height.
            return 2.0 + rightTable.GetHeight(-1);
        }

        /// <summary>
        /// Table of death benefits, each with its payout and monthly withdrawal, drawn at once with
        /// page breaks handled by the table. It returns the y position where it ended, not a
        /// height, which is why the caller assigns the result.
        /// </summary>
        private double DrawDeathBenefits()
        {
            // With no entries 0.0 is returned, which is not a usable end position; BuildDocument
            // calls this only when the list is not empty.
            if (pension.Ergebnisse.RentenausTodesfallleistungenListe.Count == 0)
            {
                return 0.0;
            }
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                10.0, 3.0, 3.0
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, PrintHelpers.getHeadline("Todesfalleistungen | Entnahmen", assignment, printBothPersons), false);
            // There is no separate measuring call here, so the outline entry is added
            // unconditionally.
            pdf.add_outline(table.headline);
            // The first delegate builds the bold header row and the second adds the row for one
            // list index. The last two delegates are empty, so there is no closing row and no
            // final formatting. Drawing starts at currentY.
            return table.draw_with_pagebreak(delegate
            {
                table.add_row();
                table.get_cell(1).HAlign(HAlignment.left).text = "Beschreibung";
                table.get_cell(2).HAlign(HAlignment.right).text = "Todesfalleistung";
                table.get_cell(3).HAlign(HAlignment.right).text = "Entnahme mtl. ";
                table.row.Font(PdfConstants.not_so_small_font_bold).Set_Border_TB().VAlign(VAlignment.middle);
            }, delegate (int index)
            {
                TodesfallLeistungenHelperResultEintrag deathBenefit = pension.Ergebnisse.RentenausTodesfallleistungenListe[index];
                table.add_row();
                table.get_cell(1).text = deathBenefit.Beschreibung;
                table.get_cell(2).HAlign(HAlignment.right).text = deathBenefit.Auszahlung.toEuroString();
                table.get_cell(3).HAlign(HAlignment.right).text = deathBenefit.Entnahme.toEuroString();
                // Rows with an even index are shaded, so the first data row (index 0) and every
                // second one after it get the theme's odd-row colour.
                if (index % 2 == 0)
                {
                    foreach (Cell item in table.row)
                    {
                        item.bg_color = (settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
                    }
                }
                table.row.Font(PdfConstants.not_so_small_font);
            }, delegate
            {
            }, delegate
            {
            }, pension.Ergebnisse.RentenausTodesfallleistungenListe.Count, pdf, currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), 1, false, true, 50.0, null);
        }

        /// <summary>
        /// Year-by-year table over all Jahreswerte: income counted against the pension, the
        /// exemption amount, the reduction, the survivor's and half-orphan pensions, net income,
        /// need and capital. It has a sum row, uses the same page-breaking drawing as the
        /// death-benefits table, and returns the y position where it ended.
        /// </summary>
        private double DrawProgressTable()
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                0.8, 0.8, 2.2, 1.8, 1.8, 1.8, 1.8, 1.8, 2.2, 2.2
            }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, PrintHelpers.getHeadline("Verlauf Tabelle", assignment, printBothPersons), false);
            pdf.add_outline(table.headline);
            return table.draw_with_pagebreak(delegate
            {
                table.add_row();
                table.get_cell(1).HAlign(HAlignment.center).text = "Nr.";
                table.get_cell(2).HAlign(HAlignment.center).text = "Jahr";
                // Header texts use line breaks, and some use hyphens, so they fit the narrow
                // columns over three lines.
                table.get_cell(3).HAlign(HAlignment.right).text = "anrechenbares\r\nEinkommen\r\n(SGB IV § 18b)";
                table.get_cell(4).HAlign(HAlignment.right).text = "Freibetrag für\r\nAnrechnung\r\n(SGB VI § 97)";
                table.get_cell(5).HAlign(HAlignment.right).text = "Kürzung durch Anrechnung";
                table.get_cell(6).HAlign(HAlignment.right).text = "Hinterbliebe-\r\nnenrente\r\nnach Kürzung";
                table.get_cell(7).HAlign(HAlignment.right).text = "Halbwaisen-\r\nRente";
                table.get_cell(8).HAlign(HAlignment.right).text = "Netto-\r\neinkommen";
                table.get_cell(9).HAlign(HAlignment.right).text = "Bedarf";
                table.get_cell(10).HAlign(HAlignment.right).text = "Kapital";
                table.row.Font(PdfConstants.not_so_small_font_bold).Set_Border_TB().VAlign(VAlignment.middle);
            }, delegate (int index)
            {
                HinterbliebenenRenteErgebnisJahr yearResult = pension.Ergebnisse.Jahreswerte[index];
                table.add_row();
                // The running number starts at 1, while the index passed in starts at 0.
                table.get_cell(1).text = (index + 1).ToString();
                table.get_cell(2).text = yearResult.Jahr.ToString();
                table.get_cell(3).text = yearResult.AnrechenbaresEinkommen.toEuroString(eStringFormatZero.fractional_part);
                table.get_cell(4).text = yearResult.Anrechnungsgrenze.toEuroString(eStringFormatZero.fractional_part);
                table.get_cell(5).text = yearResult.KuerzungAnrechnung.toEuroString(eStringFormatZero.fractional_part);
                table.get_cell(6).text = yearResult.HinterbliebenenRente.toEuroString(eStringFormatZero.fractional_part);
                table.get_cell(7).text = yearResult.Halbwaisenrente.toEuroString(eStringFormatZero.fractional_part);
                table.get_cell(8).text = yearResult.Nettoeinkommen.toEuroString();
                table.get_cell(9).text = yearResult.Bedarf.toEuroString(eStringFormatZero.fractional_part);
                table.get_cell(10).text = yearResult.Kapital.toEuroString();
                // Same shading rule as the death-benefits table: even indices, beginning with the
                // first row, get the odd-row colour.
                if (index % 2 == 0)
                {
                    foreach (Cell item in table.row)
                    {
                        item.bg_color = (settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
                    }
                }
                table.row.Font(PdfConstants.not_so_small_font).HAlign(HAlignment.right);
            }, delegate
            {
                // The closing row shows the totals from JahreSumme without cents; the year and
                // capital columns stay empty there.
                table.add_row();
                table.get_cell(1).text = "∑";
                table.get_cell(3).text = pension.Ergebnisse.JahreSumme.AnrechenbaresEinkommen.toEuroStringOhneCents(false, false);
                table.get_cell(4).text = pension.Ergebnisse.JahreSumme.Anrechnungsgrenze.toEuroStringOhneCents(false, false);
                table.get_cell(5).text = pension.Ergebnisse.JahreSumme.KuerzungAnrechnung.toEuroStringOhneCents(false, false);
                table.get_cell(6).text = pension.Ergebnisse.JahreSumme.HinterbliebenenRente.toEuroStringOhneCents(false, false);
                table.get_cell(7).text = pension.Ergebnisse.JahreSumme.Halbwaisenrente.toEuroStringOhneCents(false, false);
                table.get_cell(8).text = pension.Ergebnisse.JahreSumme.Nettoeinkommen.toEuroStringOhneCents(false, false);
                table.get_cell(9).text = pension.Ergebnisse.JahreSumme.Bedarf.toEuroStringOhneCents(false, false);
                table.row.Font(PdfConstants.not_so_small_font_bold).HAlign(HAlignment.right).Set_Border_TB();
            }, delegate
            {
                // Runs after the rows are built, so negative values anywhere, the sum row
                // included, are marked red, and the number and year columns are centred.
                pdf.RedIfNeg(table.all);
                table.get_column(1).HAlign(HAlignment.center);
                table.get_column(2).HAlign(HAlignment.center);
            }, pension.Ergebnisse.Jahreswerte.Count, pdf, currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), 1, false, true, 50.0, null);
        }
    }
}
