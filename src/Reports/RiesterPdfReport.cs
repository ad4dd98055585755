/*
 * Render drives the whole document. It creates the PDF wrapper, resets the section counters and
 * prints data capture, analysis and explanations in that order, then adds header, footer, cover
 * and contents. Section headlines and outline entries take their numbers from two counters, a main
 * number and a sub-section number; Render, Abschnitt and DrawAssetOverviews raise them as sections
 * are printed. y_position is the vertical cursor shared by all print methods. Abschnitt measures a
 * section, breaks the page if needed, draws it and moves the cursor. The children table and the
 * yearly table break over pages themselves through draw_with_pagebreak and hand back the new
 * cursor position.
 */
using DrawingWrapper;

using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;

using PdfSharp.Drawing;

using Settings;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using static Finanzplaner.PdfSharp.Extensions;

namespace Reports
{
    /// <summary>
    /// Builds the printable pension-plan advice report for one case. The plan calculation runs once
    /// in the constructor, and every Print_* method reads its results. Most Print_* methods take a
    /// drucken flag: with false they only lay out and measure, with true they also draw. Each
    /// returns the height used, which callers add to y_position.
    /// </summary>
    internal sealed class RiesterPdfReport
    {
        /// <summary>
        /// Vertical cursor on the current page. Print methods start their tables here, and callers
        /// move it after each section. It is reset to distance_border_top on every new page.
        /// </summary>
        private double y_position = 0;
        /// <summary>
        /// Read by Print_Ausgewaehlte_Parameter and Print_Junktim_Tabelle. Print_80a_Angaben and
        /// Print_Gesamtertrag_Ruhestand compute a local value of their own.
        /// </summary>
        private bool has_spouse;
        /// <summary>
        /// The case being printed, set once in the constructor and read by every section.
        /// </summary>
        private Fall fall;
        /// <summary>
        /// Shortcut to fall.Kunde.Riesterangaben. partner_riester is read the same way from
        /// fall.Partner, even for a one-person case.
        /// </summary>
        private Riesterangaben kunde_riester;
        private Riesterangaben partner_riester;
        /// <summary>
        /// The calculator whose Ergebnis feeds every analysis table and chart.
        /// </summary>
        private RiesterMelreVo riester_rechner;
        /// <summary>
        /// Created at the start of Render. Every Print_* method draws through it and its last
        /// page's graphics, so none of them can run before Render.
        /// </summary>
        private cPDFWrapper_NEU_Derived pdf;

        /// <summary>
        /// LAYOUT
        /// </summary>
        private int saz_nr_abschnitt_gesamt = 1;
        /// <summary>
        /// Starts at 1 here, but Render resets both counters before printing.
        /// </summary>
        private int saz_nr_unterabschnitt = 1;
        /// <summary>
        /// Passed on unchanged to the children table and to the asset table writer.
        /// </summary>
        private double p_normal = 16.0;
        private XColor HeadlineBgColor = new XColor() { R = 242, G = 219, B = 219 };
        private XColor HeadlineBgColor_Neu_dunkel = new XColor() { R = 187, G = 31, B = 55 };
        private Einstellungen e;
        /// <summary>
        /// Cache filled by GetDataPointCollection. It is null until the pie chart is first built.
        /// </summary>
        private DataPointCollection dp_col;
        /// <summary>
        /// Source of the note texts for the explanation pages. Print_Auswertung_gesamt uses its own
        /// new instance instead.
        /// </summary>
        private Finanzplaner.Rechner.RiesterRechner.RiesterTexte riester_texte = new Finanzplaner.Rechner.RiesterRechner.RiesterTexte();
        /// <summary>
        /// Reads the case and settings and runs the calculation up front, so all later sections
        /// work from the same result.
        /// </summary>
        internal RiesterPdfReport(Daten daten, Einstellungen einstellungen)
        {
            // Replaces the field's default dark headline colour with the configured print headline
            // colour.
            HeadlineBgColor_Neu_dunkel = XColorConverter.ConvertColor(einstellungen.Optionen.DruckUeberschriftHintergrund);
            // The same configured colour, read as an XColor so that its R, G and B channels can be
            // blended below.
            XColor hintergrund = XColor.FromArgb(einstellungen.Optionen.DruckUeberschriftHintergrund);
            // Blends the light headline colour as 80 % white plus 20 % of the configured colour.
            // For example, a red channel of 187 gives 0.8 * 255 + 0.2 * 187 = 241.4, truncated to
            // 241. Alpha 51 is about 20 % of 255, which lightens the result further. This
            // overwrites the field's default light colour.
            double level = 0.2;
            XColor hell = XColor.FromArgb(255, 255, 255);
            HeadlineBgColor = XColor.FromArgb(51, (int)(((1.0 - level) * hell.R) + (level * hintergrund.R)), (int)(((1.0 - level) * hell.G) + (level * hintergrund.G)),
                (int)(((1.0 - level) * hell.B) + (level * hintergrund.B)));
            e = einstellungen;
            fall = daten.Fall;
            kunde_riester = fall.Kunde.Riesterangaben;
            partner_riester = fall.Partner.Riesterangaben;
            // Berechnen is called only in the constructor, so every section shows the case as it
            // was when the report was created.
            riester_rechner = new RiesterMelreVo(fall);
            // Must run before any section is printed, because every table reads
            // riester_rechner.Ergebnis.
            riester_rechner.Berechnen();
            // Only married people and registered partners count as having a spouse. Other
            // two-person cases still take the Partner columns through is2Personen checks.
            has_spouse = FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(fall.Familienstand);
        }
        /// <summary>
        /// Builds the section number shown in headlines. A sub-section of 0 gives only the main
        /// number, for example "1"; otherwise it gives "1.2". Sub-sections start at 1 and are
        /// raised before each asset table.
        /// </summary>
        private string GetNrAbschitt()
        {
            // Render sets the sub-section number to 0 right before it adds a main outline entry.
            // Those entries therefore carry only the main number, for example "2", while the
            // tables within read "2.1", "2.2" and so on.
            if (saz_nr_unterabschnitt != 0)
            {
                return saz_nr_abschnitt_gesamt.ToString() + "." + saz_nr_unterabschnitt.ToString();
            }
            return saz_nr_abschnitt_gesamt.ToString();
        }
        /// <summary>
        /// Personal and analysis data page, followed by this plan's input rows. Columns 4 and 5
        /// hold the partner's values and are filled only when the case has two persons.
        /// </summary>
        private double Print_Analyse_Persoenliche_Angaben(bool drucken, OutlineContainer outline)
        {
            // The helper starts the table at y_position and adds the personal and analysis rows.
            // The rows below are appended to the same table through helper.tabelle, so they share
            // its columns and are measured and drawn together.
            PersonendatenPrinterHelper helper = new PersonendatenPrinterHelper(e, fall, pdf, y_position);
            // InitTable takes the numbered headline and the outline. The helper calls that follow
            // add their row groups in the order they are called.
            helper.InitTable(GetNrAbschitt() + " Personendaten / Analysedaten", drucken, outline);
            helper.PrintAnalyseAngabenUndHaushaltsverantwortliche();
            helper.PrintAngabenBerufFinanzenHeadline();
            helper.PrintAngabenBerufFinanzenBundeslandArbeitsstaette();
            helper.PrintAngabenBerufFinanzenKrankenversicherung();
            helper.PrintAngabenBerufFinanzenMonatlichesBrutto();
            helper.PrintRentenangaben();
            TableNeu_NEU t = helper.tabelle;
            t.add_row();
            // Column 1 holds the group label, columns 2 and 4 hold a dash, and column 3 holds the
            // customer's text.
            t.get_cell(1).Font(PdfConstants.bold_font).text = "Riestervorgaben Neuvertrag";
            t.get_cell(2).text = "-";
            // The yes/no text for direct subsidy entitlement comes from JaNeinConverter.
            t.get_cell(3).text = "Unmittelbar zulagenberechtigt? (Sonderausgabenabzug): " + Finanzplaner.JaNeinConverter.Convert(fall.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt);
            // is2Personen decides whether the partner columns are filled. For one person, columns
            // 4 and 5 stay empty.
            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                t.get_cell(4).text = "-";
                t.get_cell(5).text = "Unmittelbar zulagenberechtigt? (Sonderausgabenabzug): " + Finanzplaner.JaNeinConverter.Convert(fall.Partner.Riesterangaben.UnmittelbarZulagenberechtigt);
            }
            // Aligns the row just filled to the top. The formatting calls after each add_row act
            // on that latest row.
            var row = t.row.VAlign(VAlignment.Top).borders(8);
            // The favourability-test results supply the current year's pension-insurable income
            // and the taxable income.
            GuenstigerpruefungErgebnisse gu_ergebnis = fall.Ergebnisse.GetGpErgebnisse();
            t.add_row();
            t.get_cell(2).text = "-";
            // The previous-year income is the entered value, and the current-year income is the
            // favourability-test figure. Both are printed without cents, on two lines of one cell.
            t.get_cell(3).text = "RV-pflichtiger Arbeitslohn Vorjahr: " + fall.Kunde.Riesterangaben.RV_pflichtigesEinkommenvorjahr.toEuroStringOhneCents() +
                "\r\naktuelles Jahr: " + gu_ergebnis.Kunde.RV_pflichtiges_Einkommen_fuer_Riester.toEuroStringOhneCents();
            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                t.get_cell(4).text = "-";
                t.get_cell(5).text = "RV-pflichtiger Arbeitslohn Vorjahr: " + fall.Partner.Riesterangaben.RV_pflichtigesEinkommenvorjahr.toEuroStringOhneCents() +
                    "\r\naktuelles Jahr: " + gu_ergebnis.Partner.RV_pflichtiges_Einkommen_fuer_Riester.toEuroStringOhneCents();
            }
            row = t.row.VAlign(VAlignment.Top);
            t.add_row();
            t.get_cell(2).text = "-";
            // For a single person the taxable income comes from whichever person the single
            // calculator is assigned to. For all other family states it comes from the joint
            // result. If the assignment is neither Kunde nor Partner, the cell stays empty.
            if (fall.Familienstand == eFamilienstand.ledig)
            {
                if (fall.Zuordnungen.EinzelrechnerZuordnung == Assignment.Kunde)
                {
                    t.get_cell(3).text = "zu versteuerndes Einkommen: " + gu_ergebnis.Kunde.ErgebnisJahr.zu_versteuerndes_Einkommen.toEuroString();
                }
                else if (fall.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner)
                {
                    t.get_cell(3).text = "zu versteuerndes Einkommen: " + gu_ergebnis.Partner.ErgebnisJahr.zu_versteuerndes_Einkommen.toEuroString();
                }
            }
            else
            {
                t.get_cell(3).text = "zu versteuerndes Einkommen: " + gu_ergebnis.ErgebnisJahr.zu_versteuerndes_Einkommen.toEuroString();
            }
            t.add_row();
            t.get_cell(2).text = "-";
            // Read through the fields set in the constructor, which were taken from
            // fall.Kunde.Riesterangaben and fall.Partner.Riesterangaben.
            t.get_cell(3).text = "Beginnjahr des Riestervertrages: " + kunde_riester.Beginnjahr.ToString();
            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                t.get_cell(4).text = "-";
                t.get_cell(5).text = "Beginnjahr des Riestervertrages: " + partner_riester.Beginnjahr.ToString();
            }
            t.add_row();
            t.get_cell(2).text = "-";
            // Shows the age followed by the month and year of pension start, as FormatAgeWithDate
            // builds it, but with ToShortString(true).
            t.get_cell(3).text = "Rentenbeginnalter " + fall.Kunde.Riesterangaben.Rentenbeginn.ToShortString(true) + " (in " + fall.Kunde.Riesterangaben.Ergebnisse.RentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                t.get_cell(4).text = "-";
                t.get_cell(5).text = "Rentenbeginnalter " + fall.Partner.Riesterangaben.Rentenbeginn.ToShortString(true) + " (in " + fall.Partner.Riesterangaben.Ergebnisse.RentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
            }
            // The starter-bonus row appears if either person's result marks it visible. The
            // partner is checked only when there are two persons.
            if (fall.Kunde.Riesterangaben.Ergebnisse.ZeigeBerufseinsteigerbonus == eVisibility.Visible || (this.fall.AnzahlPersonen == 2 && fall.Partner.Riesterangaben.Ergebnisse.ZeigeBerufseinsteigerbonus == eVisibility.Visible))
            {
                t.add_row();
                t.get_cell(2).text = "-";
                t.get_cell(3).text = "Berufseinsteigerbonus für unter 25-Jährige berücksichtigen?: " + Finanzplaner.JaNeinConverter.Convert(fall.Kunde.Riesterangaben.Berufseinsteigerbonus_Beruecksichtigen);
                if (FamilienstandConverter.is2Personen(fall.Familienstand))
                {
                    t.get_cell(4).text = "-";
                    t.get_cell(5).text = Finanzplaner.JaNeinConverter.Convert(fall.Partner.Riesterangaben.Berufseinsteigerbonus_Beruecksichtigen);
                }
            }

            t.add_row();
            t.get_cell(2).text = "-";
            // Short text of the contribution target each person is optimised for.
            t.get_cell(3).text = "Optimieren für: " + EigenbeitragsConverter.ConvertShort(fall.Kunde.Riesterangaben.Beitragsvorgabe);
            if (FamilienstandConverter.is2Personen(fall.Familienstand))
            {
                t.get_cell(4).text = "-";
                t.get_cell(5).text = "Optimieren für: " + EigenbeitragsConverter.ConvertShort(fall.Partner.Riesterangaben.Beitragsvorgabe);
            }

            var row2 = t.row.VAlign(VAlignment.Top);
            // The table is drawn only when drucken is true; its height is returned either way.
            if (drucken)
            {
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), e.Optionen.DruckBorder );
            }
            // Print_Seite_Personendaten subtracts the table gap from this height when it moves the
            // cursor.
            return t.GetHeight();
        }
        /// <summary>
        /// Dark headline style: bold text, white on the configured headline colour.
        /// </summary>
        private void ColorHeadline(TableNeu_NEU t)
        {
            t.row.Font(PdfConstants.bold_font).VAlign(VAlignment.Center).BgColor(this.HeadlineBgColor_Neu_dunkel).FgColor(XColors.White);
        }
        /// <summary>
        /// Children table, drawn with automatic page breaks. The first callback writes the header
        /// and is repeated on each new page. The second callback writes one row per list index.
        /// </summary>
        private double Print_Kinder_Angaben(bool drucken, OutlineContainer outline)
        {
            // The four column shares add up to the full landscape type width: 0.15 + 0.15 + 0.15 +
            // 0.55 = 1.0.
            List<double> spalten_breiten = new List<double> { PdfConstants.SatzSpiegelBreiteQuer * 0.15,
                PdfConstants.SatzSpiegelBreiteQuer * 0.15, PdfConstants.SatzSpiegelBreiteQuer * 0.15, PdfConstants.SatzSpiegelBreiteQuer* 0.55 };
            // Starts at RandLochung rather than distance_border_left, and is flagged landscape to
            // match the page opened by Print_Seite_Personendaten.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), spalten_breiten, new XPoint(PdfConstants.RandLochung, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "")
            {
                isQuerformat = true,
            };
            // Body rows use size 9. The header callback switches its own row to size 8 bold.
            t.TableDefaultFont = PdfConstants.GetOpenSansFont(9);
            int row_counter = 1;
            int number_of_extra_rows_on_new_pages = 1;
            // The callbacks come in this order: the header, then one call per index from 0 to
            // Count − 1, then two empty ones. Print_Junktim_Tabelle uses those last two for a
            // total row and final formatting. The returned value is the new cursor position, not a
            // height.
            return t.draw_with_pagebreak(() =>
            {
                t.add_row();
                t.get_cell(1).text = "Kind";
                t.get_cell(2).text = "Geburtsdatum";
                t.get_cell(3).text = "Krankenversicherung";
                t.get_cell(4).text = "Hobbys / Risiken";
                this.ColorHeadline(t);
                var row = t.row.Font(PdfConstants.GetOpenSansFont(8, true, false));
                // Reset in the header callback, so the zebra striping restarts on every page.
                row_counter = 1;
            },
            r =>
            {
                // r runs over the whole list, inactive children included.
                Kind kind = this.fall.Kinder.Liste[r];
                // Inactive children are counted in the row total passed below but produce no row,
                // and they do not advance the stripe counter. As a result, stripes alternate over
                // printed rows only.
                if (kind.Aktiv)
                {
                    t.add_row();
                    t.get_cell(1).text = kind.Ergebnisse.VollerName;
                    // The birth date is followed by the current age in brackets.
                    t.get_cell(2).text = kind.Geburtsdatum.ToShortDateString() + " (" + kind.Ergebnisse.Alter.ToShortString(false) + ")";
                    t.get_cell(3).text = KrankenversicherungConverter.Convert(kind.Krankenversicherungstyp);
                    t.row.VAlign(VAlignment.Top);
                    // row_counter starts at 1 on each page. The first printed child is therefore
                    // white and the second gets the light headline colour.
                    if (row_counter % 2 == 0)
                    {
                        t.row.BgColor(this.HeadlineBgColor);
                    }
                    row_counter++;
                }
            },
            () => { },
            () => { },
            fall.Kinder.Liste.Count,
            pdf, y_position, cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), number_of_extra_rows_on_new_pages, true, false, p_normal, null);
        }
        /// <summary>
        /// Landscape page with personal data and, if there are any, children.
        /// </summary>
        private void Print_Seite_Personendaten(OutlineContainer outline)
        {
            // Personal data always get a fresh landscape page. All later pages of this report are
            // portrait.
            pdf.AddPage(PdfSharp.PageOrientation.Landscape);
            y_position = PdfConstants.distance_border_top;
            // Subtracts the gap here and adds it back below, so the children table starts directly
            // under the personal data.
            y_position += Print_Analyse_Persoenliche_Angaben(true, outline) - PdfConstants.distance_between_tables;
            // The children table is drawn whenever the list has entries, even if all of them are
            // inactive.
            if (fall.Kinder.Liste.Count > 0)
            {
                // The return value of the page-break drawing is assigned as the new position, not
                // added to it.
                y_position = Print_Kinder_Angaben(true, outline);
            }
            // Without children this restores the gap subtracted above. For example, top 2, table
            // height 10 and gap 0.5 give 2 + 9.5 + 0.5 = 12. With children it adds the gap below
            // the children table.
            y_position += PdfConstants.distance_between_tables;
        }
        /// <summary>
        /// Prints the chosen asset overviews. Each non-empty list raises the sub-section number
        /// before printing, so empty lists leave no gap in the numbering.
        /// </summary>
        public void DrawAssetOverviews(OutlineContainer outline, bool altersvorsorgen_drucken, bool geldanlagen_drucken, bool beteiligungen_drucken)
        {
            // The writer draws with the same document, settings, case and colours. It does not
            // share y_position: the position is passed in and replaced by what Print returns.
            VorsorgeTableWriter writer = new VorsorgeTableWriter
            {
                pdf = pdf,
                e = e,
                fall = fall,
                HeadlineBgColor_Neu_dunkel = HeadlineBgColor_Neu_dunkel,
                HeadlineBgColor = HeadlineBgColor,
                p_normal = p_normal,
            };
            // Each group is printed only when its option is set and its list is non-empty.
            if (altersvorsorgen_drucken)
            {
                // Each Get* call receives false. The size of the returned list decides whether a
                // sub-section number is used up.
                List<Vorsorge> altersvorsorgen = writer.GetAltersvorsorgen(false);
                if (altersvorsorgen.Count > 0)
                {
                    saz_nr_unterabschnitt++;
                    // Print returns the position below the table, which replaces y_position; the
                    // gap is added on top. Only this call passes a fifth argument.
                    y_position = writer.Print(y_position, outline, GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerDatenerfassung._print_altersvorsorgen, altersvorsorgen, false) + PdfConstants.distance_between_tables;
                }
            }
            if (geldanlagen_drucken)
            {
                List<Vorsorge> geldanlagen = writer.GetGeldanlagen(false);
                if (geldanlagen.Count > 0)
                {
                    saz_nr_unterabschnitt++;
                    y_position = writer.Print(y_position, outline, GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerDatenerfassung._print_geldanlagen, geldanlagen) + PdfConstants.distance_between_tables;
                }
            }
            if (beteiligungen_drucken)
            {
                List<Beteiligung> beteiligungen = writer.GetBeteiligungen(false);
                if (beteiligungen.Count > 0)
                {
                    saz_nr_unterabschnitt++;
                    y_position = writer.Print(y_position, outline, GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerDatenerfassung._print_beteiligungen, beteiligungen) + PdfConstants.distance_between_tables;
                }
            }
        }
        /// <summary>
        /// The note texts come from RiesterTexte. Each note method draws a bold headline row plus
        /// body rows at y_position and returns the table height.
        /// </summary>
        private double Print_Riester_Allgemeiner_Hinweis_Nichtvergleich_zwischen_S_Z(bool drucken = true)
        {
            // Render passes this method to Abschnitt, which calls it twice, first with drucken
            // false to measure. Only the drawing pass changes the page.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis1_2).Font(PdfConstants.bold_font_10);

            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis1_3;
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        /// <summary>
        /// Note on subsidy amounts with a small year table. It returns the summed height of three
        /// stacked tables measured from y_position.
        /// </summary>
        private double Print_Riester_Allgemeiner_Hinweis_Inflationierung(bool drucken = true)
        {
            // This offset is relative to y_position. Each of the three tables starts at y_position
            // + y_angepasst.
            double y_angepasst = 0;
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis1_4).Font(PdfConstants.bold_font_10);
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            // Subtracting 1 pulls the following table up over the headline table's bottom space.
            y_angepasst += t.GetHeight() - 1;
            // Five fixed columns. Cells use XOffset and Width to shift text out of their nominal
            // column, so changing the widths moves the text.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { 1.75, 2.0, 2.5, 3.9, 6.0 }, new XPoint(PdfConstants.distance_border_left, y_position + y_angepasst), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            // An empty first row with row_height 0.2 separates the headline from the column
            // titles.
            t.row_height = 0.2;
            t.row.Padding(0.005);
            t.add_row();
            t.row_height = 0.1;
            t.row.Padding(0.005);
            // Column 2 cells are widened to 2.5 and shifted 0.5 left in every row, so the
            // basic-subsidy values stay under their title.
            t.get_cell(2).Text("1. Grundzulage").Width(2.5).XOffset(-0.5);
            t.get_cell(3).text = "2. Kinderzulage";
            t.get_cell(4).text = "3. Sonderausgabenabzug";
            t.add_row();
            t.row_height = 0.1;
            t.row.Padding(0.005);
            // The year labels are shifted 0.095 to the right in every row.
            t.get_cell(1).Text("2005").XOffset(0.095);
            t.get_cell(2).Text("76 Euro").Width(2.5).XOffset(-0.5);
            t.get_cell(3).text = "92 Euro";
            t.get_cell(4).text = "bis max. 1.050 Euro";
            t.add_row();
            t.row_height = 0.1;
            t.row.Padding(0.005);
            t.get_cell(1).Text("2006/2007").XOffset(0.095);
            t.get_cell(2).Text("114 Euro").Width(2.5).XOffset(-0.5);
            t.get_cell(3).text = "138 Euro";
            t.get_cell(4).text = "bis max. 1.575 Euro";
            t.add_row();
            t.row_height = 0.1;
            t.row.Padding(0.005);
            t.get_cell(1).Text("ab 2008").XOffset(0.095);
            t.get_cell(2).Text("154 Euro").Width(2.5).XOffset(-0.5);
            // The star points to the footnote in column 5 of the same row.
            t.get_cell(3).Text("*185 Euro");
            t.get_cell(4).Text("bis max. 2.100 Euro");
            // The footnote is widened to 8.0, beyond its 6.0 column, and shifted 1.2 to the left.
            t.get_cell(5).Text("(*300 Euro für ab dem 01.01.2008 Geborene)").Width(8.0).XOffset(-1.2);
            t.add_row();
            t.row_height = 0.1;
            t.row.Padding(0.005);
            t.get_cell(1).Text("ab 2018").XOffset(0.095);
            t.get_cell(2).Text("175 Euro").Width(2.5).XOffset(-0.5);
            t.get_cell(3).Text("*185 Euro");
            t.get_cell(4).Text("bis max. 2.100 Euro");
            t.get_cell(5).Text("(*300 Euro für ab dem 01.01.2008 Geborene)").Width(8.0).XOffset(-1.2);
            // All cells are first aligned right and top, then column 1 goes back to left. In the
            // other order the years would end up right-aligned.
            var rows = t.all.HAlign(HAlignment.Right).VAlign(VAlignment.Top);
            var column_1 = t.get_column(1).HAlign(HAlignment.Left);
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            // Subtracting 0.8 pulls the closing text up toward the year table.
            y_angepasst += t.GetHeight() - 0.8;
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position + y_angepasst), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis1_9;
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            // For example, heights of 1.2, 3.0 and 2.0 give (1.2 − 1) + (3.0 − 0.8) + 2.0 = 4.4,
            // which is returned to the caller.
            y_angepasst += t.GetHeight();
            return y_angepasst;
        }
        /// <summary>
        /// Unlike the other notes, this one starts its table at a local copy of y_position; the
        /// result is the same.
        /// </summary>
        private double Print_Riester_Allgemeiner_Hinweis_Jahresvesteuerung(bool drucken = true)
        {
            double y_angepasst = y_position;
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_angepasst), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis1_10).Font(PdfConstants.bold_font_10);

            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis1_11;

            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        /// <summary>
        /// Returns the headline height minus 1 plus the list table height. The list height is
        /// measured before drawing, which does not change it.
        /// </summary>
        private double Print_Riester_Allgemeiner_Hinweis_Licht(bool drucken = true)
        {
            double y_angepasst = 0;
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis1_12).Font(PdfConstants.bold_font_10);
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            y_angepasst += t.GetHeight() - 1;
            // A single column of width 17. The last row is widened to 18 with Width.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { 17.0 }, new XPoint(PdfConstants.distance_border_left, y_position + y_angepasst), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            t.row_height = 0.2;
            t.row.Padding(0.005);
            t.row_height = 0.1;
            t.row.Padding(0.005);
            t.get_cell(1).text = riester_texte.Hinweis1_13;
            // Each list item is indented by 0.095 from the column edge.
            t.get_cell(1).XOffset(0.095);
            t.add_row();
            t.row_height = 0.1;
            t.row.Padding(0.005);
            t.get_cell(1).text = riester_texte.Hinweis1_14;
            t.get_cell(1).XOffset(0.095);
            t.add_row();
            t.row_height = 0.1;
            t.row.Padding(0.005);
            t.get_cell(1).text = riester_texte.Hinweis1_15;
            t.get_cell(1).XOffset(0.095);
            t.add_row();
            t.row_height = 0.1;
            t.row.Padding(0.005);
            t.get_cell(1).Text(riester_texte.Hinweis1_16).Width(18).XOffset(0.095);
            y_angepasst += t.GetHeight();
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return y_angepasst;
        }
        private double Print_Riester_Allgemeiner_Hinweis_Interventionsmassnahmen(bool drucken = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis1_17).Font(PdfConstants.bold_font_10);
            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis1_18;
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        private double Print_Hinweise_Druckseite2(bool drucken = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis2_1).Font(PdfConstants.bold_font_10);
            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis2_2;
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        private double Print_Riester_Allgemeiner_Hinweis_Zusatzbausteine(bool drucken = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis2_3).Font(PdfConstants.bold_font_10);

            // This note has two body rows, Hinweis2_4 and Hinweis2_5, instead of one.
            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis2_4;
            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis2_5;

            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        private double Print_Riester_Allgemeiner_Hinweis_Ueberschuss(bool drucken = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis2_6).Font(PdfConstants.bold_font_10);
            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis2_7;
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        private double Print_Riester_Allgemeiner_Hinweis_Nutzung_des_Wohnriester(bool drucken = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis2_8).Font(PdfConstants.bold_font_10);
            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis2_9;
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        private double Print_Riester_Allgemeiner_Hinweis_Beteiligung_Dritter(bool drucken = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.Hinweis2_10).Font(PdfConstants.bold_font_10);
            t.add_row();
            t.get_cell(1).text = riester_texte.Hinweis2_11;
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        private double Print_Riester_Allgemeiner_Hinweis_Wichtige_Hinweise(bool drucken = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            t.add_row();
            Cell headline_cell = t.get_cell(1).Text(riester_texte.WichtigerHinweis).Font(PdfConstants.bold_font_10);
            t.add_row();
            t.get_cell(1).text = riester_texte.WichtigerHinweis1;
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        /// <summary>
        /// Table of assumed growth rates. It is added to the outline only when it is actually
        /// drawn.
        /// </summary>
        private double Print_Ausgewaehlte_Parameter(bool drucken, string title, OutlineContainer outline)
        {
            // The widths 14.5 + 2.6 add up to 17.1. The title passed in already carries the
            // section number built by Render.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { 14.5, 2.6 }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, title);
            t.add_row();
            t.get_cell(1).text = "Angenommene Steigerung der Beitragsbemessungsgrenze zur Rentenversicherung und Krankenversicherung, (Rundung gem. § 159 SGB 6)";
            // The contribution-ceiling row is always printed. The rows below depend on the number
            // of persons, the type of health cover and the edition.
            t.get_cell(2).text = fall.BBGSteigerung.toProzentString();
            // && binds tighter than ||. The health-insurance row shows for a single person with
            // private cover, or for a spouse case where either person has private cover.
            if (fall.AnzahlPersonen == 1 && fall.Kunde.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat || (has_spouse && (
                fall.Kunde.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat || fall.Partner.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat)))
            {
                t.add_row();
                t.get_cell(1).text = "Erwartete Beitragssteigerung für PKV- und Pflege-Beitrag bis zum / ab Ruhestandsbeginn";
                t.get_cell(2).text = fall.PKV_Steigerung.toProzentString() + " / " + fall.PKV_SteigerungImRuhestand.toProzentString();
            }
            // The tax-table inflation row appears only in the Premium edition.
            if (Registrierung.FPVersionStatic == eFPVersion.Premium)
            {
                t.add_row();
                t.get_cell(1).text = "Angenommene Inflationierung der Steuertabelle durch Anpassung des Steuertarifs";
                t.get_cell(2).text = fall.Inflationierung_Steuertabelle.toProzentString();
            }
            // AnzahlPersonen decides here, not has_spouse, so an unmarried couple also gets the
            // "Kunde / Partner" row.
            if (fall.AnzahlPersonen == 1)
            {
                t.add_row();
                t.get_cell(1).text = "Angenommene Steigerung des Bruttoeinkommens (Kunde)";
                t.get_cell(2).text = fall.Kunde.Gehaltsangaben.Dynamik.toProzentString();
            }
            else
            {
                t.add_row();
                t.get_cell(1).text = "Angenommene Steigerung des Bruttoeinkommens (Kunde / Partner)";
                t.get_cell(2).text = fall.Kunde.Gehaltsangaben.Dynamik.toProzentString() + " / " + fall.Partner.Gehaltsangaben.Dynamik.toProzentString();
            }
            // Right-aligns the value column in every row.
            var column2 = t.get_column(2).HAlign(HAlignment.Right);
            if (drucken)
            {
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
                // The outline entry takes the page that is current at drawing time, which is after
                // Abschnitt may have started a new page.
                if (outline != null)
                    outline.Add(t.headline, pdf.CurrPageNumber);
            }
            return t.GetHeight();
        }
        /// <summary>
        /// Analysis of the existing contract: the current contribution, the minimum needed for the
        /// full subsidy, the shortfall and the remaining headroom. There is one value column for a
        /// single person and two columns, Kunde and Partner, for spouses.
        /// </summary>
        private double Print_80a_Angaben(bool drucken, OutlineContainer outline)
        {
            // Shadows the field of the same name; both are computed the same way.
            bool has_spouse = FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(fall.Familienstand);
            List<double> spalten_breiten = new List<double>();
            // Column widths add up to 17.1 in both layouts: 8.1 + 4.5 + 4.5 or 8.1 + 9.0.
            spalten_breiten.Add(8.1);
            // Only married people or registered partners get two value columns. Every other case,
            // two unmarried persons included, prints one column.
            if (has_spouse)
            {
                spalten_breiten.Add(4.5);
                spalten_breiten.Add(4.5);
            }
            else
            {
                spalten_breiten.Add(9.0);
            }
            // The headline reads the sub-section number when this method runs. Abschnitt raises
            // that number only after drawing, so measuring and drawing see the same number.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), spalten_breiten, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, GetNrAbschitt() + " "
                + RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_riesterangaben_bestand_str);
            if (drucken)
            {
                if (outline != null)
                    outline.Add(t.headline, pdf.CurrPageNumber);
            }
            // The customer's result is the default. It fills the single value column, or column 2
            // when there is a spouse.
            RiesterMelreVoErgebnisPerson person = riester_rechner.Ergebnis.Kunde;
            // For a single person assigned as Partner, the single value column shows the partner's
            // result.
            if (fall.Familienstand == eFamilienstand.ledig)
            {
                if (fall.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner)
                {
                    person = riester_rechner.Ergebnis.Partner;
                }
            }

            // The heading row is tinted with the light headline colour. The Kunde and Partner
            // labels appear only when there is a spouse.
            t.add_row();
            t.get_cell(1).text = "bestehender Vertrag";
            if (has_spouse)
            {
                t.get_cell(2).text = "Kunde";
                t.get_cell(3).text = "Partner";
            }
            t.row.BgColor(HeadlineBgColor);
            t.add_row();
            t.get_cell(1).text = "Eigenbeitrag / Sparleistung (inkl. Zulagen)";
            // Each value cell pairs the own contribution and the savings as "own contribution /
            // savings", both formatted by toEuroString.
            t.get_cell(2).text = person.AuswertungBestehenderVertrag.Eigenbeitrag.toEuroString() + " / " + person.AuswertungBestehenderVertrag.SparLeistung.toEuroString();
            if (has_spouse)
                t.get_cell(3).text = riester_rechner.Ergebnis.Partner.AuswertungBestehenderVertrag.Eigenbeitrag.toEuroString() + " / " + riester_rechner.Ergebnis.Partner.AuswertungBestehenderVertrag.SparLeistung.toEuroString();

            t.add_row();
            t.get_cell(1).text = "bestehende Zulage";
            t.get_cell(2).text = person.AuswertungBestehenderVertrag.Zulagen.toEuroString();
            if (has_spouse)
                t.get_cell(3).text = riester_rechner.Ergebnis.Partner.AuswertungBestehenderVertrag.Zulagen.toEuroString();

            // Group heading rows carry only a label and the light tint; the values are in the rows
            // that follow.
            t.add_row();
            t.get_cell(1).text = "Mindesteigenbeitrag/-sparleistung (für volle Zulage)";
            t.row.BgColor(HeadlineBgColor);
            t.add_row();
            t.get_cell(1).text = "Mindesteigenbeitrag- /sparleistung für volle Zulage";
            t.get_cell(2).text = person.AuswertungMindesteigenBeitrag.Eigenbeitrag.toEuroString() + " / " + person.AuswertungMindesteigenBeitrag.SparLeistung.toEuroString();
            if (has_spouse)
                t.get_cell(3).text = riester_rechner.Ergebnis.Partner.AuswertungMindesteigenBeitrag.Eigenbeitrag.toEuroString() + " / " + riester_rechner.Ergebnis.Partner.AuswertungMindesteigenBeitrag.SparLeistung.toEuroString();

            t.add_row();
            t.get_cell(1).text = "fehlender Mindesteigenbeitrag / Sparleistung für volle Zulage";
            t.get_cell(2).text = person.AuswertungFehlenderMindesteigenBeitrag.Eigenbeitrag.toEuroString() + " / " + person.AuswertungFehlenderMindesteigenBeitrag.SparLeistung.toEuroString();
            if (has_spouse)
                t.get_cell(3).text = riester_rechner.Ergebnis.Partner.AuswertungFehlenderMindesteigenBeitrag.Eigenbeitrag.toEuroString() + " / " + riester_rechner.Ergebnis.Partner.AuswertungFehlenderMindesteigenBeitrag.SparLeistung.toEuroString();

            t.add_row();
            t.get_cell(1).text = "Maximale Sparleistung";
            t.row.BgColor(HeadlineBgColor);
            t.add_row();
            t.get_cell(1).text = "noch mögliche/r Eigenbeitrag / Sparleistung";
            t.get_cell(2).text = person.AuswertungMoeglicherMaximalbeitrag.Eigenbeitrag.toEuroString() + " / " + person.AuswertungMoeglicherMaximalbeitrag.SparLeistung.toEuroString();
            if (has_spouse)
                t.get_cell(3).text = riester_rechner.Ergebnis.Partner.AuswertungMoeglicherMaximalbeitrag.Eigenbeitrag.toEuroString() + " / " + riester_rechner.Ergebnis.Partner.AuswertungMoeglicherMaximalbeitrag.SparLeistung.toEuroString();
            // Right-aligns the value columns. Column 3 exists only in the spouse layout.
            var column2 = t.get_column(2).HAlign(HAlignment.Right);
            if (has_spouse)
            {
                var column3 = t.get_column(3).HAlign(HAlignment.Right);
            }
            // The offset is 0, so the text shift and the height correction have no effect as
            // written.
            double value = 0;
            if (drucken)
            {
                t.all.Y_TextOffset(-value);
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            }
            return t.GetHeight() - value;
        }
        /// <summary>
        /// Formats an age followed by its month, for example "... (in 05.2040)".
        /// </summary>
        internal static string FormatAgeWithDate(DateTime time, Finanzplaner.Alter rentenbeginn)
        {
            return rentenbeginn.ToShortString(false) + " (in " + time.ToString("MM.yyyy") + ")"; 
        }
        /// <summary>
        /// Explanatory glossary for the result columns. Only the subsidy-rate row uses a computed
        /// text; the others are fixed texts.
        /// </summary>
        private double Print_Auswertung_gesamt(bool drucken, OutlineContainer outline)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { 2.5, 14.6 }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width,
                GetNrAbschitt() + " Auswertung gesamt");
            if (drucken)
            {
                if (outline != null)
                    outline.Add(t.headline, pdf.CurrPageNumber);
            }
            // A new RiesterTexte instance, separate from the field, supplies the six fixed
            // explanations.
            var riester_texte = new Finanzplaner.Rechner.RiesterRechner.RiesterTexte();
            t.add_row();
            t.get_cell(1).text = "Sparleistung";
            t.get_cell(2).text = riester_texte.HinweisAuswertung1;
            t.add_row();
            t.get_cell(1).text = "Eigenbeitrag";
            t.get_cell(2).text = riester_texte.HinweisAuswertung2;
            t.add_row();
            t.get_cell(1).text = "Grundzulage";
            t.get_cell(2).text = riester_texte.HinweisAuswertung3;
            t.add_row();
            t.get_cell(1).text = "Kinderzulage";
            t.get_cell(2).text = riester_texte.HinweisAuswertung4;
            t.add_row();
            t.get_cell(1).text = "Steuerersparnis";
            t.get_cell(2).text = riester_texte.HinweisAuswertung5;
            t.add_row();
            t.get_cell(1).text = "Nettoaufwand";
            t.get_cell(2).text = riester_texte.HinweisAuswertung6;
            t.add_row();
            t.get_cell(1).text = "Förderquote";
            // The subsidy-rate text comes from the calculation result rather than from
            // RiesterTexte.
            t.get_cell(2).text = riester_rechner.Ergebnis.HinweisFoerderung;
            // The label column is medium bold and the explanation column uses a smaller font. Top
            // alignment keeps each label level with the first line of a long explanation.
            var column1 = t.get_column(1).Font(PdfConstants.medium_bold_font);
            var cells3 = t.get_column(2).Font(PdfConstants.not_so_small_font);
            var alle = t.all.VAlign(VAlignment.Top);
            // Zebra striping starts with white rows.
            pdf.AlternateTableColors(t, XColors.White, (e.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor), 0, 0, 1);
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        /// <summary>
        /// Pie chart of net cost, subsidies and tax saving, with a summary table to its right. The
        /// chart and the table share the same y_position, so the returned height is the table's
        /// only.
        /// </summary>
        private double Print_Gesamtergebnis_Diagramm(bool drucken = true)
        {
            // The chart is built on the last page's graphics on both passes, but only the drawing
            // pass paints it.
            PieChart pie_chart = new PieChart(pdf.GetGFXLast(), e);
            pie_chart.Titles.Add(new TextBlock { Text = "Gesamtergebnis der Riester-Förderung", Font = PdfConstants.bold_font_10 });
            // The data points are cached, so the chart always reflects the first calculation read
            // by this instance.
            pie_chart.DataPoints.AddRange(GetDataPointCollection());
            if (drucken)
            {
                // Painted 1.5 left of the left border, 10.3 wide and 7.0 high, starting at
                // y_position like the table beside it.
                pie_chart.Draw(PdfConstants.distance_border_left - 1.5, y_position, 10.3, 7.0);
            }
            double diagramm_breite = 4.5;
            // The table starts 2 * 4.5 = 9 right of the left border and gets the remaining width.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { 5.0, 2.5 }, new XPoint(PdfConstants.distance_border_left + 2 * diagramm_breite, y_position), pdf.GetGFXLast(), PdfConstants.table_width - 2 * diagramm_breite, "");
            // The forecast period runs from the first to the last selected year. With no selected
            // years, "unbekannt" is shown for both ends.
            if (riester_rechner.Ergebnis.AuswahlJahre.Count > 0)
            {
                t.add_row();
                // For example, selected years 2025 to 2060 give "für den Prognosezeitraum von 2025
                // bis 2060".
                t.get_cell(1).Text("Ihre finanziellen Vorteile auf einen Blick\r\nfür den Prognosezeitraum von " + riester_rechner.Ergebnis.AuswahlJahre[0].Jahr.ToString() + " bis "
                    + riester_rechner.Ergebnis.AuswahlJahre[riester_rechner.Ergebnis.AuswahlJahre.Count - 1].Jahr.ToString()).Font(PdfConstants.bold_font);
            }
            else
            {
                t.add_row();
                t.get_cell(1).Text("Ihre finanziellen Vorteile auf einen Blick\r\nfür den Prognosezeitraum von unbekannt bis unbekannt").Font(PdfConstants.bold_font);
            }
            // A single person shows one set of sums, taken from the assigned person. Other cases
            // list Kunde and, with two persons, Partner separately.
            if (fall.Familienstand == eFamilienstand.ledig)
            {
                RiesterMelreVoErgebnisDetailPerson summe = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde;
                if (fall.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner)
                {
                    summe = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner;
                }
                t.add_row();
                t.get_cell(1).text = "Sparleistung";
                t.get_cell(2).text = summe.Sparleistung.toEuroString();
                t.row.Font(PdfConstants.bold_font);
                t.add_row();
                t.get_cell(1).text = "- Grundzulage";
                t.get_cell(2).text = summe.Grundzulage.toEuroString();
                t.add_row();
                t.get_cell(1).text = "- Kinderzulage";
                t.get_cell(2).text = summe.Kinderzulage.toEuroString();
            }
            else
            {
                t.add_row();
                t.get_cell(1).text = "Sparleistung Kunde";
                t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde.Sparleistung.toEuroString();
                t.row.Font(PdfConstants.bold_font);
                if (FamilienstandConverter.is2Personen(fall.Familienstand))
                {
                    t.add_row();
                    t.get_cell(1).text = "Sparleistung Partner";
                    t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner.Sparleistung.toEuroString();
                    t.row.Font(PdfConstants.bold_font);
                }
                t.add_row();
                t.get_cell(1).text = "- Grundzulage Kunde";
                t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde.Grundzulage.toEuroString();
                if (FamilienstandConverter.is2Personen(fall.Familienstand))
                {
                    t.add_row();
                    t.get_cell(1).text = "- Grundzulage Partner";
                    t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner.Grundzulage.toEuroString();
                }
                t.add_row();
                t.get_cell(1).text = "- Kinderzulage Kunde";
                t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde.Kinderzulage.toEuroString();
                // This row is added in every case; without two persons it stays empty.
                t.add_row();
                if (FamilienstandConverter.is2Personen(fall.Familienstand))
                {
                    t.get_cell(1).text = "- Kinderzulage Partner";
                    t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner.Kinderzulage.toEuroString();
                }
            }
            // Tax saving, net cost and subsidy rate always come from the combined sum, also for a
            // single person.
            t.add_row();
            t.get_cell(1).text = "- Zusätzliche Steuerersparnis";
            t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe.Steuerersparnis.toEuroString();
            t.add_row();
            t.get_cell(1).text = "= Ihr Nettoaufwand";
            t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe.Nettoaufwand.toEuroString();
            t.row.Font(PdfConstants.bold_font);
            // An empty row separates the net cost from the subsidy rate.
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "Ihre Förderquote";
            t.get_cell(2).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe.Foerderquote.toProzentString();
            t.row.Font(PdfConstants.bold_font);
            // Gives every cell borders first. The title row's borders are removed below, and the
            // outer table border is switched off.
            t.all.borders(5);
            t.get_column(2).HAlign(HAlignment.Right);
            // The first row is the centred two-line title spanning both columns, without borders.
            t.get_row(1).HAlign(HAlignment.Center).Width(7.5).borders(0);
            t._draw_border = false;
            // Striping skips the first row (the title).
            pdf.AlternateTableColors(t, XColors.White, (e.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor), 1, 0, 1);
            if (drucken)
                t.Draw();
            return t.GetHeight();
        }
        /// <summary>
        /// Projection for the new contract: capital at pension start, optional lump-sum part, gross
        /// and net monthly pension, tax rate in retirement, and break-even.
        /// </summary>
        private double Print_Gesamtertrag_Ruhestand(bool drucken, OutlineContainer outline)
        {
            // Three columns: label, customer and partner. The widths 8.3 + 4.2 + 4 add up to 16.5.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { 8.3, 4.2, 4 }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width,
                GetNrAbschitt() + " Hochrechnung für Neuvertrag");
            if (drucken)
            {
                if (outline != null)
                    outline.Add(t.headline, pdf.CurrPageNumber);
            }
            // A single person gets one value column from the assigned person. All other cases use
            // the customer and partner columns.
            if (fall.Familienstand == eFamilienstand.ledig)
            {
                RiesterMelreVoErgebnisDetailPerson perzu = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde;
                // person supplies the inputs: start age, yields, lump-sum share and tax rate.
                // ergebnis and perzu supply the computed values, and the two are switched to the
                // partner together.
                Erwachsener person = fall.GetPersonFromZuordnung(fall.Zuordnungen.EinzelrechnerZuordnung);

                RiesterMelreVoErgebnisPerson ergebnis = riester_rechner.Ergebnis.Kunde;
                if (fall.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner)
                {
                    perzu = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner;
                    ergebnis = riester_rechner.Ergebnis.Partner;
                }
                // Row shown only when a pension start age in years is set.
                if (person.Riesterangaben.Rentenbeginn.Jahre != 0)
                {
                    t.add_row();
                    t.get_cell(1).text = "Gewünschter Rentenbeginn";
                    if (person.Riesterangaben.Rentenbeginn.Jahre != 0)
                    {
                        // Shows the age followed by the month and year, as FormatAgeWithDate
                        // formats it.
                        t.get_cell(2).text = person.Riesterangaben.Rentenbeginn.ToShortString(false) + " (in " + person.Riesterangaben.Ergebnisse.RentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
                    }
                }
                t.add_row();
                t.get_cell(1).text = "Verrentungskapital";
                t.row.Font(PdfConstants.bold_font);
                t.add_row();
                t.get_cell(1).text = "Summe der Bruttobeiträge";
                t.get_cell(2).text = perzu.Sparleistung.toEuroString();
                t.add_row();
                if (fall.RiesterRechnerEingaben.RealDaten)
                {
                    // RealDaten chooses the wording: "gem. Angebot" for offer data, "Geschätzt"
                    // otherwise. The same choice recurs in the gross and net pension rows.
                    t.get_cell(1).text = "Verrentungskapital gem. Angebot (Rendite " + person.Riesterangaben.RenditeAnsparphase.toProzentString() + ")";
                }
                else
                {
                    t.get_cell(1).text = "Geschätztes Verrentungskapital (Rendite " + person.Riesterangaben.RenditeAnsparphase.toProzentString() + ")";
                }
                t.get_cell(2).text = ergebnis.GeschaetzteAblaufleistung.toEuroString();
                // An empty spacer row before the lump-sum block.
                t.add_row();
                // The lump-sum rows appear only when a lump-sum share is set.
                bool visible = person.Riesterangaben.AnteilAuszahlungEinmalig != 0;
                if (person.Riesterangaben.AnteilAuszahlungEinmalig != 0)
                {
                    t.add_row();
                    t.get_cell(1).text = "Anteil Einmalauszahlung";
                    if (visible)
                    {
                        t.get_cell(2).text = person.Riesterangaben.AnteilAuszahlungEinmalig.toProzentString();
                    }
                    t.add_row();
                    t.get_cell(1).text = "Betrag der Teilauszahlung zum Rentenbeginn";
                    if (visible)
                    {
                        t.get_cell(2).text = ergebnis.AnteilEinmalauszahlung.toEuroString();
                    }
                    t.row.Font(PdfConstants.bold_font);
                }
                // The gross pension block is skipped when the estimated pension is 0.
                if (ergebnis.GeschaetzteRente != 0)
                {
                    t.add_row();
                    if (fall.RiesterRechnerEingaben.RealDaten)
                    {
                        t.get_cell(1).text = "mtl. Brutto-Rente gem. Angebot (Rendite Auszahlung " + person.Riesterangaben.RenditeAuszahlungsphase.toProzentString() + ")";
                        // The long label cell is widened to 10.
                        t.get_cell(1).Width(10);
                    }
                    else
                    {
                        t.get_cell(1).text = "Geschätzte mtl. Brutto-Rente (Rendite Auszahlung " + person.Riesterangaben.RenditeAuszahlungsphase.toProzentString() + ")";
                        t.get_cell(1).Width(10);
                    }
                    t.get_cell(2).text = ergebnis.GeschaetzteRente.toEuroString();
                    t.row.Font(PdfConstants.bold_font);
                }
                // Two add_row calls give an empty spacer row, then the tax-rate row. In this
                // branch the tax-rate and net-pension rows print even when the gross block is
                // skipped.
                t.add_row();
                t.add_row();
                t.get_cell(1).text = "Grenzsteuersatz im Ruhestand";
                t.get_cell(2).text = person.Riesterangaben.SteuersatzRentenphase.toProzentString100();
                t.add_row();
                t.add_row();
                if (fall.RiesterRechnerEingaben.RealDaten)
                {
                    t.get_cell(1).text = "mtl. Netto-Rente";
                }
                else
                {
                    t.get_cell(1).text = "Geschätzte mtl. Netto-Rente";
                }
                t.get_cell(2).Text(ergebnis.GeschaetzteNettoRente.toEuroString());
                t.row.Font(PdfConstants.bold_font);
                if (ergebnis.BreakEvenSichtbar == eVisibility.Visible)
                {
                    t.add_row();
                    t.add_row();
                    t.get_cell(1).text = "Break-Even Alter (Dauer)";
                    // Shows the break-even age, followed by its duration in brackets.
                    t.get_cell(2).text = ergebnis.BreakEvenAlter.ToShortString(false) + " (" + ergebnis.BreakEvenDauer.ToShortString(false) + ")";
                }
                t.get_column(1).HAlign(HAlignment.Left);
                var column3 = t.get_column(2).HAlign(HAlignment.Right);
            }
            else
            {
                bool has_spouse = FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(this.fall.Familienstand);
                // With a spouse, a bold heading row names the Kunde and Partner columns. Otherwise
                // no heading row is added.
                if (has_spouse)
                {
                    t.add_row();
                    t.get_cell(2).text = "Kunde";
                    t.get_cell(3).text = "Partner";
                    t.row.Font(PdfConstants.bold_font);
                }
                Erwachsener kunde = this.fall.Kunde;
                Erwachsener partner = this.fall.Partner;
                // The pension start row shows if either person has an age set, and always when
                // there is no spouse. Cells whose age is 0 stay empty.
                if (kunde.Riesterangaben.Rentenbeginn.Jahre != 0 || partner.Riesterangaben.Rentenbeginn.Jahre != 0 || !has_spouse)
                {
                    t.add_row();
                    t.get_cell(1).text = "Gewünschter Rentenbeginn";
                    if (kunde.Riesterangaben.Rentenbeginn.Jahre != 0)
                    {
                        t.get_cell(2).text = kunde.Riesterangaben.Rentenbeginn.ToShortString(false) + " (in "
                            + kunde.Riesterangaben.Ergebnisse.RentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
                    }
                    if (has_spouse)
                    {
                        if (partner.Riesterangaben.Rentenbeginn.Jahre != 0)
                        {
                            t.get_cell(3).text = partner.Riesterangaben.Rentenbeginn.ToShortString(false) + " (in "
                                + partner.Riesterangaben.Ergebnisse.RentenbeginnZeitpunkt.ToString("MM.yyyy") + ")";
                        }
                    }
                }
                t.add_row();
                t.get_cell(1).text = "Verrentungskapital";
                t.row.Font(PdfConstants.bold_font);
                t.add_row();
                t.get_cell(1).text = "Summe der Bruttobeiträge";
                t.get_cell(2).text = riester_rechner.Ergebnis.Kunde.Sparleistung.toEuroString();
                if (has_spouse)
                {
                    t.get_cell(3).text = riester_rechner.Ergebnis.Partner.Sparleistung.toEuroString();
                }
                t.add_row();
                if (fall.RiesterRechnerEingaben.RealDaten)
                {
                    // The yield shown in the label is always the customer's; no partner yield is
                    // printed.
                    t.get_cell(1).text = "Verrentungskapital gem. Angebot (Rendite " + fall.Kunde.Riesterangaben.RenditeAnsparphase.toProzentString() + ")";
                }
                else
                {
                    t.get_cell(1).text = "Geschätztes Verrentungskapital (Rendite " + fall.Kunde.Riesterangaben.RenditeAnsparphase.toProzentString() + ")";
                }
                t.get_cell(2).text = riester_rechner.Ergebnis.Kunde.GeschaetzteAblaufleistung.toEuroString();
                if (has_spouse)
                {
                    t.get_cell(3).text = riester_rechner.Ergebnis.Partner.GeschaetzteAblaufleistung.toEuroString();
                }
                t.add_row();
                // visible and visible2 decide, cell by cell, whether a value is filled. The
                // condition below decides whether the lump-sum rows exist at all.
                bool visible = kunde.Riesterangaben.AnteilAuszahlungEinmalig != 0;
                bool visible2 = partner.Riesterangaben.AnteilAuszahlungEinmalig != 0;
                // The partner's lump-sum share counts only when there is a spouse.
                if (fall.Kunde.Riesterangaben.AnteilAuszahlungEinmalig != 0 || (has_spouse && fall.Partner.Riesterangaben.AnteilAuszahlungEinmalig != 0))
                {
                    t.add_row();
                    t.get_cell(1).text = "Anteil Einmalauszahlung";
                    if (visible)
                    {
                        t.get_cell(2).text = kunde.Riesterangaben.AnteilAuszahlungEinmalig.toProzentString();
                    }
                    if (has_spouse && visible2)
                    {
                        t.get_cell(3).text = partner.Riesterangaben.AnteilAuszahlungEinmalig.toProzentString();
                    }
                    t.add_row();
                    t.get_cell(1).text = "Betrag der Teilauszahlung zum Rentenbeginn";
                    if (visible)
                    {
                        t.get_cell(2).text = riester_rechner.Ergebnis.Kunde.AnteilEinmalauszahlung.toEuroString();
                    }
                    if (has_spouse && visible2)
                    {
                        t.get_cell(3).text = riester_rechner.Ergebnis.Partner.AnteilEinmalauszahlung.toEuroString();
                    }
                    t.row.Font(PdfConstants.bold_font);
                }
                // All remaining rows sit inside this block: gross pension, tax rate, net pension
                // and break-even. When both pensions are 0 none of them appear, unlike in the
                // single branch.
                if (riester_rechner.Ergebnis.Kunde.GeschaetzteRente != 0 || (has_spouse && riester_rechner.Ergebnis.Partner.GeschaetzteRente != 0))
                {
                    t.add_row();
                    if (fall.RiesterRechnerEingaben.RealDaten)
                    {
                        t.get_cell(1).text = "mtl. Brutto-Rente gem. Angebot (Rendite Auszahlung " + fall.Kunde.Riesterangaben.RenditeAuszahlungsphase.toProzentString() + ")";
                        t.get_cell(1).Width(10);
                    }
                    else
                    {
                        t.get_cell(1).text = "Geschätzte mtl. Brutto-Rente (Rendite Auszahlung " + fall.Kunde.Riesterangaben.RenditeAuszahlungsphase.toProzentString() + ")";
                        t.get_cell(1).Width(10);
                    }
                    t.get_cell(2).text = riester_rechner.Ergebnis.Kunde.GeschaetzteRente.toEuroString();
                    if (has_spouse)
                    {
                        t.get_cell(3).text = riester_rechner.Ergebnis.Partner.GeschaetzteRente.toEuroString();
                    }

                    t.row.Font(PdfConstants.bold_font);

                    t.add_row();
                    t.add_row();
                    t.get_cell(1).Text("Steuersatz im Ruhestand");
                    t.get_cell(2).Text(fall.Kunde.Riesterangaben.SteuersatzRentenphase.toProzentString100());
                    if (has_spouse)
                    {
                        t.get_cell(3).Text(fall.Partner.Riesterangaben.SteuersatzRentenphase.toProzentString100());
                    }

                    t.add_row();
                    t.add_row();
                    if (fall.RiesterRechnerEingaben.RealDaten)
                    {
                        t.get_cell(1).text = "mtl. Netto-Rente";
                    }
                    else
                    {
                        t.get_cell(1).text = "Geschätzte mtl. Netto-Rente";
                    }
                    t.get_cell(2).Text(riester_rechner.Ergebnis.Kunde.GeschaetzteNettoRente.toEuroString());
                    if (has_spouse)
                    {
                        t.get_cell(3).Text(riester_rechner.Ergebnis.Partner.GeschaetzteNettoRente.toEuroString());
                    }
                    t.row.Font(PdfConstants.bold_font);
                    // The break-even row appears if either result marks it visible. Each cell is
                    // filled only when its own result is visible.
                    if (riester_rechner.Ergebnis.Kunde.BreakEvenSichtbar == eVisibility.Visible || riester_rechner.Ergebnis.Partner.BreakEvenSichtbar == eVisibility.Visible)
                    {
                        t.add_row();
                        t.add_row();
                        t.get_cell(1).text = "Break-Even Alter (Dauer)";
                        if (riester_rechner.Ergebnis.Kunde.BreakEvenSichtbar == eVisibility.Visible)
                        {
                            t.get_cell(2).text = riester_rechner.Ergebnis.Kunde.BreakEvenAlter.ToShortString(false) + " (" + riester_rechner.Ergebnis.Kunde.BreakEvenDauer.ToShortString(false) + ")";
                        }
                        if (riester_rechner.Ergebnis.Partner.BreakEvenSichtbar == eVisibility.Visible)
                        {
                            t.get_cell(3).text = riester_rechner.Ergebnis.Partner.BreakEvenAlter.ToShortString(false) + " ( " + riester_rechner.Ergebnis.Partner.BreakEvenDauer.ToShortString(false) + ")";
                        }
                    }
                }
                // The label column is aligned left and the value columns right.
                t.get_column(1).HAlign(HAlignment.Left);
                var column3 = t.get_column(2).HAlign(HAlignment.Right);
                var column4 = t.get_column(3).HAlign(HAlignment.Right);
                // Without a spouse, the single value column is widened to 8.5 since column 3 stays
                // empty.
                if (!has_spouse)
                {
                    t.get_column(2).Width(8.5);
                }
            }
            // Negative values in any cell are shown in red.
            pdf.RedIfNeg(t.all);
            if (drucken)
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
            return t.GetHeight();
        }
        /// <summary>
        /// Bar chart of yearly tax saving, subsidies and net cost over the selected years, with a
        /// legend below it. All of it is drawn inside one tall chart row.
        /// </summary>
        private double Print_Zulagen_Charts(bool drucken, OutlineContainer outline)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width,
                GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_beitragsverlauf_diagramm_str);
            if (drucken)
            {
                if (outline != null)
                    outline.Add(t.headline, pdf.CurrPageNumber);
            }
            t.add_row();
            // The 9.5 height holds both the plot and the legend. set_chart_row marks the row whose
            // rectangle get_chart_row_rect returns.
            t.row_height = 9.5;
            t.set_chart_row();
            ChartData chart_data = new ChartData();
            BarLine barline1 = new BarLine(XColor.FromArgb(77, 77, 255), "Steuerersparnis (inkl. Soli-Zuschlag ggf. KiSt.");
            BarLine barline2 = new BarLine(XColor.FromArgb(80, 208, 80), "Zulage gesamt");
            BarLine barline3 = new BarLine(XColor.FromArgb(255, 255, 80), "Nettoaufwand");
            // Adds one bar per series and one x-axis label per selected year, in list order. The
            // compact year list is not used here.
            foreach (RiesterMelreVoErgebnisDetail ergebnis in riester_rechner.Ergebnis.AuswahlJahre)
            {
                barline1.Add(new Bar(ergebnis.Summe.Steuerersparnis, ""));
                barline2.Add(new Bar(ergebnis.Summe.Zulagen, ""));
                barline3.Add(new Bar(ergebnis.Summe.Nettoaufwand, ""));
                chart_data.AddXLabel(ergebnis.Jahr.ToString());
            }
            chart_data.AddBarLine(barline1);
            chart_data.AddBarLine(barline2);
            chart_data.AddBarLine(barline3);
            chart_data.use_big_label_font = false;
            chart_data.force_drawing_every_label = false;
            var r1 = t.get_chart_row_rect();
            // The plot area is inset 1.5 from the left and 0.5 from the top, and leaves 3.5 at the
            // bottom for axis labels and the legend.
            var r2 = new XRect(new XPoint(r1.Left + 1.5, r1.Top + 0.5), new XPoint(r1.Right - 0, r1.Bottom - 3.5));
            // The legend strip lies 0.8 to 1.5 below the plot's bottom edge. It runs from 1 inside
            // the plot's left edge to 10 before its right edge.
            var r3 = new XRect(new XPoint(r2.Left + 1, r2.Bottom + 0.8), new XPoint(r2.Right - 10, r2.Bottom + 1.5));
            chart_data.reverse_label_order = true;
            chart_data.label_x_axis = true;
            // Thins the year labels so that roughly 15 remain. Every n-th label is kept, where n =
            // label count / 15 + 1 (integer division) and is at least 2. For example, 40 years
            // give n = 40 / 15 + 1 = 3, so labels 1, 4, 7, … are kept. The last label is always
            // kept, and labels that fall within n of the end are blanked so they do not crowd it.
            int only_every_x_label = 15;
            int anzahl_label = 0;
            foreach (string label in chart_data.GetXLabels())
            {
                if (string.IsNullOrEmpty(label)) continue;
                anzahl_label++;
            }
            // This is already integer division. For example, 29 labels give 29 / 15 = 1, then 2;
            // 10 labels give 0, then 1, which is raised to 2.
            int every_nth_label_is_shown = Convert.ToInt32(anzahl_label / only_every_x_label);
            every_nth_label_is_shown += 1;
            if (every_nth_label_is_shown == 1) every_nth_label_is_shown++;
            int counter = 0;
            for (int i = 0; i <= chart_data.GetXLabels().Count - 1; i++)
            {
                if (string.IsNullOrEmpty(chart_data.GetXLabels()[i])) continue;
                counter++;
                // With 40 labels and n = 3, counters 1, 4, …, 37 and 40 are kept, while 38 and 39
                // are blanked.
                if ((counter % every_nth_label_is_shown != 1 || counter > (anzahl_label - every_nth_label_is_shown) ||
                    (counter > 1 && counter < every_nth_label_is_shown)) && counter != anzahl_label)
                    if (i != chart_data.GetXLabels().Count - 1)
                    {
                        // Blanked with a space, not an empty string, so the label slot stays in
                        // place on the axis.
                        chart_data.GetXLabels()[i] = " ";
                    }
            }
            var title3 = "Verlauf der Riester-Förderung";
            // Chart and legend are constructed on both passes. On the drawing pass the table row
            // is drawn first, then the chart and legend on top of it.
            BarChart_ALT barchart = new BarChart_ALT(e, pdf.GetGFXLast(), r2, chart_data, title3);
            Legend_NEU legend = new Legend_NEU(e, pdf.GetGFXLast(), r3, chart_data, 1, Legend_NEU.legend_style.normal);
            if (drucken)
            {
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
                barchart.Draw();
                legend.Draw();
            }
            return t.GetHeight();
        }
        /// <summary>
        /// Yearly table of contributions and subsidies per person, plus totals, drawn with page
        /// breaks. The header is repeated on each new page. When neither person is shown it draws
        /// nothing and returns y_position unchanged.
        /// </summary>
        private double Print_Junktim_Tabelle(bool drucken, OutlineContainer outline)
        {
            // The default is 1/14 of the table width, for the two-person layout. It is replaced by
            // 1/10 when only one person is shown.
            var width_of_second_column = PdfConstants.table_width / 14;
            // The number of person column groups to print: 0, 1 or 2.
            int counter = 0;
            bool has_kunde = false;
            bool has_partner = false;
            // Without a spouse, the customer column shows if they have their own contract or any
            // active pension or direct-insurance provision. With a spouse, it follows the
            // visibility flags from the calculation.
            if (!has_spouse)
            {
                // Without a spouse, the calculation's visibility flags are not consulted. The
                // customer's own contract, or any active private or company provision of this
                // kind, decides.
                if (fall.Kunde.Riesterangaben.EigenerRiestervertrag || fall.Vorsorgen.Liste.Any(vs => (vs.Vorsorgeart == eVorsorgeart.RiesterRentePrivat || vs.Vorsorgeart == eVorsorgeart.RiesterRenteBetrieblich) && vs.Aktiv))
                {
                    counter = 1;
                    has_kunde = true;
                }
            }
            else if (riester_rechner.Ergebnis.KVisibility == eVisibility.Visible && riester_rechner.Ergebnis.EPVisibility == eVisibility.Visible)
            {
                // With a spouse, the visibility flags decide. Both visible give two groups, one
                // visible gives one, and both hidden leave counter at 0, so nothing is printed.
                counter = 2;
                has_kunde = true;
                has_partner = true;
            }
            else if (riester_rechner.Ergebnis.KVisibility == eVisibility.Visible && riester_rechner.Ergebnis.EPVisibility == eVisibility.Hidden)
            {
                counter = 1;
                has_kunde = true;
            }
            else if (riester_rechner.Ergebnis.KVisibility == eVisibility.Hidden && riester_rechner.Ergebnis.EPVisibility == eVisibility.Visible)
            {
                counter = 1;
                has_partner = true;
            }
            // A single person assigned as Partner with one visible block is shown in the partner's
            // columns.
            if (fall.Familienstand == eFamilienstand.ledig)
            {
                if (fall.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner)
                {
                    if (counter == 1)
                    {
                        has_kunde = false;
                        has_partner = true;
                    }
                }
            }
            TableNeu_NEU t;
            if (counter == 1)
            {
                // One person: 10 equal columns (year + 4 person + 5 totals), each 1/10 of the
                // table width. Two persons: 14 columns (1 + 4 + 4 + 5), each 1/14.
                width_of_second_column = PdfConstants.table_width / 10;
                // Ten equal columns: the year, four for the shown person and five for the totals.
                t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column,
                    width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column }, new XPoint(PdfConstants.distance_border_left, y_position),
                    pdf.GetGFXLast(), PdfConstants.table_width, GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_beitragsverlauf_tabelle_str);
            }
            else if (counter == 2)
                t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column,
                    width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column, width_of_second_column,
                    width_of_second_column, width_of_second_column, width_of_second_column }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width,
                    GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_beitragsverlauf_tabelle_str);
            else return y_position;
            // Portrait layout, unlike the children table.
            t.isQuerformat = false;
            int number_of_extra_rows_on_new_pages = 1;

            // The row count comes from the same list that the row callback indexes, compact or
            // full.
            int amount = 0;
            if (fall.RiesterRechnerEingaben.KompaktAnsicht)
            {
                amount = riester_rechner.Ergebnis.AuswahlJahreKompakt.Count;
            }
            else
            {
                amount = riester_rechner.Ergebnis.AuswahlJahre.Count;
            }
            // The outline entry points at the page that is current when the table begins.
            if (outline != null)
                outline.Add(t.headline, pdf.CurrPageNumber);
            // The callbacks follow the same order as in the children table. Here the third
            // callback adds the total row, and the fourth shows negative values anywhere in the
            // table in red.
            return t.draw_with_pagebreak(() =>
            {
                t.add_row();
                // Group headings: Kunde starts at column 2. Partner starts at column 6 when Kunde
                // is present, otherwise at column 2. "Gesamt" starts 4 columns further on and
                // spans 5 columns.
                int cell_number = 2;
                if (has_kunde)
                {
                    // The group heading spans four value columns because its first cell is
                    // widened.
                    t.get_cell(cell_number).Text("Kunde").Width(width_of_second_column * 4).borders(6);
                }
                if (has_partner)
                {
                    if (has_kunde == true)
                        cell_number = cell_number + 4;
                    t.get_cell(cell_number).Text("Partner").Width(width_of_second_column * 4).borders(6);
                }
                cell_number = cell_number + 4;

                t.get_cell(cell_number).Text("Gesamt").Width(width_of_second_column * 5).borders(4);
                var row4 = t.row.HAlign(HAlignment.Center).borders(2).Y_TextOffset(-0.1).Font(PdfConstants.medium_bold_font);
                // The year column's cell in the group row stays empty and has no borders.
                t.get_cell(1).Text("").borders(0);
                t.add_row();
                cell_number = 1;
                // cell_number walks the columns in the same order in the header, data and total
                // rows. A new column must therefore be added to all three callbacks.
                t.get_cell(cell_number++).Text("Jahr").borders(6);
                if (has_kunde)
                {
                    t.get_cell(cell_number++).text = "Spar-\r\nleistung";
                    t.get_cell(cell_number++).text = "Eigen-\r\nbeitrag";
                    t.get_cell(cell_number++).text = "Grund-\r\nzulage";
                    t.get_cell(cell_number++).Text("Kinder-\r\nzulage").borders(6);
                }
                if (has_partner)
                {
                    t.get_cell(cell_number++).text = "Spar-\r\nleistung";
                    t.get_cell(cell_number++).text = "Eigen-\r\nbeitrag";
                    t.get_cell(cell_number++).text = "Grund-\r\nzulage";
                    t.get_cell(cell_number++).Text("Kinder-\r\nzulage").borders(6);
                }
                t.get_cell(cell_number++).text = "Spar-\r\nleistung";
                t.get_cell(cell_number++).text = "Gr.- Ki.\r\nZulagen";
                t.get_cell(cell_number++).text = "Steuer-\r\nersparnis";
                t.get_cell(cell_number++).text = "Netto-\r\naufwand";
                // This is the last column, so cell_number is not incremented.
                t.get_cell(cell_number).text = "Förder-\r\nquote";
                // Column titles are bold and right-aligned with top and bottom borders, and the
                // year title is centred.
                var row = t.row.Font(PdfConstants.vb6_bold_font).HAlign(HAlignment.Right).Set_Border_TB();
                var cell4 = t.get_cell(1).HAlign(HAlignment.Center);
            },
            r =>
            {
                t.add_row();
                RiesterMelreVoErgebnisDetail ergebnis;
                // Compact view reads the compact year list and labels rows by Zeitpunkt. The row
                // count passed below follows the same choice.
                if (fall.RiesterRechnerEingaben.KompaktAnsicht)
                    ergebnis = riester_rechner.Ergebnis.AuswahlJahreKompakt[r];
                else
                    ergebnis = riester_rechner.Ergebnis.AuswahlJahre[r];

                int cell_number = 1;
                if (fall.RiesterRechnerEingaben.KompaktAnsicht)
                {
                    // Compact rows are labelled by Zeitpunkt, full rows by Jahr.
                    t.get_cell(cell_number++).borders(6).text = ergebnis.Zeitpunkt.ToString();
                }
                else
                {
                    t.get_cell(cell_number++).borders(6).text = ergebnis.Jahr.ToString();
                }
                if (has_kunde)
                {
                    t.get_cell(cell_number++).text = toZellenString(ergebnis.Kunde.Sparleistung);
                    t.get_cell(cell_number++).text = toZellenString(ergebnis.Kunde.Eigenbeitrag);
                    t.get_cell(cell_number++).text = toZellenString(ergebnis.Kunde.Grundzulage);
                    t.get_cell(cell_number++).borders(6).text = toZellenString(ergebnis.Kunde.Kinderzulage);
                }
                if (has_partner)
                {
                    t.get_cell(cell_number++).text = toZellenString(ergebnis.Partner.Sparleistung);
                    t.get_cell(cell_number++).text = toZellenString(ergebnis.Partner.Eigenbeitrag);
                    t.get_cell(cell_number++).text = toZellenString(ergebnis.Partner.Grundzulage);
                    t.get_cell(cell_number++).borders(6).text = toZellenString(ergebnis.Partner.Kinderzulage);
                }

                t.get_cell(cell_number++).text = toZellenString(ergebnis.Summe.Sparleistung);
                t.get_cell(cell_number++).text = toZellenString(ergebnis.Summe.Zulagen);
                t.get_cell(cell_number++).text = toZellenString(ergebnis.Summe.Steuerersparnis);
                t.get_cell(cell_number++).text = toZellenString(ergebnis.Summe.Nettoaufwand);
                // The subsidy rate keeps two decimals and is not turned into "-" when it is zero.
                t.get_cell(cell_number).text = ergebnis.Summe.Foerderquote.ToString("#,##0.00");

                // Striping uses the data index, so rows 0, 2, 4, … are tinted regardless of page
                // breaks.
                if ((r % 2 == 0))
                {
                    // Tints every cell of the row just added, empty ones included.
                    foreach (Cell c in t.row)
                    {
                        c.bg_color = e.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor;
                    }
                }
                // Data rows use the regular font, right-aligned, with the year column centred.
                var row = t.row.Font(PdfConstants.vb6_font).HAlign(HAlignment.Right);
                var cells = t.get_column(1).HAlign(HAlignment.Center);
            },
            () =>
            {
                // Total row. It always uses the full-period sums, even in compact view. There, the
                // label names the last year of the full year list.
                int cell_number = 1;
                t.add_row();
                if (fall.RiesterRechnerEingaben.KompaktAnsicht)
                {
                    string jahr_bis = "";
                    // With an empty year list the label is just "∑ ".
                    if (riester_rechner.Ergebnis.AuswahlJahre.Count > 0)
                        jahr_bis = " bis " + riester_rechner.Ergebnis.AuswahlJahre[riester_rechner.Ergebnis.AuswahlJahre.Count - 1].Jahr;
                    // For example, "∑  bis 2060". The cell is widened to 2 for the longer text.
                    t.get_cell(cell_number++).Width(2).text = "∑ " + jahr_bis;
                }
                else
                {
                    t.get_cell(cell_number++).text = "∑";
                }
                if (has_kunde)
                {
                    // Totals are rounded to whole units with #,##0, while the yearly rows show two
                    // decimals.
                    t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde.Sparleistung.ToString("#,##0");
                    t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde.Eigenbeitrag.ToString("#,##0");
                    t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde.Grundzulage.ToString("#,##0");
                    t.get_cell(cell_number++).borders(6).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Kunde.Kinderzulage.ToString("#,##0");
                }
                if (has_partner)
                {
                    t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner.Sparleistung.ToString("#,##0");
                    t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner.Eigenbeitrag.ToString("#,##0");
                    t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner.Grundzulage.ToString("#,##0");
                    t.get_cell(cell_number++).borders(6).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Partner.Kinderzulage.ToString("#,##0");
                }

                t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe.Sparleistung.ToString("#,##0");
                t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe.Zulagen.ToString("#,##0");
                t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe.Steuerersparnis.ToString("#,##0");
                t.get_cell(cell_number++).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe.Nettoaufwand.ToString("#,##0");
                t.get_cell(cell_number).text = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe.Foerderquote.ToString("#,##0.00");
                var row = t.row.Font(PdfConstants.vb6_bold_font).HAlign(HAlignment.Right);
                var cell = t.get_cell(1).HAlign(HAlignment.Left);
            },
            () => pdf.RedIfNeg(t.all),
            amount,
            pdf, y_position, cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), number_of_extra_rows_on_new_pages, false, true, 50.0, null);
        }
        /// <summary>
        /// A zero is printed as "-"; other values get two decimals with thousands separators.
        /// </summary>
        private string toZellenString(double wert)
        {
            // Only an exact zero becomes "-". Separators follow the current culture: under German
            // culture, 0.004 prints as "0,00" and 1234.5 as "1.234,50".
            if (wert == 0) return "-";
            return wert.ToString("#,##0.00");
        }
        /// <summary>
        /// If the table would run past the bottom margin, it is drawn, a new portrait page is
        /// started 0.5 above the top border, and a fresh single-column table is returned there.
        /// Callers must continue with the returned table.
        /// </summary>
        private TableNeu_NEU PageBreakPruefungKontotableneu_neu(TableNeu_NEU t, Finanzplaner.Rechner.RiesterRechner.RiesterTexte riester_texte)
        {
            // For example, cursor 25, table height 3 and a limit of 27.7 give 28 > 27.7. The table
            // is then drawn where it stands, and a new page begins.
            if (y_position + t.GetHeight() > PdfConstants.page_height - PdfConstants.distance_border_bottom)
            {
                t.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), true);
                pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                y_position = PdfConstants.distance_border_top;
                y_position -= 0.5;
                t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions( e.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), PdfConstants.table_width, "");
            }
            return t;
        }
        /// <summary>
        /// Built once per report and reused afterwards. The colours match the bar chart series:
        /// yellow for net cost, green for subsidies, blue for tax saving.
        /// </summary>
        private DataPointCollection GetDataPointCollection()
        {
            if (dp_col != null) return dp_col;
            dp_col = new DataPointCollection();
            // Uses the combined totals over the selected years. The slice order is net cost,
            // subsidies, tax saving.
            RiesterMelreVoErgebnisDetailPerson ergebnis = riester_rechner.Ergebnis.AuswahlJahreSumme.Summe;
            dp_col.Add(new DataPoint(ergebnis.Nettoaufwand, "Nettoaufwand\n" + ergebnis.Nettoaufwand.toEuroString()) { Color = XColor.FromArgb(255, 255, 80) });
            dp_col.Add(new DataPoint(ergebnis.Zulagen, "Gru. + Ki.-Zulagen\n" + ergebnis.Zulagen.toEuroString()) { Color = XColor.FromArgb(80, 208, 80) });
            dp_col.Add(new DataPoint(ergebnis.Steuerersparnis, "Steuerersparnis\n" + ergebnis.Steuerersparnis.toEuroString()) { Color = XColor.FromArgb(77, 77, 255) });
            return dp_col;
        }
            /// <summary>
        /// Builds the report from the sections chosen in the print object: the data capture
        /// (personal data on a landscape page, the contract overviews), the analysis (options,
        /// existing Riester data, evaluation with its chart, projection, contribution chart and
        /// table) and the explanations. A section that does not fit on the current page starts a
        /// new portrait page. Cover page, table of contents, header and footer come last.
        /// </summary>
        internal DrawingWrapper.DWrapper Render(riester_plus_print_object o)
        {
            // Each Render call creates a new document, and every section below draws into it.
            pdf = new cPDFWrapper_NEU_Derived(e.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("", "Riesterrechner");
            OutlineContainer outline;

            // The main number starts at 1 and the sub-section at 0, so the first main outline
            // entry carries just "1".
            saz_nr_abschnitt_gesamt = 1;
            saz_nr_unterabschnitt = 0;
            bool personendaten = o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerDatenerfassung._print_personendaten_analysedaten_str);
            bool altersvorsorgen = o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerDatenerfassung._print_altersvorsorgen);
            bool geldanlagen = o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerDatenerfassung._print_geldanlagen);
            bool beteiligungen = o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerDatenerfassung._print_beteiligungen);
            // The data capture section exists only if one of its parts is chosen. Otherwise the
            // analysis becomes section 1, because the main number is raised only inside this
            // block.
            if (personendaten || altersvorsorgen || geldanlagen || beteiligungen)
            {
                outline = pdf.add_outline(GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerDatenerfassung._print_datenerfassung_str);
                // Personal data print as x.1 and the first asset table as x.2, because
                // DrawAssetOverviews raises the number before each table. Without personal data,
                // the asset tables still start at x.2.
                saz_nr_unterabschnitt = 1;
                if (personendaten)
                    Print_Seite_Personendaten(outline);
                else
                {
                    // Without personal data the asset tables still need a page, so a portrait page
                    // is opened here.
                    pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                    y_position = PdfConstants.distance_border_top;
                }
                DrawAssetOverviews(outline, altersvorsorgen, geldanlagen, beteiligungen);
                saz_nr_abschnitt_gesamt++;
            }

            saz_nr_unterabschnitt = 0;
            // Built while the sub-section is 0, so the outline entry has only the main number.
            outline = pdf.add_outline(GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_analyse_str);
            // The analysis always starts on a new portrait page, even when no analysis option is
            // chosen.
            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
            y_position = PdfConstants.distance_border_top;
            saz_nr_unterabschnitt = 1;
            if (o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_optionen_str))
                Abschnitt(d => Print_Ausgewaehlte_Parameter(d, GetNrAbschitt() + " " + RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_optionen_str, d ? outline : null));
            if (o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_riesterangaben_bestand_str))
                Abschnitt(d => Print_80a_Angaben(d, d ? outline : null));
            if (o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_auswertung_str))
            {
                Abschnitt(d => Print_Auswertung_gesamt(d, d ? outline : null));
                // This section is unnumbered: the chart follows the evaluation table without
                // raising the sub-section and adds no outline entry.
                Abschnitt(d => Print_Gesamtergebnis_Diagramm(d), false);
            }
            if (o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_hochrechnung_str))
                Abschnitt(d => Print_Gesamtertrag_Ruhestand(d, d ? outline : null));
            if (o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_beitragsverlauf_diagramm_str))
                Abschnitt(d => Print_Zulagen_Charts(d, d ? outline : null));
            if (o.is_option_set(RiesterRechnerPrintStrings.RiesterRechnerAnalyse._print_beitragsverlauf_tabelle_str))
            {
                // The yearly table breaks over pages itself and returns the position below it.
                y_position = Print_Junktim_Tabelle(true, outline) + PdfConstants.distance_between_tables;
                // Raised by hand because this table does not go through Abschnitt.
                saz_nr_unterabschnitt++;
            }

            if (o.is_option_set(RiesterRechnerPrintStrings._print_Erlauterungen_str))
            {
                // The explanations form the next main section. With the sub-section at 0, its
                // outline entry carries only the main number.
                saz_nr_abschnitt_gesamt++;
                saz_nr_unterabschnitt = 0;
                // Only this section heading gets an outline entry; the notes themselves get none.
                pdf.add_outline(GetNrAbschitt() + " " + RiesterRechnerPrintStrings._print_Erlauterungen_str);
                pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                y_position = PdfConstants.distance_border_top;
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Nichtvergleich_zwischen_S_Z);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Inflationierung);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Jahresvesteuerung);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Licht);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Interventionsmassnahmen);
                Abschnitt(Print_Hinweise_Druckseite2);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Zusatzbausteine);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Ueberschuss);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Nutzung_des_Wohnriester);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Beteiligung_Dritter);
                Abschnitt(Print_Riester_Allgemeiner_Hinweis_Wichtige_Hinweise);
            }

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(o.is_option_set("Deckblatt"), o.is_option_set("Inhaltsverzeichnis"), "Riesterrechner");
            // Header and cover use the case's single-calculator assignment.
            pdf.CreateHeaderFooterCoverpage(e, fall, info, fall.Zuordnungen.EinzelrechnerZuordnung, false);
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Measures a section (drucken false), starts a new portrait page if it does not fit, then
        /// draws it and moves y_position below it. A numbered section raises the sub-section number.
        /// </summary>
        private void Abschnitt(Func<bool, double> section, bool nummeriert = true)
        {
            // Each section function runs twice, so it must not move y_position or change the
            // counters itself. For example, cursor 20, height 9 and a limit of 27.7 give 29 >
            // 27.7, so a new page starts first.
            if (y_position + section(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
            {
                pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                y_position = PdfConstants.distance_border_top;
            }
            // A section taller than a page is still drawn after one page break; sections are never
            // split.
            y_position += section(true) + PdfConstants.distance_between_tables;
            if (nummeriert)
                saz_nr_unterabschnitt++;
        }
}
}
