/*
 * Builds the rows of several PDF tables for the financial analysis printout: a per-theme detail
 * block listing persons with stated value, guide value and score, a glossary, an analysis table
 * with percentage bars, and a goals list. It also paints a coloured band behind headlines. Most
 * nested classes take their table and data through public fields that the caller must set first.
 * Each render method appends rows with add_row and then styles the newest row through get_cell and
 * row. RenderDetailRow writes the theme header only for index 0, and GoalsRenderer carries its
 * IsContinuation flag from one call to the next, so calls must go in order. ThemeMatcher and
 * LoanFilter each compare one stored value with a candidate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.PdfSharp;
using Finanzplaner.Allgemein;
using System.Drawing.Drawing2D;
using PdfSharp.Drawing;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        private sealed partial class TableRenderContext
        {
            /// <summary>
            /// Appends the rows for one entry of Details. Index 0 first writes the theme header
            /// block, and index 0 is the only call that does so. A later index first adds four thin
            /// bordered separator rows instead. Unless HasNotes is set, it then adds a label row, a
            /// value row and a spacer row for the person.
            /// </summary>
            internal void RenderDetailRow(int index)
            {
                // Throws for an index outside Details; the caller has to keep the index in range.
                FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails details = Details[index];
                // Both the name and the label start from fallbacks: the whole Betroffener text,
                // and an empty label.
                string personName = details.Betroffener;
                string personLabel = "";
                try
                {
                    // Splits at "(": "A (B)" gives the name "A " (trailing space kept) and the
                    // label "B" once ")" is removed. Without "(" the array has one element, so
                    // parts[1] throws and is swallowed after the name is already set. The label
                    // then stays empty. A null Betroffener throws in Split, which leaves the name
                    // null.
                    string[] parts = details.Betroffener.Split('(');
                    personName = parts[0];
                    personLabel = parts[1].Replace(")", "");
                }
                catch
                {
                }
                // The theme heading, score, intro text and column captions appear once per detail
                // block, before the first person only.
                if (index == 0)
                {
                    string iconGlyph = "";
                    // Picks the icon-font character for the theme area. Any other area keeps the
                    // empty string, so no icon is drawn.
                    switch (Theme.Themenbereich)
                    {
                        case eFinanzAnalyseThemenbereich.Vorsorge:
                            iconGlyph = "Ò";
                            break;
                        case eFinanzAnalyseThemenbereich.Absicherung:
                            iconGlyph = "Ð";
                            break;
                        case eFinanzAnalyseThemenbereich.Vermögensplanung:
                            iconGlyph = "Ñ";
                            break;
                    }
                    XColor iconColor = XColors.Black;
                    // Colour of the icon, chosen per theme area. Areas not listed stay black.
                    switch (Theme.Themenbereich)
                    {
                        case eFinanzAnalyseThemenbereich.Absicherung:
                            iconColor = Owner.themeTealColor;
                            break;
                        case eFinanzAnalyseThemenbereich.Vermögensplanung:
                            iconColor = Owner.themeBlueColor;
                            break;
                        case eFinanzAnalyseThemenbereich.Vorsorge:
                            iconColor = Owner.themeGreenColor;
                            break;
                    }
                    Table.add_row();
                    PdfSharp.Extensions.IsFipoFontImage(Table.get_cell(1).Text(iconGlyph), true)
                        .Font(PdfConstants.FontDranevel40)
                        .Y_TextOffset(0.0)
                        .FgColor(iconColor);
                    // The heading reads "{Position}. {name}"; a Position of 2 gives "2. " followed
                    // by the converted theme name.
                    string themaName = FinanzthemaNormConverter.Convert(Theme.Finanzthema);
                    Table.get_cell(3).Text(string.Format("{0}. {1}", Theme.Position, themaName)).XOffset(-1.7);
                    // Adds the widths of cells 4 and 5 to cell 3 so the heading text gets their
                    // width.
                    Table.get_cell(3).width += Table.get_cell(4).width;
                    Table.get_cell(3).width += Table.get_cell(5).width;
                    Table.get_cell(3).Font(HasHeader ? PdfConstants.FontInter16Regular : PdfConstants.FontRoboto16Regular).FgColor(Owner.gridGrayColor);
                    // The overall theme score is printed in the header only when HasTotals is
                    // false. Its cell 5 takes the widths of cells 6 and 7.
                    if (!HasTotals)
                    {
                        // A null result from the percentage formatter is replaced by an empty
                        // string so the cell still gets text.
                        Table.get_cell(5).Text(Theme.Score.toProzentString0() ?? "");
                        Table.get_cell(5).width += Table.get_cell(6).width;
                        Table.get_cell(5).width += Table.get_cell(7).width;
                        Table.get_cell(5).Font(PdfConstants.FontRoboto32Regular).FgColor(Owner.gridGrayColor).HAlign(HAlignment.right)
                            .Y_TextOffset(-0.4);
                    }
                    Table.row.VAlign(VAlignment.middle);
                    Table.add_row();
                    // row_height is set after add_row, so it applies to the row just added; the
                    // 0.5 row is vertical space under the heading.
                    Table.row_height = 0.5;
                    Table.add_row();
                    Table.row_height = 0.01;
                    // With HasSubtotals, the theme's info text goes into a full-width cell with
                    // HTML tags stripped. Without it, three thin rows fill the space instead.
                    if (HasSubtotals)
                    {
                        Table.add_row();
                        Table.add_row();
                        Table.get_cell(1).Width(PdfConstants.SatzSpiegelBreite).Text(StringHelper.RemoveHTMLTags(Theme.InfoText))
                            .Font(HasHeader ? PdfConstants.FontInter11Regular : PdfConstants.FontRoboto16Regular)
                            .FgColor(Owner.baseColor);
                        Table.add_row();
                        Table.row_height = 0.5;
                    }
                    else
                    {
                        Table.add_row();
                        Table.row_height = 0.01;
                        Table.add_row();
                        Table.row_height = 0.01;
                        Table.add_row();
                        Table.row_height = 0.01;
                    }
                    // The column captions Person / Ihre Angaben / Orientierungswert / Bewertung
                    // are written only when person rows will follow. When HasNotes is set, a thin
                    // spacer row takes their place.
                    if (!HasNotes)
                    {
                        Table.add_row();
                        Table.get_cell(1).Text("Person");
                        Table.get_cell(3).Text("Ihre Angaben");
                        Table.get_cell(5).Text("Orientierungswert");
                        Table.get_cell(7).Text("Bewertung");
                        Table.get_cell(1).borders(6);
                        Table.get_cell(3).borders(6);
                        Table.get_cell(5).borders(6);
                        Table.row.Font(PdfConstants.FontRoboto10Bold);
                        Table.row.FgColor(Owner.baseColor);
                    }
                    else
                    {
                        Table.add_row();
                        Table.row_height = 0.01;
                    }
                }
                else
                {
                    // Four thin rows with borders on cells 1, 3 and 5 separate this person's rows
                    // from the person before.
                    Table.add_row();
                    Table.row_height = 0.01;
                    Table.get_cell(1).borders(6);
                    Table.get_cell(3).borders(6);
                    Table.get_cell(5).borders(6);
                    Table.add_row();
                    Table.row_height = 0.01;
                    Table.get_cell(1).borders(6);
                    Table.get_cell(3).borders(6);
                    Table.get_cell(5).borders(6);
                    Table.add_row();
                    Table.row_height = 0.01;
                    Table.get_cell(1).borders(6);
                    Table.get_cell(3).borders(6);
                    Table.get_cell(5).borders(6);
                    Table.add_row();
                    Table.row_height = 0.01;
                    Table.get_cell(1).borders(6);
                    Table.get_cell(3).borders(6);
                    Table.get_cell(5).borders(6);
                }
                // With HasNotes, no person data is written: three thin rows are added and the
                // method returns early.
                if (HasNotes)
                {
                    Table.add_row();
                    Table.row_height = 0.01;
                    Table.add_row();
                    Table.row_height = 0.01;
                    Table.add_row();
                    Table.row_height = 0.01;
                    return;
                }
                Table.add_row();
                // First person row: the text that stood inside the parentheses, in a light colour.
                Table.get_cell(1).Text(personLabel).FgColor(Owner.lightGrayColor)
                    .Font(PdfConstants.FontRoboto10Regular);
                Table.get_cell(1).borders(6);
                Table.get_cell(3).borders(6);
                Table.get_cell(5).borders(6);
                Table.add_row();
                // Second person row: the name, the stated value (Ist) and the guide value (Ziel),
                // each with HTML stripped, plus the person's score right-aligned in cell 7.
                Table.get_cell(1).Text(personName).VAlign(VAlignment.middle);
                Table.get_cell(1).borders(6);
                // Inserting a hyphen and space into the very long compound word lets it break
                // across lines in the narrow column.
                Table.get_cell(3).Text(StringHelper.RemoveHTMLTags(details.Ist).Replace("Unterversicherungsverzichtsklausel", "Unterversicherungsverzichts- klausel"));
                Table.get_cell(3).borders(6);
                Table.get_cell(5).borders(6);
                Table.get_cell(5).Text(StringHelper.RemoveHTMLTags(details.Ziel).Replace("Unterversicherungsverzichtsklausel", "Unterversicherungsverzichts- klausel"));
                Table.get_cell(7).Text(details.Score.toProzentString0());
                Table.get_cell(7).HAlign(HAlignment.right);
                Table.row.VAlign(VAlignment.middle).Font(PdfConstants.FontRoboto10Regular);
                // Spacer row of height 0.3 closing this person's entry; cells 1, 3 and 5 keep
                // their borders.
                Table.add_row();
                Table.row_height = 0.3;
                Table.get_cell(1).borders(6);
                Table.get_cell(3).borders(6);
                Table.get_cell(5).borders(6);
            }

            /// <summary>
            /// Sets the check-table font on row 3, and only when HasSubtotals is true. Call it
            /// after the rows exist, because get_row reads a row that is already in the table.
            /// </summary>
            internal void ApplyCheckTableFont()
            {
                if (HasSubtotals)
                {
                    Table.get_row(3).Font(PdfConstants.FontFinanzCheckTabellenRegular);
                }
            }
        }

        /// <summary>
        /// Holds one theme and tests candidates against it. Only the Finanzthema field is compared,
        /// so two entries with the same topic but other positions or scores still match.
        /// </summary>
        private sealed class ThemeMatcher
        {
            public FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema Theme;

            internal bool MatchesTheme(FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema candidate)
            {
                return candidate.Finanzthema == Theme.Finanzthema;
            }
        }

        private sealed class GlossaryRenderer
        {
            public TableNeu_NEU Table;

            public FinanzAnalyseNormGlossarTexte Glossary;

            /// <summary>
            /// Writes two rows: the "Glossar" title and the Begriff / Erläuterung column captions.
            /// Each row gets top and bottom borders and a bold font.
            /// </summary>
            internal void RenderGlossaryHeader()
            {
                Table.add_row();
                Table.get_cell(1).text = "Glossar";
                Table.row.Set_Border_TB().Font(PdfConstants.FontRoboto11Bold);
                Table.add_row();
                Table.get_cell(1).text = "Begriff";
                Table.get_cell(2).text = "Erläuterung";
                Table.row.Set_Border_TB().Font(PdfConstants.FontRoboto9Bold);
            }

            /// <summary>
            /// Adds one glossary row for Glossary.Liste[index]: the term in bold and its text, HTML
            /// stripped, in regular type. Word splitting is allowed in the explanation cell so long
            /// terms can wrap.
            /// </summary>
            internal void RenderGlossaryEntry(int index)
            {
                Table.add_row();
                Table.get_cell(1).Font(PdfConstants.FontRoboto8Bold).text = Glossary.Liste[index].Begriff;
                Table.get_cell(2).Font(PdfConstants.FontRoboto8Regular).text = StringHelper.RemoveHTMLTags(Glossary.Liste[index].Text);
                Table.get_cell(2).allow_split_words(true);
                Table.row.VAlign(VAlignment.middle);
                Table.row.Set_Border_TB();
            }
        }

        private sealed class AnalysisTableRenderer
        {
            public TableNeu_NEU Table;

            public List<AnalysisRow> Rows;

            /// <summary>
            /// Writes the caption row of the analysis table. Most cells are centred, and Pos. and
            /// Zielerreichung get fixed widths. The last Font call overrides the medium_bold_font
            /// set a few lines earlier.
            /// </summary>
            internal void RenderHeaderRow()
            {
                Table.add_row();
                Table.get_cell(1).text = "Pos.";
                Table.get_cell(1).Width(2.0);
                Table.get_cell(2).text = "";
                Table.get_cell(3).text = "Finanzthema";
                Table.get_cell(4).text = "Person";
                Table.get_cell(5).text = "Zielwert";
                Table.get_cell(6).text = "Aktueller Wert";
                Table.get_cell(7).Width(3.7).text = "Zielerreichung";
                Table.get_cell(7).XOffset(0.2);
                Table.row.Font(PdfConstants.medium_bold_font).VAlign(VAlignment.top).HAlign(HAlignment.right);
                Table.get_cell(1).HAlign(HAlignment.center);
                Table.get_cell(2).HAlign(HAlignment.center);
                Table.get_cell(3).HAlign(HAlignment.center);
                Table.get_cell(4).HAlign(HAlignment.center);
                Table.get_cell(5).HAlign(HAlignment.center);
                Table.get_cell(6).HAlign(HAlignment.center);
                // Removing the border between cells 4 and 5 makes the Person and Zielwert captions
                // share one box.
                Table.get_cell(4).b_right = false;
                Table.get_cell(5).b_left = false;
                Table.get_cell(7).HAlign(HAlignment.center);
                Table.get_cell(8).HAlign(HAlignment.center);
                Table.get_cell(9).HAlign(HAlignment.center);
                Table.row.Font(PdfConstants.FontRoboto12Bold);
            }

            internal void RenderHeader()
            {
                RenderHeaderRow();
            }

            /// <summary>
            /// Adds one row for Rows[index]: position text, an icon-font glyph coloured by
            /// Background, the theme, the person, the target and the current value. Cell 7 shows a
            /// percentage bar, with its number in cell 8. Width carries the goal reached in
            /// percent, and its sign and size pick the bar style.
            /// </summary>
            internal void RenderAnalysisRow(int index)
            {
                AnalysisRow analysisRow = Rows[index];
                Table.add_row();
                Table.row.Font(PdfConstants.FontRoboto10Regular).VAlign(VAlignment.top);
                Table.get_cell(1).text = analysisRow.Prefix;
                Table.get_cell(2).text = analysisRow.Title;
                Table.get_cell(2).Font(PdfConstants.FontDranevel30);
                Table.get_cell(2).FgColor(analysisRow.Background);
                Table.get_cell(3).text = analysisRow.Suffix;
                Table.get_cell(4).text = analysisRow.Foreground;
                // Footer and Note have HTML removed, and the long compound word is hyphenated so
                // it can wrap in its cell.
                Table.get_cell(5).text = StringHelper.RemoveHTMLTags(analysisRow.Footer).Replace("Unterversicherungsverzichtsklausel", "Unterversicherungs- verzichtsklausel");
                // The Replace also splits the run-together "JaVersicherungswert" into "Ja /
                // Versicherungswert".
                string currentValue = StringHelper.RemoveHTMLTags(analysisRow.Note).Replace("Unterversicherungsverzichtsklausel", "Unterversicherungs- verzichtsklausel").Replace("JaVersicherungswert", "Ja / Versicherungswert");
                // For visible rows, the "Absicherung vorhanden: " prefix is removed from the
                // current value.
                if (analysisRow.IsVisible)
                {
                    currentValue = currentValue.Replace("Absicherung vorhanden: ", "");
                }
                Table.get_cell(6).text = currentValue;
                // A negative Width means there is no value. The current-value text is cleared, and
                // a grey bar with value -1 is drawn.
                if (analysisRow.Width < 0.0)
                {
                    Table.get_cell(6).HAlign(HAlignment.center).text = "";
                    Table.get_cell(6).b_right = false;
                    Table.get_cell(7).b_left = false;
                    Table.get_cell(7).IsProzentBalken = true;
                    Table.get_cell(7).isProzentBalkenGrau = true;
                    Table.get_cell(7).ProzentBalkenValue = -1.0;
                }
                else if (analysisRow.Width == 0.0)
                {
                    Table.get_cell(6).b_right = false;
                    Table.get_cell(7).b_left = false;
                    Table.get_cell(7).IsProzentBalken = true;
                    Table.get_cell(7).isProzentBalkenGrau = false;
                    Table.get_cell(7).ProzentBalkenValue = 0.0;
                }
                else
                {
                    Table.get_cell(8).b_right = false;
                    Table.get_cell(7).b_left = false;
                    Table.get_cell(7).IsProzentBalken = true;
                    Table.get_cell(7).isProzentBalkenGrau = false;
                    // A positive Width is a percentage turned into a fraction for the bar: 75
                    // gives 0.75, so the bar fills three quarters of the cell.
                    Table.get_cell(7).ProzentBalkenValue = analysisRow.Width * 0.01;
                }
                // The number beside the bar is rounded first: 74.6 becomes 75 before it is
                // formatted as a percent.
                Table.get_cell(8).text = Math.Round(analysisRow.Width, 0).toProzentString0();
                // A row with no person is blanked: every cell text is cleared and the bar is
                // switched off.
                if (string.IsNullOrEmpty(analysisRow.Foreground))
                {
                    Table.get_cell(7).IsProzentBalken = false;
                    Table.row.Text("");
                }
                // Non-bold rows get a light grey background. Bold rows have all text cleared and
                // the bar turned off, so they act as separators.
                if (!analysisRow.IsBold)
                {
                    Table.row.BgColor(XColor.FromArgb(244, 244, 244));
                }
                else
                {
                    Table.row.Text("");
                    Table.get_cell(7).IsProzentBalken = false;
                }
                // Both the title cell (glyph font) and the theme cell get MIRINIAWorkaround
                // whenever a title glyph is present.
                if (!string.IsNullOrWhiteSpace(analysisRow.Title))
                {
                    Table.get_cell(2).MIRINIAWorkaround = true;
                    Table.get_cell(3).MIRINIAWorkaround = true;
                }
                // Vertical alignment is set last, overriding the top alignment set when the row
                // was added.
                Table.row.VAlign(VAlignment.middle);
            }
        }

        /// <summary>
        /// Holds one loan type; MatchesLoanType is true only for a Finanzierungsrechner whose input
        /// DarlehenTyp equals it.
        /// </summary>
        private sealed class LoanFilter
        {
            public eDarlehenTyp LoanType;

            internal bool MatchesLoanType(Finanzierungsrechner.Finanzierungsrechner loan)
            {
                return loan.Eingaben.DarlehenTyp == LoanType;
            }
        }

        private sealed class GoalsRenderer
        {
            public TableNeu_NEU Table;

            public XColor HeaderColor;

            public bool IsContinuation;

            public FinanzAnalyse_Norm_Printer_Erfassungsstrecke Printer;

            public List<ZielDetails> Goals;

            /// <summary>
            /// Writes the goals heading with its icon in HeaderColor. The wording depends on
            /// PersoenlicheAnredeInTitel, and the first call adds an outline entry at the current
            /// page count. Since the method sets IsContinuation to true, every later call appends "
            /// (Fortsetzung)" and adds no further outline entry.
            /// </summary>
            internal void RenderGoalsTitle()
            {
                Table.add_row();
                Table.get_cell(1).IsFipoFontImage = true;
                Table.get_cell(1).Text("Î");
                Table.get_cell(1).Font(PdfConstants.FontDranevel40);
                Table.get_cell(1).FgColor(HeaderColor);
                Table.get_cell(1).Y_TextOffset(-0.55);
                Table.get_cell(2).width += Table.get_cell(3).width;
                // The same title string is used for both the visible heading and the outline
                // entry, so the two always match.
                string title = (MIRINIAUglifySettings.PersoenlicheAnredeInTitel ? "Ihre Ziele & Wünsche nach Priorität" : "Ziele und Wünsche nach Priorität");
                Table.get_cell(2).Text(IsContinuation ? (title + " (Fortsetzung)") : title);
                Table.get_cell(2).Font(PdfConstants.FontRoboto16Regular);
                Table.get_cell(2).FgColor(XColor.FromArgb(121, 121, 121));
                Table.add_row();
                if (!IsContinuation)
                {
                    Printer.outline.Add(title, Printer.drawingWrapper.getDrawingWrapper().page_count);
                }
                IsContinuation = true;
            }

            /// <summary>
            /// Adds an empty row and then a row for Goals[index]: a FontAwesome icon chosen from
            /// the goal type, and a title numbered from 1. For example, index 0 gives "1. "
            /// followed by Beschriftung.
            /// </summary>
            internal void RenderGoalRow(int index)
            {
                ZielDetails goal = Goals[index];
                Table.add_row();
                Table.add_row();
                Table.get_cell(1).IsFontAwesomeImage(true).Font(PdfConstants.GetFontAwesomeFont(14.0));
                Table.get_cell(1).Text(ZieleWuenscheTypConverter.GetFontAwesomeIconFromZieleWuenscheTyp(goal.ZieleWuenscheTyp));
                Table.get_cell(1).FgColor(HeaderColor);
                Table.get_cell(1).Y_TextOffset(-0.4);
                // Adds cell 3's width to cell 2 so the goal title gets that width. The negative
                // XOffset moves the text closer to the icon.
                Table.get_cell(2).width += Table.get_cell(3).width;
                Table.get_cell(2).XOffset(-0.7);
                Table.get_cell(2).Text(index + 1 + ". " + goal.Beschriftung).Font(PdfConstants.FontRoboto14Regular)
                    .FgColor(XColor.FromArgb(64, 64, 64));
            }
        }

        private sealed partial class HeadlineBackgroundDrawer
        {
            public FinanzAnalyse_Norm_Printer_Erfassungsstrecke Printer;

            public TableNeu_NEU Table;

            public string Title;

            public bool ShowSubtitle;

            public bool ShowFooter;

            public string Subtitle;

            public double Height;

            public string Footer;

            public string Note;

            public List<(string title, List<(string, string)> data, double fallback)> Sections;

            public bool IsHighlighted;

            public bool IsCompact;

            /// <summary>
            /// Only when UseBlueHeadlineBackground is set, fills a rectangle 18.5 wide and 1.53
            /// high at x 1.4. It is drawn on the last graphics surface, in the headline colour
            /// configured for the customer number. By default the rectangle starts 0.05 above
            /// Printer.currentY. With useFixedPosition it sits at y 4.25 whatever the current
            /// position is.
            /// </summary>
            internal void DrawHeadlineBackground(bool useFixedPosition)
            {
                if (MIRINIAUglifySettings.UseBlueHeadlineBackground)
                {
                    XRect area = new XRect(1.4, Printer.currentY - 0.05, 18.5, 1.53);
                    if (useFixedPosition)
                    {
                        area = new XRect(1.4, 4.25, 18.5, 1.53);
                    }
                    XColor colorBackgroundHeadlines = new MIRINIACustomizing(KnownCompaniesConverter.GetCompanyByPNR(Printer.settings.KundenNummer)).ColorBackgroundHeadlines;
                    PdfCentimeterDrawer_NEU drawer = new PdfCentimeterDrawer_NEU(Printer.drawingWrapper.GetGFXLast());
                    drawer.FillColor = colorBackgroundHeadlines;
                    drawer.FillColor2 = drawer.FillColor;
                    XColor fillColor = drawer.FillColor;
                    drawer.TextFont = PdfConstants.Arial14_BU;
                    // The text passed is empty, so only the filled rectangle is drawn. The font
                    // and format set here have no visible effect.
                    drawer.DrawYposMatrixTextblock(area, string.Empty, XStringFormats.Center, fillColor, false);
                }
            }
        }
    }
}
