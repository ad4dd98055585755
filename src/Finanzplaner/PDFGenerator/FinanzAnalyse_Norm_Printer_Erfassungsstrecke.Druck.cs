using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Allgemein;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Sidebar;
using PdfSharp.Drawing;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// The full analysis with the sections its print object ticks: introduction, data
        /// capture, the balance sheet and cash flow details, the table of the financial topics
        /// with their explanations, the glossary and the checklist.
        /// </summary>
        public DWrapper Drucke(finanzanalyse_norm_print_object po)
        {
            return Drucke(
                po.is_option_set(finanzanalyse_norm_print_object._print_einleitungs_str),
                po.is_option_set(finanzanalyse_norm_print_object._print_datenerfassung_str),
                po.is_option_set(finanzanalyse_norm_print_object._print_finanzanalyse_VermoegensbilanzDetails_str),
                po.is_option_set(finanzanalyse_norm_print_object._print_finanzanalyse_EinnahmenAusgabenDetails_str),
                po.is_option_set(finanzanalyse_norm_print_object._print_analyse_str),
                po.is_option_set(finanzanalyse_norm_print_object._print_finanzanalyse_Erlauterungen_str),
                po.is_option_set(finanzanalyse_norm_print_object._print_gloassar_str),
                po.is_option_set(finanzanalyse_norm_print_object._print_checkliste_str));
        }

        /// <summary>
        /// The short version: data capture, income and expenses, balance sheet, the topic table
        /// and the glossary, without introduction and explanations.
        /// </summary>
        public DWrapper Drucke(finanzanalyse_norm_kurzfassung_print_object po)
        {
            return Drucke(false,
                po.is_option_set(finanzanalyse_norm_kurzfassung_print_object._print_datenerfassung_str),
                po.is_option_set(finanzanalyse_norm_kurzfassung_print_object._print_bilanz_str),
                po.is_option_set(finanzanalyse_norm_kurzfassung_print_object._print_einnahmenausgaben_str),
                po.is_option_set(finanzanalyse_norm_kurzfassung_print_object._print_analyse_str),
                false,
                po.is_option_set(finanzanalyse_norm_kurzfassung_print_object._print_glossar_str),
                false);
        }

        /// <summary>The checklist alone: the missing and doubtful entries of the data capture.</summary>
        public DWrapper Drucke(finanzanalyse_norm_checkliste_print_object po)
        {
            return Drucke(false, false, false, false, false, false, false,
                po.is_option_set(finanzanalyse_norm_checkliste_print_object._print_beratung_checkliste_str));
        }

        /// <summary>The analysis for individual advice, with the sections its print object ticks.</summary>
        public DWrapper Drucke(finanzanalyse_norm_individuelle_beratung_print_object po)
        {
            return Drucke(
                po.is_option_set(finanzanalyse_norm_individuelle_beratung_print_object._print_einleitung_str),
                po.is_option_set(finanzanalyse_norm_individuelle_beratung_print_object._print_datenerfassung_str),
                po.is_option_set(finanzanalyse_norm_individuelle_beratung_print_object._print_analyse_Bilanz_str),
                po.is_option_set(finanzanalyse_norm_individuelle_beratung_print_object._print_analyse_EinnahmenAusgaben_str),
                po.is_option_set(finanzanalyse_norm_individuelle_beratung_print_object._print_analyse_str),
                po.is_option_set(finanzanalyse_norm_individuelle_beratung_print_object._print_analyse_Erlauterungen_str),
                po.is_option_set(finanzanalyse_norm_individuelle_beratung_print_object._print_beratung_gloassar_str),
                po.is_option_set(finanzanalyse_norm_individuelle_beratung_print_object._print_beratung_checkliste_str));
        }

        /// <summary>
        /// The explanations of the financial topics: per topic its info text and, per person, the
        /// value found, the orientation value and the rating. A topic that does not fit on the
        /// page starts a new one (its rows, a variable number per person, stay together).
        /// </summary>
        private void DrawErlaeuterungen()
        {
            outline.Add("Finanzthemen-Erläuterungen", drawingWrapper.getDrawingWrapper().page_count);
            double w = PdfConstants.SatzSpiegelBreite;
            foreach (FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema thema in shortAnalysisResults.Finanzthemen)
            {
                if (thema.Details == null || thema.Details.Count == 0)
                {
                    continue;
                }
                DrawSection(zeichnen =>
                {
                    var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                        new List<double> { w * 0.2, w * 0.02, w * 0.3, w * 0.02, w * 0.3, w * 0.02, w * 0.14 },
                        new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), w, "", false)
                    { IsMIRINIA = true };
                    var context = new TableRenderContext(this, table, thema) { HasSubtotals = true };
                    for (int i = 0; i < context.Details.Count; i++)
                        context.RenderDetailRow(i);
                    if (zeichnen)
                        table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), false);
                    return table.GetHeight();
                });
            }
        }

        /// <summary>
        /// The glossary of the analysis terms, breaking pages itself; returns the position where
        /// it ends.
        /// </summary>
        private double DrawGlossary()
        {
            var renderer = new GlossaryRenderer { Glossary = new FinanzAnalyseNormGlossarTexte() };
            renderer.Table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                new List<double> { PdfConstants.SatzSpiegelBreite * 0.3, PdfConstants.SatzSpiegelBreite * 0.7 },
                new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), PdfConstants.SatzSpiegelBreite, "", false);
            outline.Add("Glossar", drawingWrapper.getDrawingWrapper().page_count);
            return renderer.Table.draw_with_pagebreak(renderer.RenderGlossaryHeader, renderer.RenderGlossaryEntry,
                DelegateCache.Instance.NoOpStep1, DelegateCache.Instance.NoOpStep2, renderer.Glossary.Liste.Count,
                drawingWrapper, currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), 1, false);
        }

        /// <summary>
        /// The checklist: the errors, then the warnings the analysis found in the data capture,
        /// each with the frame of the capture it belongs to; returns the position where it ends.
        /// </summary>
        private double DrawCheckliste()
        {
            List<SidebarItemFehler> liste = finanzAnalyseCalculator.Ergebnisse.FehlerListe ?? new List<SidebarItemFehler>();
            List<SidebarItemFehler> eintraege = liste.Where(f => f.Typ == eSidebarEintrag.Fehler)
                .Concat(liste.Where(f => f.Typ == eSidebarEintrag.Warnung)).ToList();
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                new List<double> { PdfConstants.SatzSpiegelBreite * 0.15, PdfConstants.SatzSpiegelBreite * 0.25, PdfConstants.SatzSpiegelBreite * 0.6 },
                new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), PdfConstants.SatzSpiegelBreite, "", false);
            outline.Add("Checkliste", drawingWrapper.getDrawingWrapper().page_count);
            return table.draw_with_pagebreak(
                () =>
                {
                    table.add_row();
                    table.get_cell(1).text = "Checkliste";
                    table.row.Font(PdfConstants.FontRoboto11Bold);
                    table.add_row();
                    table.get_cell(1).text = eintraege.Count == 0 ? "Die Erfassung ist vollständig." : "Art";
                    if (eintraege.Count > 0)
                    {
                        table.get_cell(2).text = "Bereich";
                        table.get_cell(3).text = "Hinweis";
                    }
                    table.row.Font(PdfConstants.FontRoboto9Bold);
                },
                (int i) =>
                {
                    SidebarItemFehler f = eintraege[i];
                    table.add_row();
                    table.get_cell(1).text = f.Typ == eSidebarEintrag.Fehler ? finanzanalyse_norm_print_object._print_checkliste_fehler_str : "Warnung";
                    table.get_cell(2).text = f.Rahmen ?? "";
                    table.get_cell(3).text = f.Text ?? "";
                    table.row.Font(PdfConstants.FontRoboto8Regular).VAlign(VAlignment.middle);
                },
                DelegateCache.Instance.NoOpStep1, DelegateCache.Instance.NoOpStep2, eintraege.Count,
                drawingWrapper, currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), 1, false);
        }
    }
}
