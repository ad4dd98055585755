/*
 * Builds the PDF prints of a case's retirement planning. The constructor does all the calculation
 * up front: a partner run when the case has more than one person, then a customer run. It keeps
 * both results and collects each person's active, visible products into comparison lists. The
 * Build…Print entry points read the ticked options of their print object and draw pages into the
 * one PDF wrapper made in the constructor, tracking the vertical write position in _y. Many
 * sections are measured before they are drawn, and a new page starts when the next block would
 * pass the bottom border. Each print ends by creating header, footer, cover and contents after all
 * content pages, then returns the wrapper's drawing object.
 */
using DrawingWrapper;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing.Layout;
using Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class RuhestandsdisplayPrinter
    {
        private int Y_ANSPARER { get; }

        #region Member

        /// <summary>
        /// Set by print from its positional flags, together with _printSecondCalculation and
        /// _forApp. Both print objects pass false for these two.
        /// </summary>
        private bool _hasSecondCalculation = false;
        private bool _printSecondCalculation = false;
        /// <summary>
        /// After the constructor this holds the customer's calculator. The partner run creates its
        /// own instance first and the customer run replaces it, so investmentCalculator.Ergebnis
        /// and every year table read through it belong to the customer.
        /// </summary>
        private InvestitionsRechner.InvestitionsRechner _investitionsRechner;
        /// <summary>
        /// Customer products that are both active in the inputs and visible in the customer result,
        /// in the fixed order Basisrente, Direktversicherung, U-Kasse, Riester, Leibrente,
        /// Investment-Auszahlplan. An empty list suppresses the net pension chart, the ranking and
        /// the gross pension chart.
        /// </summary>
        List<ProductComparison> _zuBeziehendeEinrichtungen = new List<ProductComparison>();
        /// <summary>
        /// Same selection for the partner. It is filled only when the case has more than one person
        /// and otherwise stays empty, so the partner comparison prints nothing.
        /// </summary>
        List<ProductComparison> _zuBeziehendeEinrichtungenPartner = new List<ProductComparison>();
        /// <summary>
        /// Customer result of the customer run; the display chart, BuildDisplayPages and the
        /// customer overviews read it. _ergebnisPartner stays null for a single-person case,
        /// because only the partner run assigns it.
        /// </summary>
        private InvestitionsRechner.InvestitionsRechnerErgebnis _ergebnis;
        private InvestitionsRechner.InvestitionsRechnerErgebnis _ergebnisPartner;
        /// <summary>
        /// Planning result shown in the Vorgaben table: the optimised one when
        /// ZeigeVorschlaegeInDisplay is set, otherwise the plain one, both taken from the customer
        /// run.
        /// </summary>
        private ErgebnisRuhestandsplanung _ergebnisRuhestandplanung;
        private Kundenverwaltung.Fall _fall;
        private Kundenverwaltung.Erwachsener _kunde;
        /// <summary>
        /// The single wrapper every page of this printer goes into; created and prepared in the
        /// constructor, before any Build method adds pages.
        /// </summary>
        private FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived _pdf_wrapper = null;
        private bool _printForPartner = false;
        /// <summary>
        /// Vertical write position on the current page. NeueSeite resets it to the top border, and
        /// each drawn block moves it down by its height plus the table gap.
        /// </summary>
        private double _y = 0.0;
        /// <summary>
        /// Left and right edges of the landscape year-review charts. The right edge is the
        /// landscape page width minus the right border.
        /// </summary>
        private double _border_left = PdfConstants.distance_border_left + 19.0;
        private double _border_right = PdfConstants.page_width_quer - PdfConstants.distance_border_right;
        private Data.Einstellungen _einstellungen;
        private bool _forApp = false;
        private Kundenverwaltung.SchichtenvergleichEingaben _shEingabenKunde;
        /// <summary>
        /// Outline root of the current print. print and BuildMonatssaldenPrint set it before
        /// drawing, and the sections add their headings to it.
        /// </summary>
        private OutlineContainer _outline;
        private DataPointCollection _dataPoints;
        /// <summary>
        /// Still 0 when the constructor passes it to SetTTTMonatswerteNetto, since field
        /// initialisers run before the constructor body.
        /// </summary>
        private int _verwendeMonatlicheKostenFuerNetAufwand = 0;

        private double _top = 4.8;

        // The other pieces name these fields differently.
        private Data.Einstellungen settings => _einstellungen;
        private FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdfWrapper => _pdf_wrapper;
        /// <summary>
        /// Reads and writes _y directly, so moves made through either name change the same
        /// position.
        /// </summary>
        private double currentY { get => _y; set => _y = value; }
        private Kundenverwaltung.Fall currentCase => _fall;
        private Kundenverwaltung.Erwachsener customer => _kunde;
        private InvestitionsRechner.InvestitionsRechner investmentCalculator => _investitionsRechner;
        private InvestitionsRechner.InvestitionsRechnerErgebnis customerResult => _ergebnis;
        private InvestitionsRechner.InvestitionsRechnerErgebnis partnerResult => _ergebnisPartner;
        /// <summary>
        /// hasPartner follows AnzahlPersonen &gt; 1, while the header and cover labelling uses
        /// Familienstand.is2Personen(). These are two separate tests.
        /// </summary>
        private bool hasPartner => _printForPartner;
        private List<ProductComparison> customerItems => _zuBeziehendeEinrichtungen;
        private List<ProductComparison> partnerItems => _zuBeziehendeEinrichtungenPartner;

        #endregion

        /// <summary>
        /// Needs daten.Fall with Kunde, SchichtenvergleichEingaben and EingabenRuhestandsplanung
        /// set. All calculations run here, so the Build methods only draw. The shared Zuordnung on
        /// the inputs is switched for each run and restored at the end, leaving the case's inputs
        /// as the caller gave them.
        /// </summary>
        public RuhestandsdisplayPrinter(Data.Daten daten, Data.Einstellungen einstellungen)
        {
            _einstellungen = einstellungen;
            _fall = daten.Fall;
            _kunde = _fall.Kunde;

            // More than one person in the case triggers a second calculation for the partner and
            // fills the partner product list.
            _printForPartner = _fall.AnzahlPersonen > 1;

            // Each run below sets Zuordnung before its calculator is created. The caller's value
            // is saved here and put back after both runs.
            Assignment originalZuordnung = _fall.SchichtenvergleichEingaben.Zuordnung;
            // Kalkultaionslauf für Partner vorbereiten:
            if (_printForPartner)
            {
                // Partner run: Zuordnung is set to Partner before the calculator is constructed
                // from the case.
                _fall.SchichtenvergleichEingaben.Zuordnung = Assignment.Partner;
                _investitionsRechner = new InvestitionsRechner.InvestitionsRechner(_fall);

                // The same four steps in the same order as the customer run below. Ergebnis is
                // read only after the proposals step.
                _investitionsRechner.Berechnen();
                _investitionsRechner.BerechneSchichtenvergleich();
                _investitionsRechner.BerechneBenoetigteBruttoRenten();
                _investitionsRechner.BerechneVorschleage();
                // The partner result is captured before _investitionsRechner is replaced; the
                // partner's calculator object itself is not kept.
                _ergebnisPartner = _investitionsRechner.Ergebnis;

                _investitionsRechner.SetTTTMonatswerteNetto(_verwendeMonatlicheKostenFuerNetAufwand);
            }
            // Kalkultaionslauf für Kunden vorbereiten:
            _fall.SchichtenvergleichEingaben.Zuordnung = Assignment.Kunde;
            // Customer run. This instance stays in _investitionsRechner and is the calculator
            // later methods read.
            _investitionsRechner = new InvestitionsRechner.InvestitionsRechner(_fall);

            _investitionsRechner.Berechnen();
            _investitionsRechner.BerechneSchichtenvergleich();
            _investitionsRechner.BerechneBenoetigteBruttoRenten();
            _investitionsRechner.BerechneVorschleage();
            _ergebnis = _investitionsRechner.Ergebnis;

            // Only the customer run chooses between the optimised and the plain planning result;
            // the partner's planning result is not kept.
            if (_fall.EingabenRuhestandsplanung.ZeigeVorschlaegeInDisplay)
            {
                _ergebnisRuhestandplanung = _investitionsRechner.Ergebnis.ErgebnisRuhestandsplanungNachOptimierung;
            }
            else
            {
                _ergebnisRuhestandplanung = _investitionsRechner.Ergebnis.ErgebnisRuhestandsplanung;
            }

            // As in the partner run, this call comes after the result has been captured.
            _investitionsRechner.SetTTTMonatswerteNetto(_verwendeMonatlicheKostenFuerNetAufwand);

            // Kept for the contributions in the product lists. Both the customer and the partner
            // list take BruttoBeitrag from these inputs.
            _shEingabenKunde = _fall.SchichtenvergleichEingaben;
            // Restores the caller's assignment. BuildDisplayPages reads Zuordnung later to pick
            // the customer or partner result, so it sees whatever the caller had set.
            _fall.SchichtenvergleichEingaben.Zuordnung = originalZuordnung;

            // The wrapper gets the options from the settings and the resources assembly.
            // PreparePDF sets two fixed document strings before any page exists.
            _pdf_wrapper = new FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived(_einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            _pdf_wrapper.PreparePDF("VelsaVik GmbH", "Ruhestandisplay");

            // A product is added only if it is active in the inputs and visible in the result.
            // Example: with only Basisrente and Leibrente active and both visible, the list holds
            // two entries in that order.
            _zuBeziehendeEinrichtungen = new List<ProductComparison>();
            // Im aktuellen Datensatz, sind nur noch die Vorschlage der Schichten aktiv (da die GUI gesperrt werden muss)
            if (_fall.SchichtenvergleichEingaben.BasisRente.Aktiv)
            {
                if (_ergebnis.BasisRente.Sichtbar == eVisibility.Visible)
                {
                    _zuBeziehendeEinrichtungen.Add(new ProductComparison(_ergebnis.BasisRente,
                                                            _ergebnis.BasisRenteSoll,
                                                            _shEingabenKunde.BasisRente.BruttoBeitrag,
                                                            "Basisrente (Rürup)", 1, "Basis-Rente (Rürup)"));
                }
            }

            if (_fall.SchichtenvergleichEingaben.Direktversicherung.Aktiv)
            {
                if (_ergebnis.Direktversicherung.Sichtbar == eVisibility.Visible)
                {
                    _zuBeziehendeEinrichtungen.Add(new ProductComparison(_ergebnis.Direktversicherung,
                                                            _ergebnis.DirektversicherungSoll,
                                                            _shEingabenKunde.Direktversicherung.BruttoBeitrag,
                                                            "Direktvers. PenKa/PF", 2, "Direktvers., Persionskasse, Pensionsfonds"));
                }
            }

            if (_fall.SchichtenvergleichEingaben.UKasse.Aktiv)
            {
                if (_ergebnis.UKasse.Sichtbar == eVisibility.Visible)
                {
                    _zuBeziehendeEinrichtungen.Add(new ProductComparison(_ergebnis.UKasse,
                                                            _ergebnis.UKasseSoll,
                                                            _shEingabenKunde.UKasse.BruttoBeitrag,
                                                            "U-Kasse PenZu", 2, "Unterstützungskasse, Pensionszusage"));
                }
            }

            if (_fall.SchichtenvergleichEingaben.RiesterRente.Aktiv)
            {
                if (_ergebnis.RiesterRente.Sichtbar == eVisibility.Visible)
                {
                    _zuBeziehendeEinrichtungen.Add(new ProductComparison(_ergebnis.RiesterRente,
                                                            _ergebnis.RiesterRenteSoll,
                                                             _shEingabenKunde.RiesterRente.BruttoBeitrag,
                                                             "Private Riesterrente", 2, "Private Riesterrente"));
                }
            }

            if (_fall.SchichtenvergleichEingaben.Leibrente.Aktiv)
            {
                if (_ergebnis.Leibrente.Sichtbar == eVisibility.Visible)
                {
                    _zuBeziehendeEinrichtungen.Add(new ProductComparison(_ergebnis.Leibrente,
                                                            _ergebnis.LeibrenteSoll,
                                                            _shEingabenKunde.Leibrente.BruttoBeitrag,
                                                            "Private Leibrente", 3, "Private Leibrente"));
                }
            }

            if (_fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.Aktiv)
            {
                if (_ergebnis.InvestmentAuszahlplan.Sichtbar == eVisibility.Visible)
                {
                    _zuBeziehendeEinrichtungen.Add(new ProductComparison(_ergebnis.InvestmentAuszahlplan,
                                                            _ergebnis.InvestmentAuszahlplanSoll,
                                                            _shEingabenKunde.InvestmentAuszahlplan.BruttoBeitrag,
                                                            "Investment- Auszahlplan", 3, "Investment Auszahlplan"));
                }
            }

            // The partner list repeats the customer checks. Aktiv still comes from the shared
            // inputs, visibility and results from _ergebnisPartner, and the contribution from
            // _shEingabenKunde.
            if (_printForPartner)
            {
                _zuBeziehendeEinrichtungenPartner = new List<ProductComparison>();
                // Im aktuellen Datensatz, sind nur noch die Vorschlage der Schichten aktiv (da die GUI gesperrt werden muss)
                if (_fall.SchichtenvergleichEingaben.BasisRente.Aktiv)
                {
                    if (_ergebnisPartner.BasisRente.Sichtbar == eVisibility.Visible)
                    {
                        _zuBeziehendeEinrichtungenPartner.Add(new ProductComparison(_ergebnisPartner.BasisRente,
                                                                _ergebnisPartner.BasisRenteSoll,
                                                                _shEingabenKunde.BasisRente.BruttoBeitrag,
                                                                "Basisrente (Rürup)", 1, "Basis-Rente (Rürup)"));
                    }
                }

                if (_fall.SchichtenvergleichEingaben.Direktversicherung.Aktiv)
                {
                    if (_ergebnisPartner.Direktversicherung.Sichtbar == eVisibility.Visible)
                    {
                        _zuBeziehendeEinrichtungenPartner.Add(new ProductComparison(_ergebnisPartner.Direktversicherung,
                                                                _ergebnisPartner.DirektversicherungSoll,
                                                                _shEingabenKunde.Direktversicherung.BruttoBeitrag,
                                                                "Direktvers. PenKa/PF", 2, "Direktvers., Persionskasse, Pensionsfonds"));
                    }
                }

                if (_fall.SchichtenvergleichEingaben.UKasse.Aktiv)
                {
                    if (_ergebnisPartner.UKasse.Sichtbar == eVisibility.Visible)
                    {
                        _zuBeziehendeEinrichtungenPartner.Add(new ProductComparison(_ergebnisPartner.UKasse,
                                                                _ergebnisPartner.UKasseSoll,
                                                                _shEingabenKunde.UKasse.BruttoBeitrag,
                                                                "U-Kasse PenZu", 2, "Unterstützungskasse, Pensionszusage"));
                    }
                }

                if (_fall.SchichtenvergleichEingaben.RiesterRente.Aktiv)
                {
                    if (_ergebnisPartner.RiesterRente.Sichtbar == eVisibility.Visible)
                    {
                        _zuBeziehendeEinrichtungenPartner.Add(new ProductComparison(_ergebnisPartner.RiesterRente,
                                                                _ergebnisPartner.RiesterRenteSoll,
                                                                 _shEingabenKunde.RiesterRente.BruttoBeitrag,
                                                                 "Private Riesterrente", 2, "Private Riesterrente"));
                    }
                }

                if (_fall.SchichtenvergleichEingaben.Leibrente.Aktiv)
                {
                    if (_ergebnisPartner.Leibrente.Sichtbar == eVisibility.Visible)
                    {
                        _zuBeziehendeEinrichtungenPartner.Add(new ProductComparison(_ergebnisPartner.Leibrente,
                                                                _ergebnisPartner.LeibrenteSoll,
                                                                _shEingabenKunde.Leibrente.BruttoBeitrag,
                                                                "Private Leibrente", 3, "Private Leibrente"));
                    }
                }

                if (_fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.Aktiv)
                {
                    if (_ergebnisPartner.InvestmentAuszahlplan.Sichtbar == eVisibility.Visible)
                    {
                        _zuBeziehendeEinrichtungenPartner.Add(new ProductComparison(_ergebnisPartner.InvestmentAuszahlplan,
                                                                _ergebnisPartner.InvestmentAuszahlplanSoll,
                                                                _shEingabenKunde.InvestmentAuszahlplan.BruttoBeitrag,
                                                                "Investment- Auszahlplan", 3, "Investment Auszahlplan"));
                    }
                }
            }
        }

        /// <summary>
        /// Single product comparison print. The options choose the cover, the whole course and the
        /// savings phase pages, and the work is left to BuildDisplayPages.
        /// </summary>
        internal DWrapper BuildAufwandsvergleichPrint(aufwandsvergleich_print_object po)
        {
            bool printDeckblatt = po.is_option_set("Deckblatt");
            bool printGesVerlauf = po.is_option_set("Gesamtverlauf");
            bool printAnspVerlauf = po.is_option_set("Ansparphase");

            // When po.ergebnis is null, this title must match one of the names in
            // BuildDisplayPages or carry its proposal marker; otherwise that method throws before
            // drawing.
            String titel = _fall.EingabenRuhestandsplanung.TitelAusdruckAufwandsvergleich;
            InvestitionsRechner.DurchfuehrungswegErgebnis ergebnis = po.ergebnis;

            // The chosen options, the title from EingabenRuhestandsplanung and the print object's
            // result are passed on; without a result, BuildDisplayPages picks it by the title.
            return BuildDisplayPages(printDeckblatt, printGesVerlauf, printAnspVerlauf, titel, forceErgebnis: ergebnis);
        }

        /// <summary>
        /// The title both selects the result and goes into the table headings and the header.
        /// Called with every default, the title "Titel" matches no name and throws.
        /// </summary>
        internal DWrapper BuildDisplayPages(bool printDeckblatt = false, bool printGesVerlauf = true, bool printAnspVerlauf = true, String titel = "Titel", InvestitionsRechner.DurchfuehrungswegErgebnis forceErgebnis = null)
        {
            _y = PdfConstants.distance_border_top;

            InvestitionsRechner.DurchfuehrungswegErgebnis ergebnis = null;
            bool is1P = true;

            // A result handed in by the print object is printed as it is; otherwise the title
            // chooses it. Contains is used, so the marker may appear anywhere in the title. A
            // marked title selects a stored proposal instead of a product result and switches
            // is1P off.
            if (forceErgebnis != null)
            {
                // A forced result always prints with is1P true, so its whole-course table gets the
                // detail row of a product result.
                ergebnis = forceErgebnis;
            }
            else if (titel.Contains("Optimierung /"))
            {
                is1P = false;
                // IndexAusdruckAufwandsvergleich must be a valid index into Vorschlaege. The
                // proposal's stored result is printed without the detail row.
                ergebnis = _fall.SchichtenvergleichEingaben.Vorschlaege[_fall.EingabenRuhestandsplanung.IndexAusdruckAufwandsvergleich].Ergebnisse.DurchfuehrungswegErgebnis;
                // Example: "Optimierung / Vorschlag A" becomes " Vorschlag A". The space after the
                // slash stays, and the shortened title is used in the headings and the header.
                titel = titel.Replace("Optimierung /", "");
            }
            else
            {
                // The customer result is the default. The partner's result is used when the
                // inputs' Zuordnung is Partner at print time.
                InvestitionsRechner.InvestitionsRechnerErgebnis e = _ergebnis;
                if (_fall.SchichtenvergleichEingaben.Zuordnung == Assignment.Partner)
                {
                    e = _ergebnisPartner;
                }

                // Matches are exact and case-sensitive. "Basisrente Soll" has no parentheses,
                // unlike the other Soll names, so "Basisrente (Soll)" would reach the exception.
                if (titel == "Basisrente")
                {
                    ergebnis = e.BasisRente;
                }
                else if (titel == "Direktversicherung")
                {
                    ergebnis = e.Direktversicherung;
                }
                else if (titel == "UKasse")
                {
                    ergebnis = e.UKasse;
                }
                else if (titel == "Riester-Rente")
                {
                    ergebnis = e.RiesterRente;
                }
                else if (titel == "Leibrente")
                {
                    ergebnis = e.Leibrente;
                }
                else if (titel == "Investment-Auszahlplan")
                {
                    ergebnis = e.InvestmentAuszahlplan;
                }
                else if (titel == "Basisrente Soll")
                {
                    ergebnis = e.BasisRenteSoll;
                }
                else if (titel == "Leibrente (Soll)")
                {
                    ergebnis = e.LeibrenteSoll;
                }
                else if (titel == "Direktversicherung (Soll)")
                {
                    ergebnis = e.DirektversicherungSoll;
                }
                else if (titel == "UKasse (Soll)")
                {
                    ergebnis = e.UKasseSoll;
                }
                else if (titel == "Riester-Rente (Soll)")
                {
                    ergebnis = e.RiesterRenteSoll;
                }
                else if (titel == "Investment-Auszahlplan (Soll)")
                {
                    ergebnis = e.InvestmentAuszahlplanSoll;
                }
                else
                {
                    // Any other title ends the print with an exception before this method adds a
                    // page.
                    throw new Exception("Beim Druck der Tabelle muss dem PO ein String übergeben werden, der hier offensichtlich vergessen wurde oder der keinen Ergebnis zugeordnet ist. TODO: Anders machen!!");
                }
            }

            _y = PdfConstants.distance_border_top;

            if (printGesVerlauf)
            {
                _pdf_wrapper.AddPage(global::PdfSharp.PageOrientation.Portrait);
                // Both tables start on their own portrait page, 0.7 above the usual top border.
                _y = PdfConstants.distance_border_top - 0.7;
                // The drawing call returns the y after its last row, on whatever page the table
                // ended, and that value replaces _y.
                _y = draw_aufwandsvergleich_gesamt("Gesamtverlauf " + titel, ergebnis, is1P);

                _y += PdfConstants.distance_between_tables;
            }

            // Ansparphase
            if (printAnspVerlauf)
            {
                _pdf_wrapper.AddPage(global::PdfSharp.PageOrientation.Portrait);
                _y = PdfConstants.distance_border_top - 0.7;
                // DrawWithPageBreaks also returns the y after its table, so the savings phase can
                // span several pages.
                _y = DrawWithPageBreaks("Ansparphase " + titel, ergebnis);

                _y += PdfConstants.distance_between_tables;
            }

            Assignment zuordnung = Assignment.Kunde;
            HeaderFooterCoverInfo hfci = new HeaderFooterCoverInfo(printDeckblatt, "Übersicht " + titel);
            if (_fall.Familienstand.is2Personen()) { zuordnung = Assignment.Beide; }
            // The header, footer and cover page are created only after all content pages have been
            // added. For a two-person household they are labelled for both persons (Beide) instead of Kunde.
            _pdf_wrapper.CreateHeaderFooterCoverpage(_einstellungen, _fall, hfci, zuordnung);
            // Header, footer and cover were added just above, after the content pages, so the
            // returned drawing object holds the finished print.
            return _pdf_wrapper.getDrawingWrapper();
        }

        /// <summary>
        /// Full display print. Each option is read by its display name and passed by position to
        /// print.
        /// </summary>
        internal DWrapper BuildRuhestandsdisplayPrint(ruhestandsdisplay_print_object po)
        {
            bool printInhaltsverzeichnis = po.is_option_set("Inhaltsverzeichnis");
            bool printRuhestandsdisplay = po.is_option_set("Ruhestandsdisplay");
            bool printSchichtenvergleich = po.is_option_set("Schichtenvergleich");
            bool printDetailsKunde = po.is_option_set("Detailtabellen für Kunde");
            bool printDetailsPartner = po.is_option_set("Detailtabellen für Partner");
            bool printDeckblatt = po.is_option_set("Deckblatt");
            bool printDisplay = po.is_option_set("Display");
            bool printDarstellungen = po.is_option_set("Darstellungen");
            bool printMitKundenDarstellungen = false; // Das ist grundsätzlich außer Dienst gestellt und ist immer false
            bool printMitAllgEntwicklung = false; // Das ist außer Dienst gestellt und ist immer false
            bool printDarstellungenSoll = false; // Das ist außer Dienst gestellt und ist immer false
            bool printStammdaten = po.is_option_set("Stammdaten");
            bool printSaldenliste = po.is_option_set("Jahresübersicht Saldenliste");
            bool printAnspVerlauf = po.is_option_set("Jahresbetrachtung");
            bool printAnspVerlaufRelevant = po.is_option_set("Jahresbetrachtung (nur relevante Jahre)");
            // Goes into the slot alleJahresbetrachtungen, as in BuildTenStepsPrint; without it print
            // shows the relevant years only.
            bool printAlleJahresbetrachtungen = po.is_option_set("Alle Jahresbetrachtungen");
            bool printFruherBeginn = po.is_option_set("Früher Beginn zahlt sich aus");
            bool printEntnahmevermögen = po.is_option_set("Bedarf und Liquidität");
            bool printNotizen = po.is_option_set("Notizen");
            bool printMehrschichtiges10Schritte = po.is_option_set("Ruhestandsplanung in 10 Schritten");
            bool _ = po.is_option_set("Zusammenfassung");
            bool printVorwort = po.is_option_set("Vorwort");
            bool printVersorgungsluecke = po.is_option_set("Versorgungslücke");
            bool printBruttorenten = po.is_option_set("Erforderliche Bruttorenten");
            bool print_aufwandsvergleich_kunde = po.is_option_set("Aufwandsvergleich für Kunden");
            bool print_aufwandsvergleich_partner = po.is_option_set("Aufwandsvergleich für Partner");
            bool print_aufwandsvergleich_kunde_prof = po.is_option_set("Aufwandsvergleich Expertenansicht für Kunden");
            bool print_aufwandsvergleich_partner_prof = po.is_option_set("Aufwandsvergleich Expertenansicht für Partner");
            bool print_durchfuehrungswege = po.is_option_set("Durchführungswege");
            bool print_optimierung = po.is_option_set("Optimierung Detailtabellen");
            bool printRuhestandDisplayVorschlag = po.is_option_set("RD nach Optimierung");
            bool print_dw_br = po.is_option_set("Übersicht Basisrente");
            bool print_dw_dv = po.is_option_set("Übersicht Direktversicherung");
            bool print_dw_uk = po.is_option_set("Übersicht U-Kasse");
            bool print_dw_ri = po.is_option_set("Übersicht Riesterrente");
            bool print_dw_le = po.is_option_set("Übersicht Leibrente");
            bool print_dw_ia = po.is_option_set("Übersicht Investmentauszahlplan");
            // The partner overview keys differ from the customer ones only by a trailing space.
            // Without it, both flags would read the same option.
            bool print_dw_br_p = po.is_option_set("Übersicht Basisrente ");
            bool print_dw_dv_p = po.is_option_set("Übersicht Direktversicherung ");
            bool print_dw_uk_p = po.is_option_set("Übersicht U-Kasse ");
            bool print_dw_ri_p = po.is_option_set("Übersicht Riesterrente ");
            bool print_dw_le_p = po.is_option_set("Übersicht Leibrente ");
            bool print_dw_ia_p = po.is_option_set("Übersicht Investmentauszahlplan ");
            bool print_zusammenfassung = po.is_option_set("Zusammenfassung");

            // Positions 35 to 38 are fixed: notices on, not for the app, and no second
            // calculation. The three display flags are the fixed false values above, and po is
            // passed so its name titles the cover.
            return print(printRuhestandsdisplay, printSchichtenvergleich, printDetailsKunde, printDetailsPartner, printDeckblatt,
            printDisplay, printStammdaten, printSaldenliste, printFruherBeginn, printMehrschichtiges10Schritte, printVorwort,
            printVersorgungsluecke, printBruttorenten, print_aufwandsvergleich_kunde, print_aufwandsvergleich_partner, print_aufwandsvergleich_kunde_prof,
            print_aufwandsvergleich_partner_prof, print_durchfuehrungswege, print_optimierung, printRuhestandDisplayVorschlag, print_dw_br, print_dw_dv,
            print_dw_uk, print_dw_ri, print_dw_le, print_dw_ia, print_dw_br_p, print_dw_dv_p, print_dw_uk_p, print_dw_ri_p, print_dw_le_p, print_dw_ia_p, printNotizen,
            printAnspVerlauf, true, false, false, false, print_zusammenfassung, printInhaltsverzeichnis, printEntnahmevermögen, printAlleJahresbetrachtungen,
            printDarstellungen, printMitKundenDarstellungen, printMitAllgEntwicklung, printDarstellungenSoll, po);
        }

        /// <summary>
        /// Ten-steps print. It reads the same options as the display print, except that it does not
        /// read Bedarf und Liquidität or Darstellungen: it passes false for the first and true for
        /// the four display flags. It passes null for po, so the cover carries the fixed ten-steps
        /// title.
        /// </summary>
        internal DWrapper BuildTenStepsPrint(ruhestandsdisplay_10_schritte_print_object po)
        {
            bool printInhaltsverzeichnis = po.is_option_set("Inhaltsverzeichnis");
            bool printRuhestandsdisplay = po.is_option_set("Ruhestandsdisplay");
            bool printSchichtenvergleich = po.is_option_set("Schichtenvergleich");
            bool printDetailsKunde = po.is_option_set("Detailtabellen für Kunde");
            bool printDetailsPartner = po.is_option_set("Detailtabellen für Partner");
            bool printDeckblatt = po.is_option_set("Deckblatt");
            bool printDisplay = po.is_option_set("Display");
            bool printStammdaten = po.is_option_set("Stammdaten");
            bool printSaldenliste = po.is_option_set("Jahresübersicht Saldenliste");
            bool printAnspVerlauf = po.is_option_set("Jahresbetrachtung");
            // This print object uses the key "Alle Jahresbetrachtungen" for
            // printAnspVerlaufRelevant. The display print object reads that key into
            // printAlleJahresbetrachtungen for the same slot.
            bool printAnspVerlaufRelevant = po.is_option_set("Alle Jahresbetrachtungen");
            bool printFruherBeginn = po.is_option_set("Früher Beginn zahlt sich aus");
            bool printNotizen = po.is_option_set("Notizen");
            bool printMehrschichtiges10Schritte = po.is_option_set("Ruhestandsplanung in 10 Schritten");
            bool _ = po.is_option_set("Zusammenfassung");
            bool printVorwort = po.is_option_set("Vorwort");
            bool printVersorgungsluecke = po.is_option_set("Versorgungslücke");
            bool printBruttorenten = po.is_option_set("Erforderliche Bruttorenten");
            bool print_aufwandsvergleich_kunde = po.is_option_set("Aufwandsvergleich für Kunden");
            bool print_aufwandsvergleich_partner = po.is_option_set("Aufwandsvergleich für Partner");
            bool print_aufwandsvergleich_kunde_prof = po.is_option_set("Aufwandsvergleich Expertenansicht für Kunden");
            bool print_aufwandsvergleich_partner_prof = po.is_option_set("Aufwandsvergleich Expertenansicht für Partner");
            bool print_durchfuehrungswege = po.is_option_set("Durchführungswege");
            bool print_optimierung = po.is_option_set("Optimierung Detailtabellen");
            bool printRuhestandDisplayVorschlag = po.is_option_set("RD nach Optimierung");
            bool print_dw_br = po.is_option_set("Übersicht Basisrente");
            bool print_dw_dv = po.is_option_set("Übersicht Direktversicherung");
            bool print_dw_uk = po.is_option_set("Übersicht U-Kasse");
            bool print_dw_ri = po.is_option_set("Übersicht Riesterrente");
            bool print_dw_le = po.is_option_set("Übersicht Leibrente");
            bool print_dw_ia = po.is_option_set("Übersicht Investmentauszahlplan");
            // Same trailing-space partner keys as in the display print.
            bool print_dw_br_p = po.is_option_set("Übersicht Basisrente ");
            bool print_dw_dv_p = po.is_option_set("Übersicht Direktversicherung ");
            bool print_dw_uk_p = po.is_option_set("Übersicht U-Kasse ");
            bool print_dw_ri_p = po.is_option_set("Übersicht Riesterrente ");
            bool print_dw_le_p = po.is_option_set("Übersicht Leibrente ");
            bool print_dw_ia_p = po.is_option_set("Übersicht Investmentauszahlplan ");
            bool print_zusammenfassung = po.is_option_set("Zusammenfassung");

            // Übergabe aller Werte für die einzelnen Checkbox an die allgemeine print-Methode
            return print(printRuhestandsdisplay, printSchichtenvergleich, printDetailsKunde, printDetailsPartner, printDeckblatt,
                printDisplay, printStammdaten, printSaldenliste,
                printFruherBeginn, printMehrschichtiges10Schritte, printVorwort,
                printVersorgungsluecke, printBruttorenten, print_aufwandsvergleich_kunde, print_aufwandsvergleich_partner, print_aufwandsvergleich_kunde_prof,
                print_aufwandsvergleich_partner_prof, print_durchfuehrungswege, print_optimierung,
                printRuhestandDisplayVorschlag, print_dw_br, print_dw_dv,
                print_dw_uk, print_dw_ri, print_dw_le, print_dw_ia,
                print_dw_br_p, print_dw_dv_p, print_dw_uk_p, print_dw_ri_p, print_dw_le_p, print_dw_ia_p, printNotizen, printAnspVerlauf,
                true, false, false, false,
                print_zusammenfassung, printInhaltsverzeichnis, false, printAnspVerlaufRelevant, true, true, true, true, null);
        }

        /// <summary>
        /// The balance list of the display (Saldenliste): the monthly averages of every year of the
        /// calculation on landscape pages.
        /// </summary>
        internal DWrapper BuildSaldenlistePrint(saldenliste_print_object po)
        {
            // A fresh landscape page, then the withdrawal course chart with the table gap below
            // it.
            NeueSeite(global::PdfSharp.PageOrientation.Landscape);
            _y = DrawWithdrawalChart() + PdfConstants.distance_between_tables;
            // This print never gets a table of contents.
            return AbschlussSeiten(po, false);
        }

        /// <summary>
        /// The monthly balances (Monatssalden) of the evaluation: per chosen year its year review
        /// and its monthly tables (gross incomes, net incomes and expenses, the balance per
        /// month), then the course of the withdrawal phase. The years follow the ticked ranges:
        /// up to the pension start, from the pension start, the current (first) year, and the
        /// relevant years (the first year and the year the pension starts).
        /// </summary>
        internal DWrapper BuildMonatssaldenPrint(ruhestandsdisplay_ms_print_object po)
        {
            // Outline root for the year headings of the year reviews and the gross month tables.
            _outline = _pdf_wrapper.add_outline("Monatssalden");
            bool jahresbetrachtung = po.is_option_set(ruhestandsdisplay_ms_print_object._print_jahresbetrachtung_str);
            bool monatstabelle = po.is_option_set(ruhestandsdisplay_ms_print_object._print_monatstabelle_str);
            // The customer calculator's result, so even in a two-person case the years printed are
            // the customer's.
            InvestitionsRechner.InvestitionsRechnerErgebnis ergebnis = investmentCalculator.Ergebnis;
            // Both bounds are inclusive. For each year the review comes before its month tables,
            // so the two kinds interleave year by year.
            for (int jahr = ergebnis.ErstesJahr; jahr <= ergebnis.LetztesJahr; jahr++)
            {
                if (jahresbetrachtung && JahrGewaehlt(po, jahr, ruhestandsdisplay_ms_print_object._print_alleseiten_jahr_bis_rb__str, ruhestandsdisplay_ms_print_object._print_alleseiten_jahr_ab_rb__str,
                    ruhestandsdisplay_ms_print_object._print_alleseiten_jahr_aktuelles_jahr__str, ruhestandsdisplay_ms_print_object._print_alleseiten_jahr_relevante_jahre__str))
                    DruckeJahresbetrachtung(jahr);
                if (monatstabelle && JahrGewaehlt(po, jahr, ruhestandsdisplay_ms_print_object._print_alleseiten_monat_bis_rb_str, ruhestandsdisplay_ms_print_object._print_alleseiten_monat_ab_rb_str,
                    ruhestandsdisplay_ms_print_object._print_alleseiten_monat_aktuelles_jahr_str, ruhestandsdisplay_ms_print_object._print_alleseiten_monat_relevante_jahre_str))
                    DruckeMonatstabellen(jahr);
            }
            // The withdrawal course comes after all years, on its own landscape page.
            if (po.is_option_set(ruhestandsdisplay_ms_print_object._print_verlauf_entnahme_str))
            {
                NeueSeite(global::PdfSharp.PageOrientation.Landscape);
                _y = DrawWithdrawalChart() + PdfConstants.distance_between_tables;
            }
            // A contents page is added only if the print object's contents option is ticked.
            return AbschlussSeiten(po, po.is_option_set(print_object._print_inhaltsverzeichnis_str));
        }

        /// <summary>
        /// True if jahr lies in one of the ticked ranges: before the pension start (bisRb), from
        /// the pension start (abRb), the first year of the calculation (aktuell), or the first
        /// year and the pension start year (relevant).
        /// </summary>
        private bool JahrGewaehlt(print_object po, int jahr, string bisRb, string abRb, string aktuell, string relevant)
        {
            InvestitionsRechner.InvestitionsRechnerErgebnis ergebnis = investmentCalculator.Ergebnis;
            // The ranges are OR-ed, so a year picked by several ranges prints once. Example: with
            // first year F and pension start R = F + 20, "bis RB" selects F to R−1, "ab RB"
            // selects R to the last year, "aktuell" selects only F, and "relevant" selects F and
            // R.
            return (po.is_option_set(bisRb) && jahr < ergebnis.RentenbeginnJahr)
                || (po.is_option_set(abRb) && jahr >= ergebnis.RentenbeginnJahr)
                || (po.is_option_set(aktuell) && jahr == ergebnis.ErstesJahr)
                || (po.is_option_set(relevant) && (jahr == ergebnis.ErstesJahr || jahr == ergebnis.RentenbeginnJahr));
        }

        /// <summary>
        /// The monthly tables of one year on landscape pages: gross incomes, net incomes and
        /// expenses (each row by month and its sum), then the balance per month.
        /// </summary>
        private void DruckeMonatstabellen(int jahr)
        {
            // The index is jahr − ErstesJahr, so the first year is entry 0. UmlageRechner must be
            // set before the builders and DrawTable read it.
            UmlageRechner = investmentCalculator.Ergebnis.Jahre[jahr - customerResult.ErstesJahr];
            NeueSeite(global::PdfSharp.PageOrientation.Landscape);
            DrawingWrapper.DWrapperOptions optionen = FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen);
            // Two passes: gross first, with the heading "Monatstabelle" plus the year and an
            // outline entry; then net and expenses with an empty heading.
            foreach (bool brutto in new[] { true, false })
            {
                // A fresh builder per pass carries isGross and this printer to the row callbacks.
                var builder = new MonthlySummaryTableBuilder { isGross = brutto, printer = this };
                // Fifteen widths: 1.0, 5.26, then thirteen of 1.5, which sum to 25.76.
                List<double> breiten = new List<double> { 1.0, 5.26, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5 };
                builder.table = new TableNeu_NEU(optionen, breiten, new global::PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, _y), _pdf_wrapper.GetGFXLast(),
                    PdfConstants.table_width_quer, brutto ? "Monatstabelle " + jahr : "", false) { isQuerformat = true };
                if (brutto)
                    _outline.Add(builder.table.headline, _pdf_wrapper.CurrPageNumber);
                // The row count follows the matrix of the pass: MonatsMatrix for gross,
                // MonatsMatrixNetto for net.
                int zeilen = brutto ? UmlageRechner.MonatsMatrix.Count : UmlageRechner.MonatsMatrixNetto.Count;
                // draw_with_pagebreak gets the builder's four callbacks and the row count, handles
                // page breaks itself and returns the y after the table; the table gap is added to
                // that.
                _y = builder.table.draw_with_pagebreak(builder.AddHeader, builder.AddMonthRow, builder.AddTotalRow, builder.FinishTable, zeilen, _pdf_wrapper, _y, optionen, 1)
                    + PdfConstants.distance_between_tables;
            }
            // The balance table is measured with DrawTable(false) first and moved to a new
            // landscape page if it would pass the bottom border. The landscape height limit
            // applies here, not the portrait one used by Abschnitt.
            if (_y + DrawTable(false) > PdfConstants.page_height_quer - PdfConstants.distance_border_bottom)
                NeueSeite(global::PdfSharp.PageOrientation.Landscape);
            _y += DrawTable() + PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// Header, footer and, as ticked, cover page and contents of a print of this printer,
        /// titled by the print object's name.
        /// </summary>
        private DWrapper AbschlussSeiten(print_object po, bool inhaltsverzeichnis)
        {
            // The cover page follows the print object's cover option, and its default file name is
            // the title.
            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(po.is_option_set(print_object._print_deckblatt_str), inhaltsverzeichnis, po.DefaultFilename);
            // A two-person family status labels the print for both persons (Beide); otherwise it
            // is labelled for the customer.
            _pdf_wrapper.CreateHeaderFooterCoverpage(_einstellungen, _fall, info, _fall.Familienstand.is2Personen() ? Assignment.Beide : Assignment.Kunde);
            return _pdf_wrapper.getDrawingWrapper();
        }

        /// <summary>
        /// Draws the Vorgaben table (unless isChartForWord) and below it the purchasing-power bar
        /// chart of the retirement years. With really_print false nothing is drawn and no outline
        /// entry is added, but the height is still computed, so Abschnitt can call it twice.
        /// Returns the height used below _y and leaves _y unchanged.
        /// </summary>
        public double print_ruhestandsplanung_1(bool really_print, OutlineContainer outline, bool isChartForWord = false)
        {
            double height = 0.0;

            #region Vorgaben
            // For the Word chart only the chart is produced: height stays 0 and the chart starts
            // directly at _y.
            if (!isChartForWord)
            {
                List<double> spaltenBreiten = new List<double> { 12.5, 4 };
                // Two columns, 12.5 and 4 wide, placed at the left border and the current _y.
                TableNeu_NEU table_out = new TableNeu_NEU(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), spaltenBreiten, new global::PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, _y), _pdf_wrapper.GetGFXLast(), PdfConstants.table_width, Res.CurrentCulture.Str("o1_Versorgungswunsch"), false);
                if (really_print) { outline.Add(table_out.headline, _pdf_wrapper.CurrPageNumber); }

                table_out.add_row();
                table_out.get_cell(1).text = Res.CurrentCulture.Str("monatlicher_Bedarf");
                table_out.get_cell(2).text = _fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand.toEuroString();

                // The partner's share of the purchasing power is shown only for a two-person
                // family status.
                if (_fall.Familienstand.is2Personen())
                {
                    table_out.add_row();
                    table_out.get_cell(1).text = Res.CurrentCulture.Str("erfordlicheKaufkraftProzent");
                    table_out.get_cell(2).text = _fall.EingabenRuhestandsplanung.AnteilgewunschteKaufkraftPartner.toProzentString(true);
                }

                table_out.add_row();
                table_out.get_cell(1).text = Res.CurrentCulture.Str("Teuerungsrate");
                table_out.get_cell(2).text = _fall.Inflationsrate.toProzentString(true);

                table_out.add_row();
                table_out.get_cell(1).text = Res.CurrentCulture.Str("GewilnschteKaufkraft");
                table_out.get_cell(2).text = _ergebnisRuhestandplanung.GewuenschteKaufkraft.toEuroString();

                table_out.add_row();
                // The explanation rows set cell 1 to 17.1 wide, more than the 16.5 the two columns
                // give together.
                table_out.get_cell(1).text = _ergebnisRuhestandplanung.ErklaerungGewuenschteKaufkraft;
                table_out.get_cell(1).Width(17.1);

                table_out.add_row();
                table_out.get_cell(1).text = Res.CurrentCulture.Str("Entnahmedynamik");
                table_out.get_cell(2).text = _fall.EingabenRuhestandsplanung.EntnahmeDynamik.toProzentString(true);

                table_out.add_row();
                table_out.get_cell(1).text = _ergebnisRuhestandplanung.ErklaerungGewuenschteKaufkraft2;
                table_out.get_cell(1).Width(17.1);

                // Right-aligns the value column after all rows exist, so every added row is
                // covered.
                IEnumerable<Cell> ce_tmp = table_out.get_column(2).HAlign(HAlignment.Right);

                // The table height counts even when nothing is drawn, so measuring and drawing
                // return the same total.
                height += table_out.GetHeight();
                if (really_print) { table_out.Draw(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true); }
            }
            #endregion

            #region Chart-Daten
            // One bar per year from the pension start to the last year, inclusive. Example: if the
            // pension starts 20 years after the first year, the first bar reads Jahre[20] and is
            // labelled with its year number.
            ChartData cdata = new ChartData();
            BarLine bl = new BarLine(global::PdfSharp.Drawing.XColors.Red, "text");
            for (int j = _ergebnis.RentenbeginnJahr; j <= _ergebnis.LetztesJahr; j++)
            {
                // also das 'komplette' Jahr
                Bar tmp_b = new Bar(_investitionsRechner.Ergebnis.Jahre[j - _ergebnis.ErstesJahr].Kaufkraft_Inflationsbereinigt);
                bl.Add(tmp_b);
                cdata.AddXLabel(j.ToString());
            }
            cdata.AddBarLine(bl);
            #endregion

            #region Chart-Rechteck
            // The chart area is 4.5 high, directly below the table. x runs from 3.8 to 18.5, or
            // from 1.5 to 14.7 for the Word chart.
            global::PdfSharp.Drawing.XRect rect_diagram = new global::PdfSharp.Drawing.XRect(
                new global::PdfSharp.Drawing.XPoint(isChartForWord ? 1.5 : 3.8, _y + height),
                new global::PdfSharp.Drawing.XPoint(isChartForWord ? 14.7 : 18.5, _y + height + 4.5));
            // The chart object is built in both modes; only the Draw call below depends on
            // really_print.
            BarChart_ALT chart_1 = new BarChart_ALT(_einstellungen, _pdf_wrapper.GetGFXLast(), rect_diagram, cdata,
                                                "Rentenbedarf",
                                                min_value: 0);
            #endregion
            if (really_print) { chart_1.Draw(); }

            // The chart's 4.5 plus 1.0 of space. For the Word chart, with height 0, this returns
            // 5.5.
            return height + 5.5;
        }

        #region Gesamtausdruck

        /// <summary>
        /// The whole retirement planning print: the chosen sections in a fixed order, then header,
        /// footer, cover page and table of contents. The flags follow the options of the print
        /// objects (BuildRuhestandsdisplayPrint, BuildTenStepsPrint), which pass them by position.
        /// Options for which this printer holds no section (Schichtenvergleich, Detailtabellen,
        /// Vorwort, Versorgungslücke, Durchführungswege, Optimierung, RD nach Optimierung, Notizen,
        /// Zusammenfassung, Darstellungen) print nothing. printHinweise adds the notices, disclaimer
        /// and signature; forApp and the two flags of a second calculation are kept on the printer.
        /// With alleJahresbetrachtungen every calculated year gets its year review, otherwise only
        /// the first year and the first year of retirement. po may be null; its name titles the
        /// cover.
        /// </summary>
        private DWrapper print(bool printRuhestandsdisplay, bool printSchichtenvergleich, bool printDetailsKunde, bool printDetailsPartner,
            bool printDeckblatt, bool printDisplay, bool printStammdaten, bool printSaldenliste, bool printFruherBeginn,
            bool printMehrschichtiges10Schritte, bool printVorwort, bool printVersorgungsluecke, bool printBruttorenten,
            bool print_aufwandsvergleich_kunde, bool print_aufwandsvergleich_partner, bool print_aufwandsvergleich_kunde_prof,
            bool print_aufwandsvergleich_partner_prof, bool print_durchfuehrungswege, bool print_optimierung, bool printRuhestandDisplayVorschlag,
            bool print_dw_br, bool print_dw_dv, bool print_dw_uk, bool print_dw_ri, bool print_dw_le, bool print_dw_ia,
            bool print_dw_br_p, bool print_dw_dv_p, bool print_dw_uk_p, bool print_dw_ri_p, bool print_dw_le_p, bool print_dw_ia_p,
            bool printNotizen, bool printAnspVerlauf, bool printHinweise, bool forApp, bool hasSecondCalculation, bool printSecondCalculation,
            bool print_zusammenfassung, bool printInhaltsverzeichnis, bool printEntnahmevermoegen, bool alleJahresbetrachtungen,
            bool printDarstellungen, bool printMitKundenDarstellungen, bool printMitAllgEntwicklung, bool printDarstellungenSoll, print_object po)
        {
            // The three flags are stored on the printer before any page of this print is added.
            _forApp = forApp;
            _hasSecondCalculation = hasSecondCalculation;
            _printSecondCalculation = printSecondCalculation;

            // print starts its own portrait page. The sections then share pages through Abschnitt
            // until one of them needs a new page.
            NeueSeite(global::PdfSharp.PageOrientation.Portrait);
            _outline = _pdf_wrapper.add_outline("Ruhestandsplanung");
            // Ruhestandsdisplay and Display select the same section, which prints once.
            if (printRuhestandsdisplay || printDisplay)
                Abschnitt(d => print_ruhestandsplanung_1(d, _outline));
            if (printStammdaten)
                Abschnitt(d => BuildMasterDataTable(d, _outline));
            if (printMehrschichtiges10Schritte)
                Abschnitt(d => BuildSavingsRateTable(d, _outline));
            // The earlier-start table and its capital chart are two sections, so the chart can
            // move to the next page on its own.
            if (printFruherBeginn)
            {
                Abschnitt(d => BuildEarlierStartTable(d));
                Abschnitt(d => BuildCapitalBarChart(d));
            }
            // Drawn only when the customer has at least one product in the comparison.
            if (printBruttorenten && customerItems.Count > 0)
                Abschnitt(d => DrawGrossPensionChart(d));

            // The customer comparison comes first; the partner's follows only when the case has
            // more than one person.
            DruckeAufwandsvergleich(Assignment.Kunde, print_aufwandsvergleich_kunde, print_aufwandsvergleich_kunde_prof, customerItems);
            if (hasPartner)
                DruckeAufwandsvergleich(Assignment.Partner, print_aufwandsvergleich_partner, print_aufwandsvergleich_partner_prof, partnerItems);

            // Each person's overviews use that person's result; ways that are missing or hidden
            // are skipped inside.
            DruckeUebersichten(customerResult, print_dw_br, print_dw_dv, print_dw_uk, print_dw_ri, print_dw_le, print_dw_ia);
            if (hasPartner)
                DruckeUebersichten(partnerResult, print_dw_br_p, print_dw_dv_p, print_dw_uk_p, print_dw_ri_p, print_dw_le_p, print_dw_ia_p);

            // Saldenliste and Bedarf und Liquidität select the same withdrawal chart, which prints
            // once on a new landscape page.
            if (printSaldenliste || printEntnahmevermoegen)
            {
                NeueSeite(global::PdfSharp.PageOrientation.Landscape);
                _y = DrawWithdrawalChart() + PdfConstants.distance_between_tables;
            }

            // The year reviews use the customer calculator. Example: without
            // alleJahresbetrachtungen and with pension start R, only the first year and R are
            // printed; when R equals the first year, that year prints once.
            if (printAnspVerlauf)
            {
                InvestitionsRechner.InvestitionsRechnerErgebnis ergebnis = investmentCalculator.Ergebnis;
                for (int jahr = ergebnis.ErstesJahr; jahr <= ergebnis.LetztesJahr; jahr++)
                {
                    if (alleJahresbetrachtungen || jahr == ergebnis.ErstesJahr || jahr == ergebnis.RentenbeginnJahr)
                        DruckeJahresbetrachtung(jahr);
                }
            }

            // The notices start on a fresh portrait page. The three notice sections get the
            // outline only while drawing, so measuring adds no entries.
            if (printHinweise)
            {
                NeueSeite(global::PdfSharp.PageOrientation.Portrait);
                Abschnitt(d => DrawImportantNotice(d, d ? _outline : null));
                Abschnitt(d => DrawCapitalAccountNote(d, d ? _outline : null));
                // The pension reduction notes appear only when a comparison was chosen. Their
                // return value minus _y is the height that Abschnitt adds.
                if (print_aufwandsvergleich_kunde || print_aufwandsvergleich_partner || print_aufwandsvergleich_kunde_prof || print_aufwandsvergleich_partner_prof)
                    Abschnitt(d => DrawPensionReductionNotes(d, d ? _outline : null) - _y);
                Abschnitt(d => BuildDisclaimerTable(d));
                Abschnitt(d => BuildSignatureTable(d, _outline));
            }

            // Without a print object (the ten-steps print) the title is fixed.
            string titel = po == null ? "Ruhestandsplanung in 10 Schritten" : po.DefaultFilename;
            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(printDeckblatt, printInhaltsverzeichnis, titel);
            _pdf_wrapper.CreateHeaderFooterCoverpage(_einstellungen, _fall, info, _fall.Familienstand.is2Personen() ? Assignment.Beide : Assignment.Kunde);
            return _pdf_wrapper.getDrawingWrapper();
        }

        /// <summary>
        /// Net pension chart and ranking of one person (Aufwandsvergleich), and with the expert
        /// view each product's whole course and savings phase, as BuildDisplayPages prints them.
        /// </summary>
        private void DruckeAufwandsvergleich(Assignment zuordnung, bool uebersicht, bool experte, List<ProductComparison> produkte)
        {
            // The net pension chart and the ranking print only when the person has at least one
            // product, starting a new portrait page.
            if (uebersicht && produkte.Count > 0)
            {
                NeueSeite(global::PdfSharp.PageOrientation.Portrait);
                Abschnitt(d => DrawNetPensionChart(zuordnung, d));
                Abschnitt(d => DrawRankingTable(zuordnung, d));
            }
            // The expert pages do not depend on the overview flag, and an empty product list
            // prints none.
            if (!experte)
                return;
            // Two fresh pages per product: the whole course, then the savings phase, each starting
            // 0.7 above the top border, under the product's display name.
            foreach (ProductComparison produkt in produkte)
            {
                NeueSeite(global::PdfSharp.PageOrientation.Portrait);
                _y = PdfConstants.distance_border_top - 0.7;
                _y = draw_aufwandsvergleich_gesamt("Gesamtverlauf " + produkt.anzeigename, produkt.ergebnis, true) + PdfConstants.distance_between_tables;
                NeueSeite(global::PdfSharp.PageOrientation.Portrait);
                _y = PdfConstants.distance_border_top - 0.7;
                _y = DrawWithPageBreaks("Ansparphase " + produkt.anzeigename, produkt.ergebnis) + PdfConstants.distance_between_tables;
            }
        }

        /// <summary>
        /// The overviews (savings phase with the person's data) of the chosen ways of one person's
        /// result, each on its own page; ways the result does not show are left out.
        /// </summary>
        private void DruckeUebersichten(InvestitionsRechner.InvestitionsRechnerErgebnis e, bool br, bool dv, bool uk, bool ri, bool le, bool ia)
        {
            // The order of this list fixes the page order, from Basisrente to
            // Investmentauszahlplan.
            var wege = new List<(bool gewaehlt, string titel, InvestitionsRechner.DurchfuehrungswegErgebnis ergebnis)>
            {
                (br, "Übersicht Basisrente", e.BasisRente),
                (dv, "Übersicht Direktversicherung", e.Direktversicherung),
                (uk, "Übersicht U-Kasse", e.UKasse),
                (ri, "Übersicht Riesterrente", e.RiesterRente),
                (le, "Übersicht Leibrente", e.Leibrente),
                (ia, "Übersicht Investmentauszahlplan", e.InvestmentAuszahlplan)
            };
            foreach (var weg in wege)
            {
                // A way is skipped when it is not ticked, when the result has none (null) or when
                // it is not visible.
                if (!weg.gewaehlt || weg.ergebnis == null || weg.ergebnis.Sichtbar != eVisibility.Visible)
                    continue;
                NeueSeite(global::PdfSharp.PageOrientation.Portrait);
                _y = PdfConstants.distance_border_top - 0.7;
                // The title ends with the result's DarstellungFuerExpertenansicht in parentheses,
                // e.g. "Übersicht Leibrente (…)".
                _y = DrawWithPageBreaks(weg.titel + " (" + e.DarstellungFuerExpertenansicht + ")", weg.ergebnis) + PdfConstants.distance_between_tables;
            }
        }

        /// <summary>
        /// The year review on landscape pages: the year's detail table, the chart chosen for the
        /// evaluation beside it and the year's totals.
        /// </summary>
        private void DruckeJahresbetrachtung(int jahr)
        {
            // The year index jahr − ErstesJahr points into the customer calculator's years; the
            // first year is entry 0.
            InvestitionsRechner.GuenstigerpruefungErgebnisse ergebnisse = investmentCalculator.Ergebnis.Jahre[jahr - customerResult.ErstesJahr];
            NeueSeite(global::PdfSharp.PageOrientation.Landscape);
            // Reset for each year so the review treats this new landscape page as its first.
            isFirstPage = true;
            // The review, the chart and the totals are drawn in this order; the table gap is added
            // to _y before the totals are paginated.
            DrawYearReview(_outline, ergebnisse);
            DrawEvaluationChart(jahr);
            _y += PdfConstants.distance_between_tables;
            PaginateSummaryTables(ergebnisse);
        }

        /// <summary>
        /// Each new page resets _y to the top border. Callers that need a different start set _y
        /// after this call.
        /// </summary>
        private void NeueSeite(global::PdfSharp.PageOrientation ausrichtung)
        {
            _pdf_wrapper.AddPage(ausrichtung);
            _y = PdfConstants.distance_border_top;
        }

        /// <summary>
        /// Measures a portrait section (draw false), starts a new page if it does not fit, then
        /// draws it and moves _y below it.
        /// </summary>
        private void Abschnitt(Func<bool, double> abschnitt)
        {
            // The section is called twice: once with false to get its height, once with true to
            // draw it. Example: if 3.0 remain above the bottom border and the section is 4.0 high,
            // it moves to a new portrait page.
            if (_y + abschnitt(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                NeueSeite(global::PdfSharp.PageOrientation.Portrait);
            // The drawn height, not the measured one, moves _y, plus the table gap.
            _y += abschnitt(true) + PdfConstants.distance_between_tables;
        }

        #endregion

        #region Jahreszeilen der Aufwandsvergleiche

        /// <summary>
        /// Schreibt eine Zeile der Auszahlungstabelle in die zuletzt angefügte Zeile. Die Spalten
        /// folgen den Überschriften von PayoutRowsWriter.WriteHeader: Jahr, Bruttobetrag,
        /// Steuerersparnis, SV-Ersparnis, (Zulagen), Nettobelastung, Bruttorente,
        /// Steuerbelastung, SV-Belastung, Nettoauszahlung. Die Durchschnittszeile trägt "Ø p.M.",
        /// die Summenzeile "Σ" statt des Jahres.
        /// </summary>
        private void WritePayoutYearRow(TableNeu_NEU table, InvestitionsRechner.DurchfuehrungswegErgebnisJahr jahr, bool hasAllowances, bool isDurchschnitt, bool isSumme)
        {
            // Writes into table.row, the last added row. index advances per column, so the
            // optional allowance column shifts all later ones. Example: with allowances Netto
            // lands in column 5, without them in column 4.
            List<Cell> col = table.row;
            int index = 0;
            // If both flags are set, the average label wins because it is checked first.
            col[index++].text = isDurchschnitt ? "Ø p.M." : isSumme ? "Σ" : jahr.Jahr.ToString();
            col[index++].text = Extensions.toEuroString(jahr.Brutto, eStringFormatZero.Normal);
            col[index++].text = Extensions.toEuroString(jahr.Steuern, eStringFormatZero.Normal);
            col[index++].text = Extensions.toEuroString(jahr.SV, eStringFormatZero.Normal);
            if (hasAllowances)
                col[index++].text = Extensions.toEuroString(jahr.Zulagen, eStringFormatZero.Normal);
            col[index++].text = Extensions.toEuroString(jahr.Netto, eStringFormatZero.Normal);
            col[index++].text = Extensions.toEuroString(jahr.BruttoAuszahlung, eStringFormatZero.Normal);
            col[index++].text = Extensions.toEuroString(jahr.SteuerAuszahlung, eStringFormatZero.Normal);
            col[index++].text = Extensions.toEuroString(jahr.SVAuszahlung, eStringFormatZero.Normal);
            col[index++].text = Extensions.toEuroString(jahr.NettoAuszahlung, eStringFormatZero.Normal);
        }

        /// <summary>
        /// Schreibt eine Zeile der Ansparphasen-Tabelle in die zuletzt angefügte Zeile, in der
        /// Spaltenfolge von PageDrawState.WriteHeader. Die Förderquote steht nur in Jahres- und
        /// Durchschnittszeilen; in der Summenzeile bleibt die Zelle leer.
        /// </summary>
        private void WriteSavingsYearRow(TableNeu_NEU table, InvestitionsRechner.DurchfuehrungswegErgebnisAnsparJahr jahr, bool hasAllowances, bool hasEmployerSubsidy, bool hasSocialSecuritySavings, bool hasAdditionalTaxBenefit, bool isDurchschnitt, bool isSumme)
        {
            List<Cell> col = table.row;
            int index = 0;
            col[index++].text = isDurchschnitt ? "Ø p.M." : isSumme ? "Σ" : jahr.Jahr.ToString();
            col[index++].text = Extensions.toEuroString(jahr.Bruttobeitrag, eStringFormatZero.Normal);
            // The column count depends on the flags: 6 with none set, up to 14 with all set. The
            // header must use the same flags, or the values shift under the wrong headings.
            if (hasEmployerSubsidy)
            {
                col[index++].text = Extensions.toEuroString(jahr.AGzuschuss, eStringFormatZero.Normal);
                col[index++].text = Extensions.toEuroString(jahr.VWLUmschichtung, eStringFormatZero.Normal);
            }
            if (hasSocialSecuritySavings)
                col[index++].text = Extensions.toEuroString(jahr.SVErsparnisse, eStringFormatZero.Normal);
            if (hasAllowances)
            {
                col[index++].text = Extensions.toEuroString(jahr.Grundzulage, eStringFormatZero.Normal);
                col[index++].text = Extensions.toEuroString(jahr.Kinderzulage, eStringFormatZero.Normal);
                col[index++].text = Extensions.toEuroString(jahr.Eigenbeitrag, eStringFormatZero.Normal);
            }
            col[index++].text = Extensions.toEuroString(jahr.Steuervorteil, eStringFormatZero.Normal);
            // Gesamtförderung appears only without the additional tax benefit; with it, the three
            // columns after the quote come in its place.
            if (!hasAdditionalTaxBenefit)
                col[index++].text = Extensions.toEuroString(jahr.Gesamtfoerderung, eStringFormatZero.Normal);
            col[index++].text = Extensions.toEuroString(jahr.Nettoaufwand, eStringFormatZero.Normal);
            // The sum row leaves the quote cell empty; year and average rows show it as a
            // percentage.
            col[index++].text = isSumme ? "" : jahr.Foerderquote.toProzentString(true);
            if (hasAdditionalTaxBenefit)
            {
                col[index++].text = Extensions.toEuroString(jahr.SteuervorteilAEG, eStringFormatZero.Normal);
                col[index++].text = Extensions.toEuroString(jahr.SummeSteuervorteile, eStringFormatZero.Normal);
                col[index++].text = Extensions.toEuroString(jahr.NettoaufwandNachSteuervorteilen, eStringFormatZero.Normal);
            }
        }

        /// <summary>
        /// The whole course (savings and payout years) of one product as a table with page
        /// breaks; returns the y position after it. For a product result (is1P) the result table
        /// opens the table; a stored proposal prints the year rows only.
        /// </summary>
        private double draw_aufwandsvergleich_gesamt(string title, InvestitionsRechner.DurchfuehrungswegErgebnis result, bool is1P)
        {
            // Everything is set on the writer before draw_with_pagebreak, which calls back into it
            // for the header, each year row, the summary rows and the final formatting.
            var writer = new PayoutRowsWriter();
            writer.Result = result;
            writer.Printer = this;
            writer.Title = title;
            // is1P true gives the detail row that opens the table; a stored proposal prints the
            // year rows only.
            writer.HasDetailRow = is1P;
            // Only a private Riester pension has the allowance column, which gives 10 columns
            // instead of 9.
            writer.HasAllowances = result.Vorsorgeart == eVorsorgeart.RiesterRentePrivat;
            writer.YearResults = result.Jahre;
            writer.SummaryYear = result.Summe;
            writer.TotalYear = result.Durchschnitt;
            // Arial 7, regular for the body and bold for the header, with Unicode encoding, which
            // covers the Ø and Σ row labels.
            var fontOptions = new global::PdfSharp.Drawing.XPdfFontOptions(global::PdfSharp.Pdf.PdfFontEncoding.Unicode);
            writer.BodyFont = new global::PdfSharp.Drawing.XFont("Arial", 7, global::PdfSharp.Drawing.XFontStyleEx.Regular, fontOptions);
            writer.HeaderFont = new global::PdfSharp.Drawing.XFont("Arial", 7, global::PdfSharp.Drawing.XFontStyleEx.Bold, fontOptions);
            writer.ColumnWidths = new List<double>();
            // CreateResultTable fills gesamtBreite with the full table width.
            double gesamtBreite = 0;
            // Jahr, Brutto, Steuer, SV, (Zulagen), Netto, Bruttorente, Steuer, SV, Nettoauszahlung
            writer.Table = CreateResultTable(title, writer.HasAllowances ? 10 : 9, false, writer.ColumnWidths, ref gesamtBreite);
            writer.HeaderPending = true;
            // The row count is the number of year results, and the return value is the y after the
            // table on its last page.
            return writer.Table.draw_with_pagebreak(new Action(writer.WriteHeader), new Action<int>(writer.WriteYearRow), new Action(writer.WriteSummaryRows), new Action(writer.FormatTable),
                writer.YearResults.Count, _pdf_wrapper, _y, FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), 1);
        }

        /// <summary>
        /// Creates the savings-phase table with columnCount columns over the table width: the
        /// year column 1.0 wide, the others sharing the rest equally. valueColumnWidth gets the
        /// whole width, which the continuation title on later pages spans.
        /// </summary>
        private TableNeu_NEU CreateResultTable(string title, int columnCount, bool hasAdditionalTaxBenefit, List<double> columnWidths, ref double valueColumnWidth)
        {
            // Example: with 9 columns and table width W, the year column is 1.0 wide and each of
            // the other 8 is (W − 1.0) / 8; for W = 17.0 that is 2.0.
            double jahrBreite = 1.0;
            // Math.Max keeps the divisor at least 1; with one column or fewer only the year column
            // is added.
            double breite = (PdfConstants.table_width - jahrBreite) / Math.Max(1, columnCount - 1);
            // The list is cleared first, so the caller's list ends with exactly columnCount
            // entries, at least 1.
            columnWidths.Clear();
            columnWidths.Add(jahrBreite);
            for (int i = 1; i < columnCount; i++)
            {
                columnWidths.Add(breite);
            }
            valueColumnWidth = PdfConstants.table_width;
            return new TableNeu_NEU(FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), columnWidths,
                new global::PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, _y), _pdf_wrapper.GetGFXLast(), PdfConstants.table_width, title, false);
        }

        #endregion

        #region Diagrammbereich der Jahresbetrachtung (Querformat)

        /// <summary>
        /// Linker Rand der Diagramme rechts neben den Tabellen der Jahresbetrachtung.
        /// </summary>
        private double chartLeft => _border_left;

        /// <summary>
        /// Rechter Rand der Diagramme der Jahresbetrachtung.
        /// </summary>
        private double chartRight => _border_right;

        /// <summary>
        /// Höhe eines Liniendiagramms: zwei passen mit Legende untereinander (ab 5.0 und 12.5).
        /// </summary>
        private double chartHeight => 5.5;

        /// <summary>
        /// Wird bei jedem Seitenumbruch der Jahresbetrachtung gesetzt.
        /// </summary>
        private bool isFirstPage;

        /// <summary>
        /// Günstigerprüfungsergebnis des Jahres, dessen Monatsübersicht (DrawTable) gedruckt wird;
        /// DrawYearReview setzt es.
        /// </summary>
        private InvestitionsRechner.GuenstigerpruefungErgebnisse UmlageRechner;

        #endregion
    }
}
