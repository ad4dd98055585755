/*
 * Builds a salary calculation report as a PDF for one adult of a case. The constructor picks the
 * customer or the partner, runs the salary calculator once, derives flags from the results, labels
 * the result sets and prepares the PDF wrapper. BuildDocument then writes optional cover pages and
 * the advisor, employer and employee sections. Each section starts on a new page with an outline
 * entry and is followed by AddOptionalWagePages for the active wage options. Fonts, flags, outline
 * containers and the wrapper are instance state shared by all drawing methods, so the constructor
 * has to finish before any page is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Ink;

using Finanzplaner;
using Finanzplaner.Data;
using System.Drawing.Text;
using System.Drawing.Imaging;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.FromInterop.Pdf.Common;
using System.Reflection.Emit;





using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Media.Effects;

using DrawingWrapper;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;


namespace Reports
{
    sealed partial class SalaryReportWriter
    {
        private readonly string lineBreak = Environment.NewLine;
        /// <summary>
        /// Arial fonts in bold, regular and italic; the number in each name is the point size, and
        /// titleFont is 14 pt bold while bodyFont is 10 pt regular.
        /// </summary>
        private PdfSharp.Drawing.XFont TextFontBold10 = new PdfSharp.Drawing.XFont("Arial", 10.0, PdfSharp.Drawing.XFontStyleEx.Bold, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontBold12 = new PdfSharp.Drawing.XFont("Arial", 12.0, PdfSharp.Drawing.XFontStyleEx.Bold, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontBold11 = new PdfSharp.Drawing.XFont("Arial", 11.0, PdfSharp.Drawing.XFontStyleEx.Bold, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont titleFont = new PdfSharp.Drawing.XFont("Arial", 14.0, PdfSharp.Drawing.XFontStyleEx.Bold, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontBold16 = new PdfSharp.Drawing.XFont("Arial", 16.0, PdfSharp.Drawing.XFontStyleEx.Bold, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontBold20 = new PdfSharp.Drawing.XFont("Arial", 20.0, PdfSharp.Drawing.XFontStyleEx.Bold, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontBold24 = new PdfSharp.Drawing.XFont("Arial", 24.0, PdfSharp.Drawing.XFontStyleEx.Bold, Finanzplaner.PDFGenerator.PdfConstants.options);

        private PdfSharp.Drawing.XFont TextFontRegular9 = new PdfSharp.Drawing.XFont("Arial", 9.0, PdfSharp.Drawing.XFontStyleEx.Regular, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont bodyFont = new PdfSharp.Drawing.XFont("Arial", 10.0, PdfSharp.Drawing.XFontStyleEx.Regular, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontRegular11 = new PdfSharp.Drawing.XFont("Arial", 11.0, PdfSharp.Drawing.XFontStyleEx.Regular, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontRegular12 = new PdfSharp.Drawing.XFont("Arial", 12.0, PdfSharp.Drawing.XFontStyleEx.Regular, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontRegular14 = new PdfSharp.Drawing.XFont("Arial", 14.0, PdfSharp.Drawing.XFontStyleEx.Regular, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontRegular16 = new PdfSharp.Drawing.XFont("Arial", 16.0, PdfSharp.Drawing.XFontStyleEx.Regular, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontRegular18 = new PdfSharp.Drawing.XFont("Arial", 18.0, PdfSharp.Drawing.XFontStyleEx.Regular, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontItalic11 = new PdfSharp.Drawing.XFont("Arial", 11.0, PdfSharp.Drawing.XFontStyleEx.Italic, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontItalic12 = new PdfSharp.Drawing.XFont("Arial", 12.0, PdfSharp.Drawing.XFontStyleEx.Italic, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontItalic13 = new PdfSharp.Drawing.XFont("Arial", 13.0, PdfSharp.Drawing.XFontStyleEx.Italic, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontItalic16 = new PdfSharp.Drawing.XFont("Arial", 16.0, PdfSharp.Drawing.XFontStyleEx.Italic, Finanzplaner.PDFGenerator.PdfConstants.options);
        private PdfSharp.Drawing.XFont TextFontItalic22 = new PdfSharp.Drawing.XFont("Arial", 22.0, PdfSharp.Drawing.XFontStyleEx.Italic, Finanzplaner.PDFGenerator.PdfConstants.options);
        /// <summary>
        /// Fixed row height in drawing units; as a const it is the same for every report instance.
        /// </summary>
        private const double RowHeight = 24.5;

        /// <summary>
        /// SmallFont10 and HeadingFont14 have the same face, size and style as bodyFont and
        /// titleFont.
        /// </summary>
        private PdfSharp.Drawing.XFont SmallFont6 = new PdfSharp.Drawing.XFont("Arial", 6.0, PdfSharp.Drawing.XFontStyleEx.Regular, SalaryReportWriter.pdfFontOptions);
        private PdfSharp.Drawing.XFont SmallFont7 = new PdfSharp.Drawing.XFont("Arial", 7.0, PdfSharp.Drawing.XFontStyleEx.Regular, SalaryReportWriter.pdfFontOptions);
        private PdfSharp.Drawing.XFont SmallFont8 = new PdfSharp.Drawing.XFont("Arial", 8.0, PdfSharp.Drawing.XFontStyleEx.Regular, SalaryReportWriter.pdfFontOptions);
        private PdfSharp.Drawing.XFont SmallFont9 = new PdfSharp.Drawing.XFont("Arial", 9.0, PdfSharp.Drawing.XFontStyleEx.Regular, SalaryReportWriter.pdfFontOptions);
        private PdfSharp.Drawing.XFont SmallFont10 = new PdfSharp.Drawing.XFont("Arial", 10.0, PdfSharp.Drawing.XFontStyleEx.Regular, SalaryReportWriter.pdfFontOptions);
        private PdfSharp.Drawing.XFont SmallFontBold8 = new PdfSharp.Drawing.XFont("Arial", 8.0, PdfSharp.Drawing.XFontStyleEx.Bold, SalaryReportWriter.pdfFontOptions);
        private PdfSharp.Drawing.XFont HeadingFont14 = new PdfSharp.Drawing.XFont("Arial", 14.0, PdfSharp.Drawing.XFontStyleEx.Bold, SalaryReportWriter.pdfFontOptions);
        private PdfSharp.Drawing.XFont HeadingFont12 = new PdfSharp.Drawing.XFont("Arial", 12.0, PdfSharp.Drawing.XFontStyleEx.Bold, SalaryReportWriter.pdfFontOptions);
        /// <summary>
        /// The small and heading fonts above read this static field when each instance is built:
        /// the same font options as the other fonts of the report.
        /// </summary>
        private static XPdfFontOptions pdfFontOptions = Finanzplaner.PDFGenerator.PdfConstants.options;
        private double LineSpacing = 1.5;

        /// <summary>
        /// Vertical drawing position, starting at the top border distance from PdfConstants.
        /// </summary>
        private double currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
        private const double LineWidthThin = 2.2000000476837158;
        private const double BoxTopOffset = 17.700000762939453;
        private const double BoxLeftOffset = 17.299999237060547;
        private const double BoxBottomOffset = 19.900000810623169;
        /// <summary>
        /// Set in BuildDocument when at least one wage option is marked aktuell;
        /// AddOptionalWagePages then adds the amendment document built with false.
        /// </summary>
        private bool HasSecondWageOptions;
        /// <summary>
        /// Set in BuildDocument when at least one wage option is marked nach_aenderung; this
        /// selects the amendment document built with true.
        /// </summary>
        private bool HasWageOptions;
        private bool HasPendingExtras;
        /// <summary>
        /// Outline entry of the section being written; BuildDocument replaces it at the start of
        /// each section.
        /// </summary>
        private OutlineContainer currentOutline;
        /// <summary>
        /// Root outline to which BuildDocument adds each section entry, so it must hold a container
        /// before BuildDocument runs.
        /// </summary>
        private OutlineContainer outlineContainer;
        private int outlineDepth;
        private bool showDetailPages;
        private bool showBonusPages;
        private bool showAppendix;
        private OutlineContainer appendixOutline;
        private List<double> columnWidths;
        private int currentPageIndex;
        private bool hasPrintedCover;
        /// <summary>
        /// The constructor passes this input to salaryCalculator, runs it once and keeps its
        /// Ergebnisse in calculationResult. Later code reads the stored results and does not
        /// recalculate.
        /// </summary>
        private GehaltsrechnerKomplettEingaben calculatorInput;
        private GehaltsrechnerKomplettErgebnis calculationResult;
        private GehaltsrechnerKomplett salaryCalculator;
        private Fall caseFile;
        private Einstellungen settings;
        /// <summary>
        /// The adult the report covers: the customer when the case assigns the single calculator to
        /// the customer, otherwise the partner.
        /// </summary>
        private Erwachsener person;
        private cPDFWrapper_NEU_Derived pdfWrapper;
        /// <summary>
        /// True when the current and the optimised payroll result objects differ under the !=
        /// operator of their type.
        /// </summary>
        private bool hasOptimization;
        private bool hasNewBav;
        /// <summary>
        /// Only true together with hasNewBav; the constructor clears it otherwise.
        /// </summary>
        private bool hasTwoNewBav;
        private bool hasTimeAccount;
        /// <summary>
        /// Created in the constructor with page 1 as its target page.
        /// </summary>
        private OutlineContainer coverOutline;
        private bool showHeader = true;
        private bool hasBavRoute;
        private OutlineContainer employerOutline;
        private int startPageNumber = 1;
        private int pageCopies = 1;

        /// <summary>
        /// Appends the pages that follow one section. The advisor gets its statement and,
        /// optionally, the consultation record. The employer and employee get the supplementary
        /// agreement, up to two amendment documents and one page for each active benefit. Each page
        /// is opened with NewPage before drawing, so the drawing methods never share a page; the
        /// contract, confirmation and notice pages of the benefits open their own page.
        /// </summary>
        private void AddOptionalWagePages(
          bool isAdvisor,
          bool includeConsultation,
          bool isEmployer,
          bool isEmployee)
        {
            // The advisor branch ignores the employer and employee flags and adds no benefit
            // pages.
            if (isAdvisor)
            {
                this.NewPage();
                this.BuildAdvisorStatement();
                // Without consultation, the advisor part ends after the statement page.
                if (!includeConsultation)
                    return;
                this.NewPage();
                this.RenderConsultationPdf();
            }
            else
            {
                // Employer and employee both get the supplementary agreement first.
                this.NewPage();
                this.BuildSupplementaryAgreement();
                if (this.HasWageOptions)
                {
                    this.NewPage();
                    this.BuildAmendmentDocument(true);
                }
                if (this.HasSecondWageOptions)
                {
                    this.NewPage();
                    this.BuildAmendmentDocument(false);
                }
                // Mobile phone, garage and advertising pages go to both employer and employee.
                // Internet, health care, recreation and child care pages are left out when
                // isEmployee is true. Each of these pages needs an active option with an amount
                // above zero.
                if (this.person.LohnOptimierungen.Handykostenzuschuss.Aktiv && this.person.LohnOptimierungen.Handykostenzuschuss.Betrag > 0.0)
                {
                    // The contract page opens its own page.
                    this.BuildMobilePhoneContract();
                }
                if (this.person.LohnOptimierungen.Internetpauschale.Aktiv && this.person.LohnOptimierungen.Internetpauschale.Betrag > 0.0 && !isEmployee)
                {
                    // The confirmation opens its own page.
                    this.WriteInternetConfirmation();
                }
                if (this.person.LohnOptimierungen.Gesundheitsfuersorge.Aktiv && this.person.LohnOptimierungen.Gesundheitsfuersorge.Betrag > 0.0 && !isEmployee)
                {
                    this.NewPage();
                    this.DrawHealthCarePage();
                }
                if (this.person.LohnOptimierungen.Erholungsbeihilfe.Aktiv && this.person.LohnOptimierungen.Erholungsbeihilfe.Betrag > 0.0 && !isEmployee)
                {
                    this.NewPage();
                    this.DrawRecreationAllowancePage();
                }
                if (this.person.LohnOptimierungen.GaragenGeld.Aktiv && this.person.LohnOptimierungen.GaragenGeld.Betrag > 0.0)
                {
                    this.NewPage();
                    this.DrawGarageRentPage();
                }
                if (this.person.LohnOptimierungen.Werbeflaechenmietvertrag.Aktiv && this.person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag > 0.0)
                {
                    // The contract page opens its own page.
                    this.BuildAdvertisingContract();
                }
                if (this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Aktiv && this.person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag > 0.0 && !isEmployee)
                {
                    this.NewPage();
                    this.DrawChildCarePage();
                }
                // Last page of the set: the method ends here when the voucher option is inactive
                // or its amount is zero.
                if (!this.person.LohnOptimierungen.WarenUndBezingutschein.Aktiv || this.person.LohnOptimierungen.WarenUndBezingutschein.Betrag == 0.0)
                    return;
                // The notice opens its own page.
                this.WriteVoucherNotice();
            }
        }

        /// <summary>
        /// Writes the report in a fixed order: cover pages, advisor, employer, employee. Each part
        /// is included only when its flag is set, opens on a new page, and gets an outline entry.
        /// After the last part, every page added by this call has its header, footer and page
        /// number turned off.
        /// </summary>
        private void BuildDocument(
          bool includeConsultation,
          bool includeCoverPages,
          bool includeAdvisor,
          bool includeEmployer,
          bool includeEmployee)
        {
            // Remembered so that the loop at the end touches only the pages this call adds.
            int currPageNumber = this.pdfWrapper.CurrPageNumber;
            // AusBrutto is set to false on these six options before any page is drawn, so every
            // section reads the same setting for the rest of the run.
            this.person.LohnOptimierungen.Sachzuwendung37b.AusBrutto = false;
            this.person.LohnOptimierungen.Gesundheitsfuersorge.AusBrutto = false;
            this.person.LohnOptimierungen.Erholungsbeihilfe.AusBrutto = false;
            this.person.LohnOptimierungen.Kinderbetreuungszuschuss.AusBrutto = false;
            this.person.LohnOptimierungen.Fahrtkostenzuschuss.AusBrutto = false;
            this.person.LohnOptimierungen.Internetpauschale.AusBrutto = false;
            // One matching option is enough. Example: two options marked aktuell and none marked
            // nach_aenderung give HasWageOptions false and HasSecondWageOptions true.
            this.HasWageOptions = this.person.LohnOptimierungen.AlleLohnoptimierungenOhneWeitereLohnoptimierungenLanvaRen.Where<LohnOptimierung>(opt => opt.Aktuell_oder_Nach_Aenderung == Finanzplaner.Rechner.eAktuellNachAenderung.nach_aenderung).ToList<LohnOptimierung>().Count > 0;
            this.HasSecondWageOptions = this.person.LohnOptimierungen.AlleLohnoptimierungenOhneWeitereLohnoptimierungenLanvaRen.Where<LohnOptimierung>(opt => opt.Aktuell_oder_Nach_Aenderung == Finanzplaner.Rechner.eAktuellNachAenderung.aktuell).ToList<LohnOptimierung>().Count > 0;
            // The advisor and employer cover pages each get their own page and share one outline
            // entry, which points to the first of them.
            if (includeCoverPages)
            {
                this.NewPage();
                this.currentOutline = new OutlineContainer("Deckblätter je Firma", this.pdfWrapper.getDrawingWrapper(), this.pdfWrapper.CurrPageNumber);
                this.outlineContainer.Add(this.currentOutline, this.pdfWrapper.CurrPageNumber, true, false);
                this.DrawCoverPage("Unterlagen für den Berater", "Deckblatt Berater");
                this.NewPage();
                this.DrawCoverPage("Unterlagen für den Arbeitgeber", "Deckblatt Arbeitgeber");
            }
            if (includeAdvisor)
            {
                this.NewPage();
                this.currentOutline = new OutlineContainer("Unterlagen Berater", this.pdfWrapper.getDrawingWrapper(), this.pdfWrapper.CurrPageNumber);
                // The advisor entry is added with the current page number, like the cover entry.
                this.outlineContainer.Add(this.currentOutline, this.pdfWrapper.CurrPageNumber, true, false);
                this.DrawAdvisorSection();
                this.AddOptionalWagePages(true, includeConsultation, false, false);
            }
            if (includeEmployer)
            {
                this.NewPage();
                this.currentOutline = new OutlineContainer("Unterlagen Arbeitgeber", this.pdfWrapper.getDrawingWrapper(), this.pdfWrapper.CurrPageNumber);
                // The employer and employee entries are added with 0 instead of the current page
                // number as the second argument.
                this.outlineContainer.Add(this.currentOutline, 0, true, false);
                this.DrawEmployerSection();
                this.AddOptionalWagePages(false, false, true, false);
            }
            if (includeEmployee)
            {
                this.NewPage();
                this.currentOutline = new OutlineContainer("Unterlagen Arbeitnehmer", this.pdfWrapper.getDrawingWrapper(), this.pdfWrapper.CurrPageNumber);
                this.outlineContainer.Add(this.currentOutline, 0, true, false);
                this.DrawEmployeeSection();
                this.AddOptionalWagePages(false, false, false, true);
            }
            // Counts from the remembered number up to, but not including, the current page number.
            // Example: a start of 3 and an end of 7 mark pages[3] through pages[6].
            for (; currPageNumber < this.pdfWrapper.CurrPageNumber; ++currPageNumber)
            {
                page page = this.pdfWrapper.getDrawingWrapper().pages[currPageNumber];
                page.disable_header_footer = true;
                page.disable_page_number = true;
            }
        }

        /// <summary>
        /// Chooses the person, runs the calculation once and derives the flags that select report
        /// content. It then labels the four result sets and prepares the PDF wrapper with its cover
        /// outline.
        /// </summary>
        internal SalaryReportWriter(Daten data, Einstellungen appSettings)
        {
            this.settings = appSettings;
            this.calculatorInput = data.Gehaltsrechner;
            this.caseFile = data.Fall;
            // Assignment.Kunde selects the customer; any other assignment selects the partner.
            this.person = this.caseFile.Zuordnungen.EinzelrechnerZuordnung == Assignment.Kunde ? this.caseFile.Kunde : this.caseFile.Partner;
            this.salaryCalculator = new GehaltsrechnerKomplett(this.caseFile);
            this.salaryCalculator.Eingabe = this.calculatorInput;
            // An addon code in the settings turns on Hochrechnung_belviVia before calculating.
            // Without that code the calculator keeps its own setting.
            if (appSettings.Optionen.AddonsString.Contains("43eÖiQ#11tU"))
                this.salaryCalculator.Hochrechnung_belviVia = true;
            // The calculation must run before Ergebnisse is read; every flag below depends on
            // these results.
            this.salaryCalculator.Berechnen(false);
            this.calculationResult = this.salaryCalculator.Ergebnisse;
            this.hasOptimization = this.calculationResult.aktuelle_Abrechnung != this.calculationResult.nach_Aenderung;
            // hasNewBav and hasTwoNewBav test the same UmwandlungsbetragGesamt and differ only in
            // whose Durchfuehrungsweg they check (neuebAV1 or neuebAV2).
            this.hasNewBav = this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner && 0.0 != this.calculationResult.neue_Bav.UmwandlungsbetragGesamt;
            this.hasTwoNewBav = this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner && 0.0 != this.calculationResult.neue_Bav.UmwandlungsbetragGesamt;
            this.hasTimeAccount = this.person.bAVAngaben.BeitragZeitwertkonto != 0.0;
            this.hasBavRoute = this.person.bAVAngaben.neuebAV1A.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner;
            // Keeps the second-scheme flag from being true without the first.
            if (this.hasTwoNewBav && !this.hasNewBav)
                this.hasTwoNewBav = false;
            this.calculationResult.aktuelle_Abrechnung.Beschreibung = "aktuelle Abrechnung";
            this.calculationResult.nach_Aenderung.Beschreibung = "optimierte Abrechnung";
            // With an optimisation, the bAV result sets are labelled as optimised; otherwise they
            // are described only by their bAV count.
            this.calculationResult.nach_neuer_bAV.Beschreibung = this.hasOptimization ? "optimiert mit neuer bAV" : "nach neuer bAV";
            this.calculationResult.nach_neuer_bAV_2.Beschreibung = this.hasOptimization ? "optimiert mit 2 neuen bAVs" : "nach 2 neuen bAVs";
            // The wrapper takes the settings options and the resource assembly from PrintHelpers,
            // and PreparePDF receives the two given strings before any page exists.
            this.pdfWrapper = new cPDFWrapper_NEU_Derived(this.settings.Optionen, Finanzplaner.PDFGenerator.PrintHelpers.getResourcesAssembly());
            this.pdfWrapper.PreparePDF("Beispielfirma", "Gehaltsrechner");
            this.coverOutline = new OutlineContainer("fsdf", this.pdfWrapper.getDrawingWrapper(), 1);
        }
    }
}
