/*
 * Holds the results of a rented-property calculation and the help texts that go with them, for a
 * view to bind to. Almost every value is a plain stored field. Callers write the values and this
 * class returns them unchanged, with no arithmetic or checks on them. A few getters derive
 * visibility flags or amounts from SummeJahre, Eigenkapital or RestverbindlichkeitDarlehen on
 * every read, so they always reflect whatever is stored at that moment. The constructor creates
 * every list, aggregate row and the six depreciation-rule hint objects, so those derived getters
 * can read SummeJahre without null checks. The hint getters return fixed text, except
 * HinweisGrunderwerbsteuer, which is rebuilt from the current calendar year each time it is read.
 */
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner.Sidebar; // Enthält SidebarItemFehler
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Sealed result holder with no caching: computed members re-evaluate their source fields on
    /// each access. Replacing an object through a setter, for example assigning a new SummeJahre,
    /// changes what those members return on the next read.
    /// </summary>
    public sealed class VermieteteImmobilieErgebnisse
    {
        #region Datenelemente (Sichtbar in View)
        
        /// <summary>
        /// End of the period the results cover. Only its month and year reach the display, through
        /// BetrachtungBisText. The day and the time of day are kept but never shown.
        /// </summary>
        private DateTime _BetrachtungBis;
       
        public DateTime BetrachtungBis
        {
            get { return _BetrachtungBis; }
            set { _BetrachtungBis = value; }
        }

        /// <summary>
        /// The two chart descriptions are not created in the constructor, so each stays null until
        /// a caller assigns one.
        /// </summary>
        private BarChartDescription _ChartVerlauf;

        public BarChartDescription ChartVerlauf
        {
            get { return _ChartVerlauf; }
            set { _ChartVerlauf = value; }
        }

        private BarChartDescription _ChartRestschuld;

        public BarChartDescription ChartRestschuld
        {
            get { return _ChartRestschuld; }
            set { _ChartRestschuld = value; }
        }


        /// <summary>
        /// Built on every read with the custom format MM.yyyy, in which the dot is a literal and
        /// not a culture separator. A BetrachtungBis in June therefore gives "(bis 06." followed by
        /// the four-digit year and ")". If nothing was assigned, DateTime's default value is
        /// formatted.
        /// </summary>
        public String BetrachtungBisText
        {
            get { return "(bis " + BetrachtungBis.ToString("MM.yyyy") + ")"; }
        }

        private String _BeschriftungGrunderwerbsteuer;

        public String BeschriftungGrunderwerbsteuer
        {
            get { return _BeschriftungGrunderwerbsteuer; }
            set { _BeschriftungGrunderwerbsteuer = value; }
        }

        /// <summary>
        /// The four rendite values are held as strings, not numbers, so this class does no
        /// rounding, scaling or percent formatting on them. Whatever text is assigned is what the
        /// view receives.
        /// </summary>
        private String _BruttoMietRenditeTTT;

        public String BruttoMietRenditeTTT
        {
            get { return _BruttoMietRenditeTTT; }
            set { _BruttoMietRenditeTTT = value; }
        }

        private String _NettoMietRenditeTTT;

        public String NettoMietRenditeTTT
        {
            get { return _NettoMietRenditeTTT; }
            set { _NettoMietRenditeTTT = value; }
        }

        private String _ObjektRenditeTTT;

        public String ObjektRenditeTTT
        {
            get { return _ObjektRenditeTTT; }
            set { _ObjektRenditeTTT = value; }
        }

        private String _EigenkapitalRenditeTTT;

        public String EigenkapitalRenditeTTT
        {
            get { return _EigenkapitalRenditeTTT; }
            set { _EigenkapitalRenditeTTT = value; }
        }

        /// <summary>
        /// Labels for up to three depreciation columns. Only columns 2 and 3 have visibility flags
        /// in this class, and column 1 has none.
        /// </summary>
        public String AbschreibungBeschriftung1 { get; set; }
        public String AbschreibungBeschriftung2 { get; set; }
        public String AbschreibungBeschriftung3 { get; set; }
        /// <summary>
        /// Unlike _ZeigeAbschreibung2 further down, these two auto-properties have no initializer.
        /// They start at the enum's default value until a caller sets them.
        /// </summary>
        public eVisibility AbschreibungZeigeSpalte2 { get; set; }
        public eVisibility AbschreibungZeigeSpalte3 { get; set; }

        /// <summary>
        /// Shares and amounts from the purchase breakdown are plain doubles. Nothing here keeps
        /// them non-negative or requires the shares to add up to any total, so consistency is left
        /// to whoever fills them.
        /// </summary>
        private Double _AnteilGrundStueck;
        public Double AnteilGrundStueck
        {
            get { return _AnteilGrundStueck; }
            set { _AnteilGrundStueck = value; }
        }

        private Double _AnteilInventar;
        public Double AnteilInventar
        {
            get { return _AnteilInventar; }
            set { _AnteilInventar = value; }
        }

        private Double _AnteilInstandhaltungsruecklagen;
        public Double AnteilInstandhaltungsruecklagen
        {
            get { return _AnteilInstandhaltungsruecklagen; }
            set { _AnteilInstandhaltungsruecklagen = value; }
        }

        /// <summary>
        /// Purchase price as stored. No share or cost field in this class is derived from it
        /// automatically.
        /// </summary>
        private Double _PreisImmobilie;
        public Double PreisImmobilie
        {
            get { return _PreisImmobilie; }
            set { _PreisImmobilie = value; }
        }

        private Double _AnteilImmobilie;
        public Double AnteilImmobilie
        {
            get { return _AnteilImmobilie; }
            set { _AnteilImmobilie = value; }
        }

        private Double _AnteilWeitereKosten;
        public Double AnteilWeitereKosten
        {
            get { return _AnteilWeitereKosten; }
            set { _AnteilWeitereKosten = value; }
        }

        /// <summary>
        /// Renovation cost total. It is independent of RenovierungskostenVerbleibend and
        /// AnteilRenovierungskosten below, and no relation between the three is enforced here.
        /// </summary>
        private Double _Renovierungskosten;

        public Double Renovierungskosten
        {
            get { return _Renovierungskosten; }
            set { _Renovierungskosten = value; }
        }

        /// <summary>
        /// Kept as its own value, so updating Renovierungskosten does not change it.
        /// </summary>
        private Double _RenovierungskostenVerbleibend;
        public Double RenovierungskostenVerbleibend
        {
            get { return _RenovierungskostenVerbleibend; }
            set { _RenovierungskostenVerbleibend = value; }
        }

        private String _RenovierungskostenBeschriftung;

        public String RenovierungskostenBeschriftung
        {
            get { return _RenovierungskostenBeschriftung; }
            set { _RenovierungskostenBeschriftung = value; }
        }

        private Double _AnteilRenovierungskosten;

        public Double AnteilRenovierungskosten
        {
            get { return _AnteilRenovierungskosten; }
            set { _AnteilRenovierungskosten = value; }
        }

        /// <summary>
        /// The text and its visibility flag are set separately. Nothing here hides the text when it
        /// is empty or shows it when it is filled.
        /// </summary>
        private String _RenovierungskostenHinweis3;
        public String RenovierungskostenHinweis3
        {
            get { return _RenovierungskostenHinweis3; }
            set { _RenovierungskostenHinweis3 = value; }
        }

        private eVisibility _ZeigeRenovierungskostenHinweis3;
        public eVisibility ZeigeRenovierungskostenHinweis3
        {
            get { return _ZeigeRenovierungskostenHinweis3; }
            set { _ZeigeRenovierungskostenHinweis3 = value; }
        }

        /// <summary>
        /// Hint text that goes with AnteilRenovierungskosten. It is stored, not generated, so it is
        /// not updated when the share changes.
        /// </summary>
        private String _HinweisAnteilRenovierungskosten;

        public String HinweisAnteilRenovierungskosten
        {
            get { return _HinweisAnteilRenovierungskosten; }
            set { _HinweisAnteilRenovierungskosten = value; }
        }

        /// <summary>
        /// Numeric depreciation base and its display text are separate fields. Setting one does not
        /// update the other.
        /// </summary>
        private Double _Abschreibungswert;
        public Double Abschreibungswert
        {
            get { return _Abschreibungswert; }
            set { _Abschreibungswert = value; }
        }

        private String _AbschreibungswertText;
        public String AbschreibungswertText
        {
            get { return _AbschreibungswertText; }
            set { _AbschreibungswertText = value; }
        }

        /// <summary>
        /// Heading text for the loan section, as supplied by the caller.
        /// </summary>
        private String _BeschriftungDarlehensueberschrift;
        public String BeschriftungDarlehensueberschrift
        {
            get { return _BeschriftungDarlehensueberschrift; }
            set { _BeschriftungDarlehensueberschrift = value; }
        }

        /// <summary>
        /// Two independent visibility flags for the depreciation period. Neither depends on the
        /// other or on any amount.
        /// </summary>
        private eVisibility _ZeigeAbschreibungsdauer;

        public eVisibility ZeigeAbschreibungsdauer
        {
            get { return _ZeigeAbschreibungsdauer; }
            set { _ZeigeAbschreibungsdauer = value; }
        }

        private eVisibility _ZeigeAbschreibungsdauer2;
        public eVisibility ZeigeAbschreibungsdauer2
        {
            get { return _ZeigeAbschreibungsdauer2; }
            set { _ZeigeAbschreibungsdauer2 = value; }
        }

        /// <summary>
        /// Visibility of the input summary, set from outside like the other stored flags.
        /// </summary>
        private eVisibility _ZeigeEingaben;

        public eVisibility ZeigeEingaben
        {
            get { return _ZeigeEingaben; }
            set { _ZeigeEingaben = value; }
        }

        /// <summary>
        /// Caption strings for the result rows. All of them stay null until assigned, because the
        /// constructor leaves strings untouched.
        /// </summary>
        private String _BeschriftungMieteinnahmen;

        public String BeschriftungMieteinnahmen
        {
            get { return _BeschriftungMieteinnahmen; }
            set { _BeschriftungMieteinnahmen = value; }
        }

        private String _BeschriftungBewirtschaftungskosten;

        public String BeschriftungBewirtschaftungskosten
        {
            get { return _BeschriftungBewirtschaftungskosten; }
            set { _BeschriftungBewirtschaftungskosten = value; }
        }

        private String _BeschriftungRenovierung1;

        public String BeschriftungRenovierung1
        {
            get { return _BeschriftungRenovierung1; }
            set { _BeschriftungRenovierung1 = value; }
        }

        private String _BeschriftungRenovierung2;

        public String BeschriftungRenovierung2
        {
            get { return _BeschriftungRenovierung2; }
            set { _BeschriftungRenovierung2 = value; }
        }

        private String _BeschriftungRenovierung3;

        public String BeschriftungRenovierung3
        {
            get { return _BeschriftungRenovierung3; }
            set { _BeschriftungRenovierung3 = value; }
        }

        private String _BeschriftungRenovierung4;

        public String BeschriftungRenovierung4
        {
            get { return _BeschriftungRenovierung4; }
            set { _BeschriftungRenovierung4 = value; }
        }

        /// <summary>
        /// Loan totals as supplied. Note that ZeigeAnnuitaet reads SummeJahre.Annuitaet, not
        /// SummeAnnuitaet, so this field does not affect that flag.
        /// </summary>
        private Double _SummeDarlehen;
        public Double SummeDarlehen
        {
            get { return _SummeDarlehen; }
            set { _SummeDarlehen = value; }
        }

        private Double _SummeTilgungszuschuesse;
        public Double SummeTilgungszuschuesse
        {
            get { return _SummeTilgungszuschuesse; }
            set { _SummeTilgungszuschuesse = value; }
        }

        private Double _SummeAnnuitaet;
        public Double SummeAnnuitaet
        {
            get { return _SummeAnnuitaet; }
            set { _SummeAnnuitaet = value; }
        }

        /// <summary>
        /// Object value at the end of the period, stored as given. This class applies no growth
        /// rate to it.
        /// </summary>
        private Double _ObjektwertAmEndederLaufzeit;
        public Double ObjektwertAmEndederLaufzeit
        {
            get { return _ObjektwertAmEndederLaufzeit; }
            set { _ObjektwertAmEndederLaufzeit = value; }
        }

        /// <summary>
        /// The individual purchase costs and GesamtKosten are separate fields. This class never
        /// sums the costs, so GesamtKosten matches their total only if the caller makes it so.
        /// </summary>
        private Double _Grunderwerbsteuer;
        public Double Grunderwerbsteuer
        {
            get { return _Grunderwerbsteuer; }
            set { _Grunderwerbsteuer = value; }
        }

        private Double _Courtage;
        public Double Courtage
        {
            get { return _Courtage; }
            set { _Courtage = value; }
        }

        private Double _Grundbuch;
        public Double Grundbuch
        {
            get { return _Grundbuch; }
            set { _Grundbuch = value; }
        }

        private Double _Notar;
        public Double Notar
        {
            get { return _Notar; }
            set { _Notar = value; }
        }

        private Double _GesamtKosten;
        public Double GesamtKosten
        {
            get { return _GesamtKosten; }
            set { _GesamtKosten = value; }
        }

        /// <summary>
        /// Also decides ZeigeEigenkapital: only a value above zero makes that section visible.
        /// </summary>
        private Double _Eigenkapital;
        public Double Eigenkapital
        {
            get { return _Eigenkapital; }
            set { _Eigenkapital = value; }
        }

        /// <summary>
        /// Also decides ZeigeRestverbindlichkeiten, where any non-zero value, including a negative
        /// one, shows the row.
        /// </summary>
        private Double _RestverbindlichkeitDarlehen;
        public Double RestverbindlichkeitDarlehen
        {
            get { return _RestverbindlichkeitDarlehen; }
            set { _RestverbindlichkeitDarlehen = value; }
        }

        private Double _SaldoNachErloes;
        public Double SaldoNachErloes
        {
            get { return _SaldoNachErloes; }
            set { _SaldoNachErloes = value; }
        }

        private String _BeschriftungVerkaufspreisImmobilie;
        public String BeschriftungVerkaufspreisImmobilie
        {
            get { return _BeschriftungVerkaufspreisImmobilie; }
            set { _BeschriftungVerkaufspreisImmobilie = value; }
        }

        private String _BeschriftungEigenkapital;
        public String BeschriftungEigenkapital
        {
            get { return _BeschriftungEigenkapital; }
            set { _BeschriftungEigenkapital = value; }
        }

        /// <summary>
        /// Reads the tax total from SummeJahre on each access. Only a negative total gives Visible.
        /// For example, Steuern of -1200 shows this section, and Steuerbelastung then returns 1200.
        /// A total of exactly 0 collapses both this flag and ZeigeSteuerersparnisse. If SummeJahre
        /// were set to null, this getter would throw.
        /// </summary>
        public eVisibility ZeigeSteuerbelastung
        {
            get
            {
                if (SummeJahre.Steuern<0) return eVisibility.Visible;
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Mirror of ZeigeSteuerbelastung: only a positive SummeJahre.Steuern gives Visible. At
        /// most one of the two flags is ever Visible, and at zero neither is.
        /// </summary>
        public eVisibility ZeigeSteuerersparnisse
        {
            get
            {
                if (SummeJahre.Steuern > 0) return eVisibility.Visible;
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Returns the same magnitude as Steuerbelastung. Steuern of +800 and of -800 both give 800
        /// here, so the value only carries its meaning together with the matching visibility flag.
        /// </summary>
        public Double Steuerersparnisse
        {
            get { return Math.Abs(SummeJahre.Steuern); }
        }

        /// <summary>
        /// Identical computation to Steuerersparnisse. The sign of SummeJahre.Steuern decides,
        /// through the two flags, which of the two is displayed.
        /// </summary>
        public Double Steuerbelastung
        {
            get { return Math.Abs(SummeJahre.Steuern); }
        }

        /// <summary>
        /// Strictly positive test: an equity of 0 or below collapses the section.
        /// </summary>
        public eVisibility ZeigeEigenkapital
        {
            get
            {
                if (Eigenkapital > 0) return eVisibility.Visible;
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the management-cost section only when the BewirtschaftungskostenSA total in
        /// SummeJahre is above zero. Zero or negative totals hide it.
        /// </summary>
        public eVisibility ZeigeBewirtschaftungskosten
        {
            get
            {
                if (SummeJahre.BewirtschaftungskostenSA > 0) return eVisibility.Visible;
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// This is the only eVisibility backing field with an explicit initializer, so this flag
        /// reliably starts Collapsed until a caller sets it.
        /// </summary>
        private eVisibility _ZeigeAbschreibung2 = eVisibility.Collapsed;
        public eVisibility ZeigeAbschreibung2
        {
            get { return _ZeigeAbschreibung2; }
            set { _ZeigeAbschreibung2 = value; }
        }

        /// <summary>
        /// Shows the annuity section only for a positive annuity total in SummeJahre. A period
        /// without a loan payment, or with a total of 0, hides it.
        /// </summary>
        public eVisibility ZeigeAnnuitaet
        {
            get
            {
                if (SummeJahre.Annuitaet > 0) return eVisibility.Visible;
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Tests for inequality with 0, not for a positive value. A negative remaining debt is
        /// shown, and a tiny floating-point residue such as 0.000001 also makes the row visible.
        /// Only an exact 0.0 collapses it.
        /// </summary>
        public eVisibility ZeigeRestverbindlichkeiten
        {
            get
            {
                if (RestverbindlichkeitDarlehen != 0) return eVisibility.Visible;
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Closing summary text, stored as given.
        /// </summary>
        private String _Fazit;
        public String Fazit
        {
            get { return _Fazit; }
            set { _Fazit = value; }
        }
        /// <summary>
        /// Effective rate stored as supplied. No unit or percent conversion happens in this class.
        /// </summary>
        private Double _Effektivzins;

        public Double Effektivzins
        {
            get { return _Effektivzins; }
            set { _Effektivzins = value; }
        }
        /// <summary>
        /// Caption for the chart area, independent of the two chart descriptions above.
        /// </summary>
        private String _BeschriftungGrafik;
        public String BeschriftungGrafik
        {
            get { return _BeschriftungGrafik; }
            set { _BeschriftungGrafik = value; }
        }

        #endregion

        #region Datenelemente (Nicht in View)

        /// <summary>
        /// Per-year result rows. The constructor starts the list empty, and the setter may replace
        /// it with another list or with null.
        /// </summary>
        private List<VermieteteImmobilieErgebnisJahr> _Jahre;
        public List<VermieteteImmobilieErgebnisJahr> Jahre
        {
            get { return _Jahre; }
            set { _Jahre = value; }
        }

        /// <summary>
        /// Totals row read by every computed visibility and tax getter above. The constructor
        /// creates it, and it must stay non-null for those getters to work.
        /// </summary>
        private VermieteteImmobilieErgebnisJahr _SummeJahre;
        public VermieteteImmobilieErgebnisJahr SummeJahre
        {
            get { return _SummeJahre; }
            set { _SummeJahre = value; }
        }

        /// <summary>
        /// Average row, created empty in the constructor. No member of this class reads it.
        /// </summary>
        private VermieteteImmobilieErgebnisJahr _DurchschnittJahre;
        public VermieteteImmobilieErgebnisJahr DurchschnittJahre
        {
            get { return _DurchschnittJahre; }
            set { _DurchschnittJahre = value; }
        }

        /// <summary>
        /// Aggregated rent and maintenance payments, created empty in the constructor so a reader
        /// never meets null before a calculation has run.
        /// </summary>
        private VermieteteImmobilieEingabenZahlung _SummeMiete;
        public VermieteteImmobilieEingabenZahlung SummeMiete
        {
            get { return _SummeMiete; }
            set { _SummeMiete = value; }
        }

        private VermieteteImmobilieEingabenZahlung _SummeInstandhaltungskosten;
        public VermieteteImmobilieEingabenZahlung SummeInstandhaltungskosten
        {
            get { return _SummeInstandhaltungskosten; }
            set { _SummeInstandhaltungskosten = value; }
        }

        /// <summary>
        /// Explanation objects for the depreciation, created empty in the constructor and filled by
        /// callers.
        /// </summary>
        private VermieteteImmobilieAbschreibungErlaeuterung _AbschreibungErlaeuterung1;
        public VermieteteImmobilieAbschreibungErlaeuterung AbschreibungErlaeuterung1
        {
            get { return _AbschreibungErlaeuterung1; }
            set { _AbschreibungErlaeuterung1 = value; }
        }

        private VermieteteImmobilieAbschreibungErlaeuterung _AbschreibungErlaeuterung2;

        public VermieteteImmobilieAbschreibungErlaeuterung AbschreibungErlaeuterung2
        {
            get { return _AbschreibungErlaeuterung2; }
            set { _AbschreibungErlaeuterung2 = value; }
        }

        /// <summary>
        /// Per-year depreciation rows together with their totals row. Both are created by the
        /// constructor.
        /// </summary>
        private List<VermieteteImmobilieAbschreibungJahr> _Abschreibungen;
        public List<VermieteteImmobilieAbschreibungJahr> Abschreibungen
        {
            get { return _Abschreibungen; }
            set { _Abschreibungen = value; }
        }

        private VermieteteImmobilieAbschreibungJahr _SummeAbschreibungen;
        public VermieteteImmobilieAbschreibungJahr SummeAbschreibungen
        {
            get { return _SummeAbschreibungen; }
            set { _SummeAbschreibungen = value; }
        }

        /// <summary>
        /// Abschreibung1 to Abschreibung6 are fixed reference texts about depreciation rules,
        /// filled once in the constructor. They have setters, so a caller can replace them.
        /// </summary>
        private VermieteteImmobilieHinweisAbschreibung _Abschreibung1;
        public VermieteteImmobilieHinweisAbschreibung Abschreibung1
        {
            get { return _Abschreibung1; }
            set { _Abschreibung1 = value; }
        }

        private VermieteteImmobilieHinweisAbschreibung _Abschreibung2;
        public VermieteteImmobilieHinweisAbschreibung Abschreibung2
        {
            get { return _Abschreibung2; }
            set { _Abschreibung2 = value; }
        }

        private VermieteteImmobilieHinweisAbschreibung _Abschreibung3;
        public VermieteteImmobilieHinweisAbschreibung Abschreibung3
        {
            get { return _Abschreibung3; }
            set { _Abschreibung3 = value; }
        }

        private VermieteteImmobilieHinweisAbschreibung _Abschreibung4;
        public VermieteteImmobilieHinweisAbschreibung Abschreibung4
        {
            get { return _Abschreibung4; }
            set { _Abschreibung4 = value; }
        }

        private VermieteteImmobilieHinweisAbschreibung _Abschreibung5;
        public VermieteteImmobilieHinweisAbschreibung Abschreibung5
        {
            get { return _Abschreibung5; }
            set { _Abschreibung5 = value; }
        }

        private VermieteteImmobilieHinweisAbschreibung _Abschreibung6;
        public VermieteteImmobilieHinweisAbschreibung Abschreibung6
        {
            get { return _Abschreibung6; }
            set { _Abschreibung6 = value; }
        }

        /// <summary>
        /// Error entries collected for the sidebar. The list starts empty, and an empty list is how
        /// the class represents no errors.
        /// </summary>
        private List<SidebarItemFehler> _FehlerListe;
        public List<SidebarItemFehler> FehlerListe
        {
            get { return _FehlerListe; }
            set { _FehlerListe = value; }
        }

        #endregion


        /// <summary>
        /// Creates every list, aggregate row and explanation object so that none of them is null
        /// after construction. Strings, chart descriptions, numbers and the date keep their type
        /// defaults. It then fills the six depreciation hint objects, and their order matters
        /// because two of them copy text from an earlier one.
        /// </summary>
        public VermieteteImmobilieErgebnisse()
        {
            Jahre = new List<VermieteteImmobilieErgebnisJahr>();
            SummeJahre = new VermieteteImmobilieErgebnisJahr();
            DurchschnittJahre = new VermieteteImmobilieErgebnisJahr();

            Abschreibungen = new List<VermieteteImmobilieAbschreibungJahr>();
            SummeAbschreibungen = new VermieteteImmobilieAbschreibungJahr(0);

            SummeMiete = new VermieteteImmobilieEingabenZahlung();
            SummeInstandhaltungskosten = new VermieteteImmobilieEingabenZahlung();

            AbschreibungErlaeuterung1 = new VermieteteImmobilieAbschreibungErlaeuterung();
            AbschreibungErlaeuterung2 = new VermieteteImmobilieAbschreibungErlaeuterung();

            // First rule text. Its Geltungsbereich is read by Abschreibung2 below, so this
            // assignment must come first.
            Abschreibung1 = new VermieteteImmobilieHinweisAbschreibung()
            {
                Abschreibung = "40 Jahre je 2,5%",
                Voraussetzung = "Fertigstellung vor dem 01.01.1925",
                Geltungsbereich = "Gebäude (Mietwohnungen, Gewerbeimmobilien) nach § 7 Abs. 4 Satz 1 Nr. 2 EStG und Abs. 5"
            };

            // Reads Abschreibung1.Geltungsbereich while initializing. Moving this block above
            // Abschreibung1 would dereference a null field and throw.
            Abschreibung2 = new VermieteteImmobilieHinweisAbschreibung()
            {
                Abschreibung = "50 Jahre je 2%",
                Voraussetzung = "Fertigstellung nach dem 31.12.1924",
                Geltungsbereich = Abschreibung1.Geltungsbereich,
            };

            // Its Geltungsbereich is copied into Abschreibung4 below, so it must be assigned
            // before that copy.
            Abschreibung3 = new VermieteteImmobilieHinweisAbschreibung()
            {
                Abschreibung = "25 Jahre je 4%",
                Voraussetzung = "Bauantragsstellung oder Abschluss des Kaufvertrags nach dem 31.03.1985 und vor dem 01.01.2001",
                Geltungsbereich = "Gebäude im Betriebsvermögen, die nicht zu Wohnzwecken dienen; auch bei eigenbetrieblicher Nutzung nach § 7 Abs. 4 Satz 1 Nr. 1 EStG"
            };

            // Geltungsbereich is left out of this initializer and assigned on the next statement
            // instead.
            Abschreibung4 = new VermieteteImmobilieHinweisAbschreibung()
            {
                Abschreibung = "33,3 Jahre je 3%",
                Voraussetzung = "Bauantragsstellung oder Abschluss des Kaufvertrags nach dem 31.12.2000"
            };
            // Copies the string reference from Abschreibung3. Strings cannot change, so giving
            // either object a new Geltungsbereich later leaves the other one unchanged.
            Abschreibung4.Geltungsbereich = Abschreibung3.Geltungsbereich;

            // The embedded CRLF pairs split the text into display lines: three depreciation
            // stages, one per line. The hyphenated break inside "Wohnzwecken" is deliberate line
            // wrapping in the text, not a separator.
            Abschreibung5 = new VermieteteImmobilieHinweisAbschreibung()
            {
                Abschreibung = "10 Jahre je 4%\r\n8 Jahre je 2,5%\r\n32 Jahre je 1,25%",
                Voraussetzung = "Bauantragsstellung oder Abschluss des Kaufvertrags ab dem 01.01.2004 und bis zum 31.12.2005",
                Geltungsbereich = "Gebäude, im Inland die zu Wohnzwe-\r\ncken dienen; ab VAZ 2010 auch in der EU und im EWR"
            };

            // Same CRLF line breaking as Abschreibung5, including the words split across lines
            // with a hyphen.
            Abschreibung6 = new VermieteteImmobilieHinweisAbschreibung()
            {
                Abschreibung = "8 Jahre je 9%\r\n4 Jahre je 7%",
                Voraussetzung = "ab Veranlagungs\r\nzeitraum 2004",
                Geltungsbereich = "Gebäude in Sanierungsgebieten und städtebaulichen Entwicklungsberei-\r\nchen nach § 7h EStG"
            };

            // Created last. Nothing in the constructor adds entries to it.
            FehlerListe = new List<SidebarItemFehler>();

        }


        #region Hinweise

        /// <summary>
        /// The hint getters below return fixed text. Those starting with a p tag are HTML
        /// fragments, while the later ones are plain text that use CRLF pairs for line and
        /// paragraph breaks, so each must go to a display that handles its form.
        /// </summary>
        public String HinweisBeginnDerAbschreibung
        {
            get
            {
                return "<p>Sofern die Abschreibung erst zu einem späteren Zeitpunkt gelten gemacht werden kann, tragen Sie hier bitte den Zeitpunkt ein. Wenn kein Zeitpunkt eingetragen ist, wird das Kaufdatum angenommen.</p>";
            }
        }
        /// <summary>
        /// The example in the text works out as 100,000 € × 2 % = 2,000 € per year. Half a year of
        /// use in the first year gives 1,000 €, and the same cut applies to the final year.
        /// </summary>
        public String HinweisAbschreibungVerrechnungsweise
        {
            get
            {
                return "<p>Hier können Sie angeben, ob die Abschreibung unterjährig verrechnet werden soll.</p>" +
                            "<p>Beispiel.: Ein Objekt wird am 01.07.2020 gekauft und kann zu 100.000 € über 50 Jahre zu 2 % abgeschrieben werden.</p>" +
                            "<p>Wird die Abschreibung unterjährig verrechnet entfallen auf das erste Jahr (2020) statt 2.000 € nur 1.000 € (6 Monate). Das gleich gilt für das letzte Jahr der Abschreibung in 2071.</p>";
            }
        }

        /// <summary>
        /// Plain HTML help for the share used by someone else, returned unchanged on every read.
        /// </summary>
        public String HinweisAnteilFremdnutzung
        {
            get
            {
                return "<p>Geben Sie hier den Anteil der Fremdnutzung ein. Dieser hat Auswirkung auf die Höhe der möglichen Abschreibung pro Jahr.</p>";
            }
        }

        /// <summary>
        /// Two variants of the help for other costs. The first says the costs are deducted in year
        /// one, the second points to the list of further depreciations, so the view has to pick the
        /// one that matches its input.
        /// </summary>
        public String HinweisSonstigeKosten
        {
            get
            {
                return "<p>Erfassen Sie hier sonstige Kosten wie z .B. Geldbeschaffungskosten (Disagio, Damnum), Beratungshonorar, etc. Diese Kosten werden im ersten Jahr sofort als Werbungskosten steuerlich berücksichtigt.</p>";
            }
        }

        public String HinweisSonstigeKosten2
        {
            get
            {
                return "<p>Erfassen Sie hier sonstige Kosten. Sofern diese Kosten steuerlich zu berücksichtigen sind kann dies in der Liste der weiteren Abschreibungen  berücksichtigt werden.</p>";
            }
        }

        /// <summary>
        /// The typical ceilings of 1.5 % for notary costs and 0.5 % for land register costs are
        /// only text here. No field in this class is checked against them.
        /// </summary>
        public String HinweisNotarkosten
        {
            get
            {
                return "<p>Erfassen Sie hier die Kosten für die Beurkundung und Kaufabwicklung. Üblich sind hier bis zu 1,5% des Kaufpreises.</p>";
            }
        }

        public String HinweisGrundbucheintrag
        {
            get
            {
                return "<p>Erfassen Sie hier die Kosten für die Grundbucheintragungen (z .B. Eigentümer, Hypotheken, Rechte). Üblich sind hier bis zu 0,5% des Kaufpreises.</p>";
            }
        }
        /// <summary>
        /// HTML help stating that building costs are added to the property value and depreciated.
        /// The class itself does none of that.
        /// </summary>
        public String HinweisBaukosten
        {
            get
            {

                return "<p>Erfassen Sie hier die weiteren Herstellungskosten (Baukosten). Die Kosten werden dem Wert der Immobilie zugerechnet und über die Nutzungsdauer abgeschrieben.</p>";
            }
        }

        /// <summary>
        /// HTML help for the land value. The text names it as the figure used to separate building
        /// from land for depreciation.
        /// </summary>
        public String HinweisGrundstueckTTT
        {
            get
            {
                return "<p>Tragen Sie den im Kaufpreis enthaltenen Wert des Grundstücks ohne Erwerbskosten ein. Dieser Wert wird benötigt um den Wert der Immobilie ohne Grundstück zu bestimmen. Dieser dient als steuerliche Bemessungsgrundlage für die Abschreibung von Gebäuden (§7 Abs.4 EStG).</p>";
            }
        }

        /// <summary>
        /// The 15 % over three years rule appears here only as help text. No stored amount is
        /// compared with it in this class.
        /// </summary>
        public String HinweisRenovierungskosten
        {
            get
            {
                return "<p>Sofern die Renovierungskosten in den ersten drei Jahren nach Erwerb 15 % der Anschaffungskosten nicht übersteigen, sind diese als Erhaltungsaufwand sofort steuerlich absetzbar.</p>";
            }
        }

        /// <summary>
        /// One HTML fragment: a paragraph that holds a bulleted list of example items, followed by
        /// a note on the 15 % threshold.
        /// </summary>
        public String HinweisInventar
        {
            get
            {
                return "<p>Sofern im notariellen Kaufvertrag „bewegliche Zusätze“, die nicht fest zur Immobilie gehören, benannt und bepreist sind, können Sie deren Wert hier erfassen. Auf diese wird keine Grunderwerbsteuer.erhoben (Werte sollten belegbar sein). Dies sind z .B.:" +
                "<ul><li>Einbauküche</li><li>Sauna</li><li>Markise</li><li>Gartenhaus</li><li>Schränke und Mobiliar (sofern nicht fest eingebaut)</li></ul>" +
                "Sollte der Anteil 15% des Gesamtkaufpreises übersteigen muss ein detaillierter Nachweis erfolgen. Ggf. kann sich ein zu hohes Ansetzen negativ auf eine Finanzierung auswirken, da ggf. eine bestimmte Beleihungsgrenze überschritten wird und somit die Finanzierung teuerer wird.</p>";
            }
        }

        /// <summary>
        /// Help for the yearly value change. The text links it to ObjektwertAmEndederLaufzeit,
        /// which this class stores but does not compute.
        /// </summary>
        public String HinweisWertsteigerung
        {
            get
            {
                return "<p>Tragen Sie hier die angenommene Wertsteigerung /-minderung p. a. ein. Der daraus resultierende Objektwert am Ende des Betrachtungszeitraums wird als fiktiver Verkaufspreis der Immobile unterstellt und für die Effektivzinsberechnung genutzt.</p>";
            }
        }

        /// <summary>
        /// Rebuilt on every read. dtVergleich is the first of January of the current year taken
        /// from DateTime.Today, so the heading date and the looked-up values move on at each turn
        /// of the year without any code change. Each of the 16 list items calls
        /// Rechengroessen.KirchensteuerSatz for one state with that date and formats the result
        /// with toProzentString1(eStringFormatZero.value). The single Berlin line uses
        /// eBundesland.BerlinWest for both parts of the city.
        /// </summary>
        public String HinweisGrunderwerbsteuer
        {
            get
            {
                DateTime dtVergleich = new DateTime(DateTime.Today.Year, 01, 01);
                return "<P>Die Grunderwerbsteuer ist abhängig vom Bundesland und beträgt " +
                       "ab " + dtVergleich.ToString("dd.MM.yyyy") + ":" +
                       "<ul>" +
                           "<li>Baden-Württemberg <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.BadenWuerttemberg, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Bayern <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Bayern, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Berlin (Ost/West) <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.BerlinWest, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Brandenburg <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Brandenburg, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Bremen <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Bremen, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Hamburg <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Hamburg, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Hessen <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Hessen, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Mecklenburg-Vorpommern <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.MecklenburgVorpommern, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Niedersachsen <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Niedersachsen, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Nordrhein-Westfalen <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.NordrheinWestfalen, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Rheinland-Pfalz <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.RheinlandPfalz, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Saarland <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Saarland, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Sachsen <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Sachsen, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Sachsen-Anhalt <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.SachsenAnhalt, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Schleswig-Holstein <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.SchleswigHolstein, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                           "<li>Thüringen <b>" + Rechengroessen.KirchensteuerSatz(eBundesland.Thueringen, dtVergleich).toProzentString1(eStringFormatZero.value) + "</b></li>" +
                       "</ul>" +
                       "</p>";
            }
        }

        /// <summary>
        /// Plain text, not HTML: the CRLF pairs create an empty line between the two paragraphs.
        /// </summary>
        public String HinweisGrundstueck
        {
            get
            {
                return "Für die Ermittlung der steuerlichen Bemessungsgrundlage der Abnutzung von Gebäuden (§7 Abs. 4 EStG) ist es wichtig eine Kaufpreisaufteilung " +
                       "vorzunehmen, da der Wert des Grundstücks nicht abschreibungsfähig ist.\r\n\r\n" +
                       "Die Aufteilung kann mittels einer Arbeitshilfe in Form einer Excel-Mappe, die durch die obersten Finanzbehörden von Bund und Ländern zur Verfügung gestellt wird, " +
                       "durchgeführt werden.";
            }
        }

        /// <summary>
        /// Plain-text help on the rent start date. The text describes two fallbacks, first the
        /// purchase date and then today, but the lookup itself happens elsewhere.
        /// </summary>
        public String HinweisMieteinnahmen
        {
            get
            {
                return "Erfassen Sie hier die erwarteten Netto-Mieteinnahmen. Sofern kein Beginn (von) angeben wurde, wird das Kauf-/Übernahmedatum als Beginn angenommen. Ist dieses ebenfalls undefiniert wird das aktuelle Datum verwendet. Miet-Nebenkosten, die vom Vermieter 1 zu 1 auf den Mieter umgelegt werden, werden nicht erfasst, da sie die Liquidität nicht belasten und sich als Ausgaben/Einnahmen in gleicher Höhe steuerlich neutralisieren.";
            }
        }

        /// <summary>
        /// Plain text with CRLF line breaks. The dash-prefixed lines form a simple text list
        /// instead of an HTML list.
        /// </summary>
        public String HinweisBewirtschaftungskosten
        {
            get
            {
                return "Erfassen Sie bei den Bewirtschaftungskosten alle steuerrelevanten Ausgaben, die nicht auf den Mieter umlegbar sind und somit ausschließlich den Vermieter belasten, z .B.:" +
                     "\r\n" +
                     "\r\n- Instandhaltungskosten" +
                     "\r\n- Verwaltungskosten" +
                     "\r\n" +
                     "\r\n" +
                     "Die Abschreibung wird bereits im Rahmen der Objekt-Vorgaben erfasst. Eine Überprüfung der Zulässigkeit findet hier nicht statt." +
                     "\r\n" +
                     "\r\n" +
                     "Instandhaltungskosten können nur geltend gemacht werden, wenn diese auch tatsächlich angefallen sind und die Arbeiten vollständig abgeschlossen worden sind. " +
                     "Dies bedeutet, dass bei Arbeiten die über den Jahreswechsel anfallen erst im Folgejahr geltend gemacht werden können.";
            }
        }

        /// <summary>
        /// Fixed disclaimer returned in one piece as plain text, with no line breaks.
        /// </summary>
        public String WichtigerHinweis
        {
            get
            {
                return
                   "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags- und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater.";
            }

        }

        /// <summary>
        /// Plain-text hint on modernisation costs. The 15 % limit and the three-year period are
        /// only stated here, not enforced.
        /// </summary>
        public String HinweisModernisierungskosten
        {
            get
            {
                return "Die Modernisierungskosten in den ersten drei Jahren (taggenau) nach Immobilienkauf dürfen 15% des Immobilienwertes (ohne Grundstückswert) nicht überschreiten, " +
                       "damit diesem im jeweiligen Jahr als Werbungskosten sofort in Abzug gebracht werden können. Wichtig hierbei ist ferner, dass die Modernisierung nicht " +
                       "zu einer „wesentlichen Verbessrung“ des Gebrauchswertes der Immobilie führt. In diesem Fall würde die Modernisierungskosten als „anschaffungsnaher Aufwand“ gelten " +
                       "und nur über die Nutzungsdauer abschreibungsfähig sein.\r\n" +
                       "\r\n" +
                       "Es empfiehlt sich deshalb Modernisierungen, sofern dies möglich ist, erst nach Ablauf der 3 Jahresfrist durchzuführen. Die Kosten lassen sich dann sofort von der Steuer absetzen.";
            }
        }

        /// <summary>
        /// Describes the calculation as text only. The two schemes use "./." as the minus sign and
        /// spaces for alignment, so they only line up in a display that keeps spaces and CRLF
        /// breaks. Nothing in this class carries out these formulas.
        /// </summary>
        public String HinweisBerechnung
        {
            get
            {
                return "Der Rechner simuliert den Kauf einer vermieteten Immobilie und errechnet den über den vorgegebenen Betrachtungszeitraum ermittelten Effektivzinssatz. Dabei werden sämtliche Kosten, " +
                       "die mit dem Immobilienerwerb verbunden sind berücksichtigt. Es lässt sich ebenso ein Neubauprojekt rechnen. In diesem Fall kann man die erwarten Mieteinnahmen zeitlich verzögert, " +
                       "nach dem Baubeginn, beginnen lassen. Es können verschiedenen Arten der Abschreibung berücksichtigt werden. Dies ist u. a. vom Baujahr der Immobile abhängig.\r\n" +
                       "\r\n" +
                       "Die steuerlichen Auswirkungen ergeben sich aus der Differenz des zu versteuernden Einkommens vor und nach der Berücksichtigung der vermieteten Immobilie. Das zu versteuernde Einkommen " +
                       "wird dabei ermittelt aus:\r\n" +
                       "\r\n" +
                       "   Zu versteuerndes Einkommen (vorher)\r\n" +
                       "+ Mieteinnahmen p. a. \r\n" +
                       "./. Bewirtschaftungskosten\r\n" +
                       "./. Abschreibung\r\n" +
                       "./. Schuldzinsen\r\n" +
                       "\r\n" +
                       "Der Gesamtüberschuss bzw. die Unterdeckung wird ermittelt aus:\r\n" +
                       "\r\n" +
                       "    Mieteinnahmen p. a.\r\n" +
                       "./. nicht umlegbare Kosten\r\n" +
                       "+ steuerliche Auswirkungen\r\n" +
                       "./. Annuität (aus Darlehen)\r\n" +
                       "\r\n" +
                       "Der über die Gesamtlaufzeit ermittelte Effektivzins unterstellt, dass am Ende des Betrachtungszeitraums die Immobile zum ermittelten Objektwert, ggf. nach Steigerung, veräußert wird.";
            }
        }

        #endregion
    }
}
