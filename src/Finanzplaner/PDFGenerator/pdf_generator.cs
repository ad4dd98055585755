/*
 * Chooses the report builder for a print object by its runtime type and returns the document that
 * builder produces. A combined print object is split into its selected parts, each rendered
 * through the same dispatch, and their pages are joined into the first part's document.
 * print_pdf_NEU and print_combined call each other, so a combined object nested inside another is
 * expanded the same way. Every call builds a fresh report object from eingaben and e, so no report
 * state is kept between calls.
 */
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
            // The combined case is tested before the switch and is the only path that uses
            // setPercent; single reports run without progress reporting.
            if (po is combined_print_object combined)
                return print_combined(combined, eingaben, e, setPercent);

            // Cases are tested top to bottom against the runtime type of po, and the first match
            // wins, so a print object type derived from another must come above its base to reach
            // its own report. Each case builds a new report from eingaben and e and returns the
            // document from the named method.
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
                // This case calls PrintWithOptions rather than Render. Entry point names differ
                // from builder to builder, so each case must call the one its own class provides.
                case praemiensparen_print_object p:
                    return new PraemiensparenPrinter(eingaben, e).PrintWithOptions(p);
                // RuhestandsdisplayPrinter serves five print object types, each through its own
                // Build method; the other three are further down (Aufwandsvergleich, Monatssalden,
                // Saldenliste).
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
                // Customer management and master data print objects both go to
                // MasterDataReport.Render. Because p has a different static type in each case, the
                // compiler may choose a different Render overload for each.
                case kundenverwaltung_print_object p:
                    return new MasterDataReport(eingaben, e).Render(p);
                case stammdaten_print_object p:
                    return new MasterDataReport(eingaben, e).Render(p);
                case registrierung_print_object p:
                    return new LicenceOrderReport(eingaben, e).Render(p);
                case demoprinter_print_object p:
                    return new ReportBuilder(eingaben, e).Render(p);
                case kapitalverrentung_print_object p:
                    return new CapitalAnnuityReport(eingaben, e).Render(p);
                case kapitalbedarf_print_object p:
                    return new CapitalNeedReport(eingaben, e).BuildFromPrintObject(p);
                case erforderliche_einmalanlage_print_object p:
                    return new ErforderlicheEinmalanlageReport(eingaben, e).BuildFromPrintObject(p);
                case inflationsausgleich_print_object p:
                    return new InflationReportBuilder(eingaben, e).BuildFromPrintObject(p);
                case sparzielfinanzierungs_print_object p:
                    return new SavingsGoalReportGenerator(eingaben, e).BuildReport(p);
                case zinsentnahme_print_object p:
                    return new WithdrawalReportBuilder(eingaben, e).BuildFromPrintObject(p);
                case deckungsstock_lv_print_object p:
                    return new LifeInsuranceCoveragePdf(eingaben, e).BuildDocument(p);
                case costaverage_print_object p:
                    return new CostAverageReport(eingaben, e).Render(p);
                case daxchart_print_object p:
                    return new DaxChartReport(eingaben, e).Render(p);
                case historischcharts_print_object p:
                    return new HistorischeChartsReport(eingaben, e).Render(p);
                case inflationsrechner_print_object p:
                    return new InflationsrechnerReport(eingaben, e).Render(p);
                case kostenrechner_print_object p:
                    return new KostenrechnerReport(eingaben, e).Render(p);
                case multitool_print_object p:
                    return new MultitoolReport(eingaben, e).Render(p);
                case renditerechner_print_object p:
                    return new RenditerechnerReport(eingaben, e).Render(p);
                // Three print object types share TabellenrechnerReport.Render, each passing p
                // typed as its own case.
                case sparplananlage_print_object p:
                    return new TabellenrechnerReport(eingaben, e).Render(p);
                case erforderliche_sparrate_print_object p:
                    return new TabellenrechnerReport(eingaben, e).Render(p);
                case inflationsverlust_print_object p:
                    return new TabellenrechnerReport(eingaben, e).Render(p);
                case rentencheck_print_object p:
                    return new PensionCheckReport(eingaben, e).BuildDocument(p);
                case pensionsrechner_print_object p:
                    return new PensionReportBuilder(eingaben, e).CreateReport(p);
                case witwenrenten_print_object p:
                    return new WidowPensionPrinter(eingaben, e).BuildDocument(p);
                case kvdr_print_object p:
                    return new KvdrReportPage(eingaben, e).RenderKvdrPage(p);
                case svrechengrössen_print_object p:
                    return new SvReportBuilder(eingaben, e).CreateReport(p);
                case rentenwerte_print_object p:
                    return new RentenwerteReport(eingaben, e).Render(p);
                case pfaendungsschutz_print_object p:
                    return new PfaendungsschutzReport(eingaben, e).Build(p);
                case rentenprognose_print_object p:
                    return new PensionForecastReport(eingaben, e).Render(p);
                case erwerbsminderung_print_object p:
                    return new DisabilityPensionReport(eingaben, e).Render(p);
                case besoldungs_print_object p:
                    return new PayTableReport(eingaben, e).Render(p);
                case lebenserwartung_print_object p:
                    return new LifeExpectancyReport(eingaben, e).Render(p);
                case bevölkerungspyramide_print_object p:
                    return new PopulationPyramidReport(eingaben, e).Render(p);
                case privatbilanz_print_object p:
                    return new PrivatbilanzPrinter(eingaben, e).PrintPages(p);
                case lv2017_print_object p:
                    return new LvReportBuilder(eingaben, e).RenderReport(p);
                case lvrvanalyse_print_object p:
                    return new LVRVAnalyseReport(eingaben, e).Render(p);
                case bauspar_print_object p:
                    return new BausparReport(eingaben, e).Render(p);
                case vorfälligkeitsrechner_print_object p:
                    return new VorfaelligkeitReport(eingaben, e).Render(p);
                case abgeltungssteuer_print_object p:
                    return new AbgeltungsteuerReport(eingaben, e).Render(p);
                case mietenkaufen_print_object p:
                    return new MietenKaufenReport(eingaben, e).Render(p);
                case versorgungswerk_rente_print_object p:
                    return new VersorgungswerkRenteReport(eingaben, e).Render(p);
                case vermieteteimmobilie_print_object p:
                    return new VermieteteImmobilieReport(eingaben, e).Render(p);
                case pflegetagegeld_print_object p:
                    return new PflegetagegeldReport(eingaben, e).Render(p);
                case pkvvsgkv_print_object p:
                    return new PkvGkvReport(eingaben, e).Render(p);
                case unfallrenten_print_object p:
                    return new UnfallrentenReport(eingaben, e).Render(p);
                case faktorverfahren_print_object p:
                    return new FaktorverfahrenReport(eingaben, e).RenderWithOptions(p);
                case steuerentlastungs_print_object p:
                    return new TaxReliefPrinter(eingaben, e).CreateDocument(p);
                // The company calculation uses SalaryReportWriter like the salary calculator
                // above, but through RenderFirmenberechnung.
                case firmenberechnung_print_object p:
                    return new SalaryReportWriter(eingaben, e).RenderFirmenberechnung(p);
                case gehaltsoptimierung_print_object p:
                    return new GehaltsoptimierungReport(eingaben, e).Render(p);
                case gewerbesteuer_print_object p:
                    return new GewerbesteuerReport(eingaben, e).Render(p);
                case insolvenzgeldumlage_print_object p:
                    return new InsolvenzgeldumlageReport(eingaben, e).Render(p);
                case günstigerprüfung_print_object p:
                    return new GuenstigerpruefungReport(eingaben, e).Render(p);
                case basisrenten_print_object p:
                    return new BasisRenteReport(eingaben, e).Render(p);
                case foerderanalyse_print_object p:
                    return new FoerderanalyseReport(eingaben, e).Render(p);
                case hinweisaeg_print_object p:
                    return new HinweisAEGReport(eingaben, e).Render(p);
                case nettorenten_print_object p:
                    return new NettoRentenReport(eingaben, e).Render(p);
                case childzpersonenkreis_print_object p:
                    return new ZulagenberechtigterPersonenkreisReport(eingaben, e).Render(p);
                case finanzierungsmelrevo_print_object p:
                    return new FinanzierungsrechnerReport(eingaben, e).Render(p);
                case aufwandsvergleich_print_object p:
                    return new RuhestandsdisplayPrinter(eingaben, e).BuildAufwandsvergleichPrint(p);
                case ruhestandsdisplay_ms_print_object p:
                    return new RuhestandsdisplayPrinter(eingaben, e).BuildMonatssaldenPrint(p);
                case saldenliste_print_object p:
                    return new RuhestandsdisplayPrinter(eingaben, e).BuildSaldenlistePrint(p);
                case versorgungsstatus_print_object p:
                    return new PensionStatusPrinter(eingaben, e).Render(p);
                case vsa_print_object p:
                    return new PlannerReport(eingaben, e).Render(p);
                case bedarfliquiditaet_print_object p:
                    return new BedarfLiquiditaetReport(eingaben, e).Render(p);
                case erbschaftsteuer_print_object p:
                    return new InheritanceTaxReportWriter(eingaben, e).CreateDocument(p);
                case produktübersicht_print_object p:
                    return new ProductOverviewPdf(eingaben, e).Create(p);
                case vollmachten_print_object p:
                    return new PowerOfAttorneyPdfBuilder(eingaben, e).CreateDocument(p);
                case anforderungsprofil_print_object p:
                    return new AnforderungsprofilReport(eingaben, e).CreateDocument(p);
                case erstinformation_print_object p:
                    return new ErstinformationReport(eingaben, e).CreateDocument(p);
                // Four financial analysis print objects go to the same printer class. Each call
                // passes p under its own case type, so the Drucke overload is chosen per type.
                case finanzanalyse_norm_print_object p:
                    return new FinanzAnalyse_Norm_Printer_Erfassungsstrecke(eingaben, e).Drucke(p);
                case finanzanalyse_norm_kurzfassung_print_object p:
                    return new FinanzAnalyse_Norm_Printer_Erfassungsstrecke(eingaben, e).Drucke(p);
                case finanzanalyse_norm_checkliste_print_object p:
                    return new FinanzAnalyse_Norm_Printer_Erfassungsstrecke(eingaben, e).Drucke(p);
                case finanzanalyse_norm_individuelle_beratung_print_object p:
                    return new FinanzAnalyse_Norm_Printer_Erfassungsstrecke(eingaben, e).Drucke(p);
                // Any type without a case ends up here. The message names the default file name
                // and the type name; a new print object type needs its own case above to be
                // printable.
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
            // Keeps the print objects whose PrintArgsList equals, by ==, the args of an entry in
            // combined.PrintArgsList that is marked selected. The order follows
            // combined.PrintObjects, not the entries, and each print object appears at most once
            // even if several selected entries match it.
            List<print_object> selected = combined.PrintObjects
                .Where(po => combined.PrintArgsList.Any(entry => entry.selected && entry.args == po.PrintArgsList))
                .ToList();
            // Stays null until the first part is rendered; that part's DWrapper then becomes the
            // combined document.
            DWrapper document = null;
            for (int i = 0; i < selected.Count; i++)
            {
                // Progress is reported before each part as its share of the list: with four parts
                // this gives 0, 25, 50 and 75, then 100 after the loop. Because 100.0 comes first,
                // the division is done in double.
                setPercent?.Invoke(100.0 * i / selected.Count);
                // The nested call gets no progress callback, so a part's own progress is not
                // reported. A part that is itself combined is expanded recursively.
                DWrapper part = print_pdf_NEU(selected[i], eingaben, e, null);
                // Later parts contribute only their pages, which are appended in order to the
                // first document with add_page.
                if (document == null)
                    document = part;
                else
                    foreach (page p in part.pages)
                        document.add_page(p);
            }
            // 100 is reported even when nothing was selected, just before the exception below.
            setPercent?.Invoke(100.0);
            // If no entry is selected, or no print object matches a selected entry, document stays
            // null; this is raised as an error instead of returning an empty document.
            if (document == null)
                throw new InvalidOperationException("Es ist kein Rechner zum Drucken ausgewählt.");
            return document;
        }
    }
}
