using System;
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Reports;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Turns a print object into its report: picks the report class by the print object's type
    /// and returns the recorded document (DWrapper), which the caller saves as PDF, prints,
    /// previews or mails. May run on a worker thread.
    /// </summary>
    public sealed class pdf_generator
    {
        private readonly XmlData _xmldata;

        public pdf_generator(XmlData xmldata)
        {
            _xmldata = xmldata;
        }

        /// <summary>
        /// The report of po for the case in eingaben. A combined print object gives the reports of
        /// its checked calculators one after the other, reporting progress through setPercent
        /// (0 to 100).
        /// </summary>
        public DWrapper print_pdf_NEU(print_object po, Daten eingaben, Einstellungen e, Action<double> setPercent)
        {
            if (po is combined_print_object combined)
                return print_combined(combined, eingaben, e, setPercent);

            switch (po)
            {
                case zinswaage_print_object p:
                    return new InterestRateReport(eingaben, e).Render(p);
                case umlaufrendite_print_object p:
                    return new UmlaufrenditeReport(eingaben, e).Build(p);
                case kapitalkonto_print_object p:
                    return new CapitalAccountReport(eingaben, e).RenderDocument(p);
                case einkommensteuerrechner_print_object p:
                    return new IncomeTaxReportBuilder(eingaben, e).BuildReport(p);
                case einkommensentwicklung_print_object p:
                    return new IncomeDevelopmentReport(eingaben, e).Render(p);
                case rentenbesteuerung_print_object p:
                    return new PensionTaxPdfBuilder(eingaben, e).RenderReport(p);
                case erbfolge_print_object p:
                    return new InheritanceReportBuilder(eingaben, e).RenderInheritancePrint(p);
                case lvrechner_print_object p:
                    return new LvRechnerPdfReport(eingaben, e).Render(p);
                case riester_plus_print_object p:
                    return new RiesterPdfReport(eingaben, e).Render(p);
                case krankentagegeld_print_object p:
                    return new KrankengeldReportBuilder(eingaben, e).CreateDocument(p);
                case geeignetheitspruefung_print_object p:
                    return new SuitabilityReportBuilder(eingaben, e).BuildDocument(p);
                case praemiensparen_print_object p:
                    return new PraemiensparenPrinter(eingaben, e).PrintWithOptions(p);
                case ruhestandsdisplay_print_object p:
                    return new RuhestandsdisplayPrinter(eingaben, e).BuildRuhestandsdisplayPrint(p);
                case ruhestandsdisplay_10_schritte_print_object p:
                    return new RuhestandsdisplayPrinter(eingaben, e).BuildTenStepsPrint(p);
                case ruhestandsteaser_print_object p:
                    return new RetirementTeaserReport(eingaben, e).Render(p);
                case garantie_simulation_print_object p:
                    return new GuaranteeSimulationReport(eingaben, e).BuildPdf(p);
                case gehaltsrechner_print_object p:
                    return new SalaryReportWriter(eingaben, e).Render(p);
                case kundenverwaltung_print_object p:
                    return new MasterDataReport(eingaben, e).Render(p);
                case stammdaten_print_object p:
                    return new MasterDataReport(eingaben, e).Render(p);
                case registrierung_print_object p:
                    return new LicenceOrderReport(eingaben, e).Render(p);
                case demoprinter_print_object p:
                    return new ReportBuilder(eingaben, e).Render(p);
                default:
                    throw new NotSupportedException("Für \"" + po.DefaultFilename + "\" (" + po.GetType().Name + ") gibt es keinen Ausdruck.");
            }
        }

        /// <summary>
        /// The checked calculators of the combined print object, each rendered by its report, as
        /// one document: the pages of the later reports follow those of the first.
        /// </summary>
        private DWrapper print_combined(combined_print_object combined, Daten eingaben, Einstellungen e, Action<double> setPercent)
        {
            List<print_object> selected = combined.PrintObjects
                .Where(po => combined.PrintArgsList.Any(entry => entry.b && entry.args == po.PrintArgsList))
                .ToList();
            DWrapper document = null;
            for (int i = 0; i < selected.Count; i++)
            {
                setPercent?.Invoke(100.0 * i / selected.Count);
                DWrapper part = print_pdf_NEU(selected[i], eingaben, e, null);
                if (document == null)
                    document = part;
                else
                    foreach (page p in part.pages)
                        document.add_page(p);
            }
            setPercent?.Invoke(100.0);
            if (document == null)
                throw new InvalidOperationException("Es ist kein Rechner zum Drucken ausgewählt.");
            return document;
        }
    }
}
