/*
 * Builds the whole salary report from the options checked in the print object. Render checks the
 * groups in a fixed order. Each group that has at least one checked option gets a new page and a
 * bookmark, and then draws its blocks through DrawBlock. After the calculation sections,
 * RenderEntgeltoptimierung adds the contract documents. Only then is CreateHeaderFooterCoverpage
 * called to add the header, footer, cover and contents. The methods share writer state: currentY
 * for the vertical position, and outlineContainer, currentOutline and employerOutline for
 * bookmarks. They also read the flags hasNewBav, hasBavRoute, hasOptimization and the others,
 * which decide whether some options are honoured at all.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;
using G = Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner.GehaltsrechnerPrintStrings;
using PO = Finanzplaner.PDFGenerator.gehaltsrechner_print_object;

namespace Reports
{
    /// <summary>
    /// The salary report as pdf_generator asks for it: the sections checked in the salary print
    /// object, in the order of the print dialog, then the page frame with cover and contents.
    /// </summary>
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Draws the checked sections of po and returns the recorded document. Each group starts
        /// on a new page; inside a group the blocks follow one another and break to a new page
        /// when they do not fit (DrawBlock).
        /// </summary>
        internal DWrapper Render(PO po)
        {
            // Declared at method scope so the variant lambdas further down can capture the
            // bookmark returned by add_outline and pass it to the variant renderers.
            OutlineContainer outline;

            // The summary page is drawn when either of these options is checked. The impact option
            // is also passed to DrawReport as its first argument, so the summary can be printed
            // with or without the optimisation effects.
            bool kurzfassung = po.is_option_set(G.GehaltsrechnerKurzfassung._print_kurzfassung_str);
            bool auswirkungen = po.is_option_set(G.GehaltsrechnerKurzfassung._print_Auswirkungen_optimierung_str);
            if (kurzfassung || auswirkungen)
            {
                NewPage();
                pdfWrapper.add_outline(G.GehaltsrechnerKurzfassung._print_kurzfassung_str);
                DrawReport(auswirkungen, true);
            }
            // Goes through DrawBlock without NewPage, so the short notice follows the summary on
            // the same page if there is room. When no summary was drawn, no page is opened here.
            if (po.is_option_set(G.GehaltsrechnerKurzfassung._print_wichtiger_hinweis_kurzfassung_str))
                DrawBlock(DrawImportantNotices);

            bool eingaben = po.is_option_set(G.GehaltsrechnerGehaltsabrechnung._print_eingaben_str);
            // Any one of the three overview variants turns on the single monthly comparison table.
            bool uebersicht = po.is_option_set(G.GehaltsrechnerGehaltsabrechnung.GehaltsrechnerGehaltsabrechnungUebersicht._print_gehaltsabrechnungen_uebersicht_str)
                || po.is_option_set(G.GehaltsrechnerGehaltsabrechnung.GehaltsrechnerGehaltsabrechnungUebersicht._print_gehaltsabrechnungen_uebersicht_optimiert_str)
                || po.is_option_set(G.GehaltsrechnerGehaltsabrechnung.GehaltsrechnerGehaltsabrechnungUebersicht._print_gehaltsabrechnungen_uebersicht_optimiert_bav_str);
            bool jahr = po.is_option_set(G.GehaltsrechnerGehaltsabrechnung._print_jahresbetrachtung_str);
            if (eingaben || uebersicht || jahr)
            {
                NewPage();
                pdfWrapper.add_outline(G.GehaltsrechnerGehaltsabrechnung._print_gehaltsabrechnung_root_str);
                if (eingaben)
                {
                    // The personal-data section is drawn directly rather than through DrawBlock.
                    // Its returned height, plus the standard gap between tables, is added to
                    // currentY, so the next block starts below it.
                    currentY += RenderPersonalDataSection() + PdfConstants.distance_between_tables;
                    DrawBlock(RenderAdditionalInfoSection);
                }
                if (uebersicht)
                    DrawBlock(DrawMonthlyComparisonTable);
                if (jahr)
                    DrawBlock(DrawYearlyComparisonTable);
            }

            // The projection is drawn only when a new bAV exists; without hasNewBav the option is
            // ignored.
            if (hasNewBav && po.is_option_set(G._print_rente_str))
            {
                NewPage();
                // The same draw argument is passed for both parameters of RenderProjectionSection.
                DrawBlock(draw => RenderProjectionSection(draw, draw));
            }

            // The variant group depends on hasBavRoute; without it, all three variant options are
            // ignored.
            if (hasBavRoute)
            {
                bool vEingaben = po.is_option_set(G.GehaltsrechnerVariantenberechnung._print_varianten_eingaben_str);
                bool vAN = po.is_option_set(G.GehaltsrechnerVariantenberechnung._print_varianten_an_ansicht_str);
                bool vAG = po.is_option_set(G.GehaltsrechnerVariantenberechnung._print_varianten_ag_ansicht_str);
                if (vEingaben || vAN || vAG)
                {
                    NewPage();
                    outline = pdfWrapper.add_outline(G.GehaltsrechnerVariantenberechnung._print_variantenberechnung_root_str);
                    if (vEingaben)
                        DrawBlock(draw => RenderVariantInputsTable(outline, draw, draw));
                    if (vAN)
                        DrawBlock(draw => RenderVariantCalculation(outline, draw));
                    if (vAG)
                        DrawBlock(draw => RenderVariantComparison(outline, draw));
                }
            }

            bool agAnsicht = po.is_option_set(G.GehaltsrechnerArbeitgeberansichten._print_arbeitgeberansicht_str);
            bool agOptimierung = po.is_option_set(G.GehaltsrechnerArbeitgeberansichten._print_arbeitgeberansicht_optimierung_str);
            if (agAnsicht || agOptimierung)
            {
                NewPage();
                // Kept in a field rather than a local, so the bookmark of the employer group stays
                // reachable outside this method.
                employerOutline = pdfWrapper.add_outline(G.GehaltsrechnerArbeitgeberansichten._print_arbeitgeberansichten);
                if (agAnsicht)
                    DrawBlock(draw => BuildComparisonTable(draw, draw));
                if (agOptimierung)
                    DrawEmployerConclusions();
            }

            // Both company options are read here and passed on, together with false; this call
            // decides on its own whether anything is drawn.
            DrawCompanySections(po.is_option_set(G.Firmenberechnung._print_firmenberechnung_str), po.is_option_set(G.Firmenberechnung._print_agfinanziertebAV), false);

            // An empty list means no payslip was checked or none is available, and the whole
            // payslip group is skipped, including its page.
            List<GehaltsrechnerErgebnis> zettel = Lohnzettel(po);
            if (zettel.Count > 0)
            {
                NewPage();
                // The heading is built as the group name, " für ", the full name with salutation,
                // ", geb. am " and the birth date in the current culture's short date format,
                // ending in a comma.
                DrawBlock(draw => DrawSalaryResultsTable(zettel, G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_root_str + " für " + person.Ergebnisse.VollerNameMitAnrede + ", geb. am " + person.Geburtsdatum.ToShortDateString() + ",", "", G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_root_str, draw, false));
            }

            // This is the full notice on a page of its own. It is independent of the short notice
            // above, so both can appear in one report.
            if (po.is_option_set(G._print_wichtiger_hinweis_str))
            {
                NewPage();
                DrawBlock(DrawImportantNotices);
            }

            // Contract documents come after every calculation section and before the page frame is
            // built.
            RenderEntgeltoptimierung(po);

            // The cover and contents options are looked up by the literal keys "Deckblatt" and
            // "Inhaltsverzeichnis", not by the print-string constants used elsewhere.
            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(po.is_option_set("Deckblatt"), po.is_option_set("Inhaltsverzeichnis"), "Gehaltsrechner");
            // Runs only after all sections have been drawn, so every page and bookmark added above
            // exists by the time the frame is built.
            pdfWrapper.CreateHeaderFooterCoverpage(settings, caseFile, info, caseFile.Zuordnungen.EinzelrechnerZuordnung, false);
            return pdfWrapper.getDrawingWrapper();
        }

        /// <summary>
        /// The checked payslips of the Lohn-/Gehaltszettel group that the calculation holds, in the
        /// order of the group.
        /// </summary>
        private List<GehaltsrechnerErgebnis> Lohnzettel(PO po)
        {
            // The order of the Add calls sets the order of the payslips: current, optimised,
            // alternative, new bAV, second bAV, time account, then variants A, B and C.
            List<GehaltsrechnerErgebnis> zettel = new List<GehaltsrechnerErgebnis>();
            if (po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_aktuell_str))
                zettel.Add(calculationResult.aktuelle_Abrechnung);
            // Checking an option is not enough: each payslip also needs its calculation flag. For
            // example, the optimised payslip is skipped without hasOptimization even if it is
            // checked.
            if (hasOptimization && po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_optimiert_str))
                zettel.Add(calculationResult.nach_Aenderung);
            if (hasOptimization && po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_optimiert_alternative_str))
                zettel.Add(calculationResult.nach_Aenderung_Alternative);
            if (hasNewBav && po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_str))
                zettel.Add(calculationResult.nach_neuer_bAV);
            if (hasTwoNewBav && po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_2_str))
                zettel.Add(calculationResult.nach_neuer_bAV_2);
            if (hasTimeAccount && po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_ZK_str))
                zettel.Add(calculationResult.nach_Zeitwertkonto);
            if (hasBavRoute && po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_A_str))
                zettel.Add(calculationResult.nach_neuer_bAVA);
            // Variants B and C have no flag of their own. They count as present when their
            // Durchfuehrungsweg is anything other than keiner.
            if (person.bAVAngaben.neuebAV1B.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner && po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_B_str))
                zettel.Add(calculationResult.nach_neuer_bAVB);
            if (person.bAVAngaben.neuebAV1C.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner && po.is_option_set(G.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_C_str))
                zettel.Add(calculationResult.nach_neuer_bAVC);
            return zettel;
        }

        /// <summary>
        /// The contract documents of the licensed salary-optimisation bundles: the amendment to the
        /// employment contract with its appendices, the opinion and waiver pages, the advertising
        /// contract, and the association's documents for advisor, employer and employee.
        /// </summary>
        private void RenderEntgeltoptimierung(PO po)
        {
            bool nachtrag = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_str);
            bool anlagen = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_anlagen_str);
            bool meinung = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_meinungsseite_str);
            bool werbung = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_Werbeflaechenmietvertrag_str);
            bool verzicht = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_verzichtserklaerung_str);
            if (nachtrag || anlagen || meinung || werbung || verzicht)
            {
                // Each section of the group opens its own page, so the group's bookmark points at the next page.
                outlineContainer = new OutlineContainer("Entgeltoptimierung", pdfWrapper.getDrawingWrapper(), pdfWrapper.CurrPageNumber + 1);
                // currentOutline is set to the same container, so sections drawn later in this
                // group attach their bookmarks under "Entgeltoptimierung".
                pdfWrapper.add_outline(outlineContainer);
                currentOutline = outlineContainer;
                // The flags that choose the amendment pages are the ones BuildDocument sets.
                HasWageOptions = person.LohnOptimierungen.AlleLohnoptimierungenOhneWeitereLohnoptimierungenLanvaRen.Any(opt => opt.Aktuell_oder_Nach_Aenderung == eAktuellNachAenderung.nach_aenderung);
                // An option can be current or after the change, so both flags can be true at once.
                // For example, one current option and one changed option give two amendment
                // documents: BuildAmendmentDocument(true) for the changed options, then
                // BuildAmendmentDocument(false) for the current ones.
                HasSecondWageOptions = person.LohnOptimierungen.AlleLohnoptimierungenOhneWeitereLohnoptimierungenLanvaRen.Any(opt => opt.Aktuell_oder_Nach_Aenderung == eAktuellNachAenderung.aktuell);
                // The amendment documents are drawn only under the amendment option and always
                // after the supplementary agreement.
                if (nachtrag)
                {
                    NewPage();
                    BuildSupplementaryAgreement();
                    if (HasWageOptions)
                    {
                        NewPage();
                        BuildAmendmentDocument(true);
                    }
                    if (HasSecondWageOptions)
                    {
                        NewPage();
                        BuildAmendmentDocument(false);
                    }
                }
                if (anlagen)
                {
                    NewPage();
                    WriteConsultationSummary();
                }
                // The advertising contract needs three things: the option checked, the benefit
                // active and an amount above 0.0. No NewPage is called before it here.
                if (werbung && person.LohnOptimierungen.Werbeflaechenmietvertrag.Aktiv && person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag > 0.0)
                    BuildAdvertisingContract();
                // The third flag asks for the recreation-allowance pages. It is true only when the
                // appendices are checked and Erholungsbeihilfe is active with a positive amount;
                // an active benefit with Betrag 0.0 gives false.
                AddSelectedPages(meinung, verzicht, anlagen && person.LohnOptimierungen.Erholungsbeihilfe.Aktiv && person.LohnOptimierungen.Erholungsbeihilfe.Betrag > 0.0);
            }

            // The second group has its own bookmark container, so its documents are not placed
            // under "Entgeltoptimierung".
            bool erfassungsbogen = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_MV_erfassungsbogen_str);
            bool deckblaetter = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_MV_deckblaetter_firma_str);
            bool berater = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_MV_berater_str);
            bool ag = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_MV_ag_str);
            bool an = po.is_option_set(PO._print_nachtrag_arbeitsvertrag_MV_an_str);
            if (erfassungsbogen || deckblaetter || berater || ag || an)
            {
                // Each section of the group opens its own page, so the group's bookmark points at the next page.
                outlineContainer = new OutlineContainer(PO._print_nachtrag_arbeitsvertrag_MV_str, pdfWrapper.getDrawingWrapper(), pdfWrapper.CurrPageNumber + 1);
                pdfWrapper.add_outline(outlineContainer);
                currentOutline = outlineContainer;
                // All five flags go to BuildDocument, which decides which of the association's
                // documents to draw.
                BuildDocument(erfassungsbogen, deckblaetter, berater, ag, an);
                // Without the advisor's documents, the consultation record is printed on its own.
                if (erfassungsbogen && !berater)
                {
                    NewPage();
                    RenderConsultationPdf();
                }
            }
        }
    }
}
