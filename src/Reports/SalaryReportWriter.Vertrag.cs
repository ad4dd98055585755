using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Page and contract building blocks shared by the documents of the salary report: new page,
    /// title, contract parties, clause list and signature block.
    /// </summary>
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Opens a new portrait page and starts drawing at the top border.
        /// </summary>
        private void NewPage()
        {
            pdfWrapper.AddPage(PageOrientation.Portrait);
            currentY = PdfConstants.distance_border_top;
        }

        /// <summary>
        /// Writes the contract title and its subtitle at currentY and moves currentY below them.
        /// </summary>
        private void DrawDocumentTitle(string title, string subtitle)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            t.add_row();
            t.get_cell(1).Text(title).Font(titleFont).HAlign(HAlignment.center);
            if (!string.IsNullOrEmpty(subtitle))
            {
                t.add_row();
                t.get_cell(1).Text(subtitle).Font(bodyFont).HAlign(HAlignment.center);
            }
            t._draw_border = false;
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), false);
            currentY += t.GetHeight() + 0.5;
        }

        /// <summary>Second name of DrawDocumentTitle.</summary>
        private void HeaderUberschrift(string title, string subtitle) => DrawDocumentTitle(title, subtitle);

        /// <summary>
        /// Writes the two contract parties (employer first, then employee), each with its
        /// underlined name and the note how it is called in the contract. <paramref name="abstand"/>
        /// is extra space above the block.
        /// </summary>
        private void DrawContractParties(double abstand, string rolle1, string hinweis1, string rolle2, string hinweis2)
        {
            currentY += abstand;
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 3.8, 6.5, 1.0, 5.8 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            t.add_row();
            t.get_cell(1).text = "Zwischen dem " + rolle1;
            t.get_cell(2).b_bottom(true).text = person.Zusatzangaben.Arbeitgeberangaben.VollerName;
            t.get_cell(4).text = hinweis1;
            t.add_row();
            t.add_row();
            t.get_cell(1).text = "und dem " + rolle2;
            t.get_cell(2).b_bottom(true).text = person.Ergebnisse.VollerNameMitAnrede;
            t.get_cell(4).text = hinweis2;
            t.all.Font(bodyFont);
            t._draw_border = false;
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), false);
            currentY += t.GetHeight() + 0.5;
        }

        /// <summary>Second name of DrawContractParties.</summary>
        private void ParteienHinweistext(double abstand, string rolle1, string hinweis1, string rolle2, string hinweis2) => DrawContractParties(abstand, rolle1, hinweis1, rolle2, hinweis2);

        /// <summary>
        /// Writes the collected clauses in order in a number column and a text column. Headings
        /// are bold, "§" sections bold with their number; a clause that no longer fits starts a
        /// new page.
        /// </summary>
        private void WriteClauses(List<Clause> clauses)
        {
            TableNeu_NEU t = null;
            foreach (Clause clause in clauses)
            {
                if (t == null)
                {
                    t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 1.2, PdfConstants.table_width - 1.2 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
                    t._draw_border = false;
                }
                if (clause.Kind == ClauseKind.Auflistungspunkt)
                    t.add_row();
                t.add_row();
                if (clause.Kind == ClauseKind.First || clause.Kind == ClauseKind.Second || clause.Kind == ClauseKind.Third || clause.Kind == ClauseKind.Fourth || clause.Kind == ClauseKind.Fifth)
                {
                    // Unnumbered text runs over both columns.
                    t.get_cell(1).Width(PdfConstants.table_width).Text(clause.Text);
                }
                else
                {
                    t.get_cell(1).Text(clause.Nummer);
                    t.get_cell(2).Text(clause.Text);
                }
                t.row.Font(clause.Kind == ClauseKind.First || clause.Kind == ClauseKind.Auflistungspunkt ? TextFontBold10 : bodyFont);
                t.row.VAlign(VAlignment.top);
                if (currentY + t.GetHeight() > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    // The clause is moved to a new page together with the rest.
                    t.remove_row();
                    t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), false);
                    NewPage();
                    t = null;
                    WriteClauses(clauses.GetRange(clauses.IndexOf(clause), clauses.Count - clauses.IndexOf(clause)));
                    return;
                }
            }
            if (t == null)
                return;
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), false);
            currentY += t.GetHeight();
        }

        /// <summary>
        /// Draws the signature block at currentY: a line to sign on for each party with its role
        /// below; with <paramref name="mitOrtDatum"/> a "place, date" field comes first.
        /// </summary>
        private void DrawSignatureLines(bool mitOrtDatum, string rolle1, string rolle2)
        {
            double spalte = PdfConstants.table_width / 3.0 - 0.7;
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { spalte, 1.0, spalte, 1.0, spalte }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.page_width, "", false);
            string[] texte = mitOrtDatum ? new[] { "Ort, Datum", rolle1, rolle2 } : new[] { rolle1, rolle2 };
            // The empty first row is the space to sign in; its bottom border is the line.
            t.add_row();
            for (int i = 0; i < texte.Length; i++)
                t.get_cell(2 * i + 1).borders(2);
            t.add_row();
            for (int i = 0; i < texte.Length; i++)
                t.get_cell(2 * i + 1).text = texte[i];
            t.row.HVAlign(HAlignment.center);
            t._draw_border = false;
            t.all.Font(TextFontRegular11);
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            currentY += t.GetHeight();
        }

        /// <summary>Second name of DrawSignatureLines.</summary>
        private void Datum_Unterschrift(bool mitOrtDatum, string rolle1, string rolle2) => DrawSignatureLines(mitOrtDatum, rolle1, rolle2);

        /// <summary>Third name of DrawSignatureLines, used by the consultation record.</summary>
        private void _CreateFooter(bool mitOrtDatum, string rolle1, string rolle2) => DrawSignatureLines(mitOrtDatum, rolle1, rolle2);

        /// <summary>
        /// Writes the second and the total figure of a tax or contribution column under the first
        /// one, each one step of <paramref name="c"/>.Height lower.
        /// </summary>
        private void WriteSecondaryAndTotal(double secondary, double total, ref DrawContext c)
        {
            pdfWrapper.TextBelow(secondary.toEuroString(eStringFormatZero.Empty, false), c.Height, 0.1, XStringAlignment.Far);
            pdfWrapper.TextBelow(total.toEuroString(eStringFormatZero.Empty, false), c.Height, 0.1, XStringAlignment.Far);
        }

        /// <summary>
        /// Closes the tax and contribution box: both side edges from its top down to its bottom
        /// and the bottom line.
        /// </summary>
        private void DrawLowerFrame(DWrapper dwrapper, double bottom, double top, XPen pen)
        {
            dwrapper.DrawLineWrapper(pen, LineWidthThin, top, LineWidthThin, bottom);
            dwrapper.DrawLineWrapper(pen, BoxBottomOffset, top, BoxBottomOffset, bottom);
            dwrapper.DrawLineWrapper(pen, LineWidthThin, bottom, BoxBottomOffset, bottom);
        }
    }
}
