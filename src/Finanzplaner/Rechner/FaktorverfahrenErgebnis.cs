
/*
 * Holds everything Faktorverfahren.Berechnen produces for display: per-person, summed and
 * difference figures in four detail blocks, the estimated income tax under splitting, the factor,
 * the monthly net difference, and German conclusion and label texts. Berechnen sets all settable
 * members. The explanation, advantage and headline texts are fixed strings returned by getter-only
 * properties. ZeigeErgebnis and FehlerText let a view choose between showing the result and
 * showing an error.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis des Faktorverfahrens.
    /// </summary>
    public sealed class FaktorverfahrenErgebnis
    {
        #region private Membervariablen

        /// <summary>
        /// Kunde and Partner hold per-person values. In Summe, Steuern_Stkl3 and Steuern_Stkl5 mix
        /// both classes of a pairing (III with V). Differenz holds Summe minus the estimated income
        /// tax.
        /// </summary>
        private FaktorverfahrenErgebnisDetail kunde;
        private FaktorverfahrenErgebnisDetail partner;
        private FaktorverfahrenErgebnisDetail summe;
        private FaktorverfahrenErgebnisDetail differenz;
        private double ekstNachSplittingtabelle;
        /// <summary>
        /// A public field rather than a property; Berechnen sets it during the eligibility check
        /// and reads it again to decide whether FazitNetto is filled.
        /// </summary>
        public bool FaktorverfahrenMoeglich;
        private double differenzNetto;
        /// <summary>
        /// Ratio of the estimated ESt to the IV/IV wage-tax sum, rounded to three decimals; it is 0
        /// when that sum is 0.
        /// </summary>
        private double faktor;
        private string fazitFaktor;
        private string fazitNetto;
        private string fazitLohnsteuervergleich;
        private string beschriftungStklOhneFaktor;
        private string beschriftungStklMitFaktor;
        /// <summary>
        /// Visible only when both partners qualify and the couple is assessed jointly; Collapsed
        /// otherwise.
        /// </summary>
        private eVisibility zeigeErgebnis;
        private string hinweis2;
        private string beschriftungEKSt;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public FaktorverfahrenErgebnis()
        {
            // All four detail blocks exist from construction, and Berechnen writes their members
            // directly, relying on these objects being present.
            Kunde = new FaktorverfahrenErgebnisDetail();
            Partner = new FaktorverfahrenErgebnisDetail();
            Summe = new FaktorverfahrenErgebnisDetail();
            Differenz = new FaktorverfahrenErgebnisDetail();
        }

        #endregion

        #region public Properties

        /// <summary>
        /// Detailergebnis des Kunden
        /// </summary>
        public FaktorverfahrenErgebnisDetail Kunde
        {
            get { return kunde; }
            set { kunde = value; }
        }

        /// <summary>
        /// Detailergebnis des Partners
        /// </summary>
        public FaktorverfahrenErgebnisDetail Partner
        {
            get { return partner; }
            set { partner = value; }
        }

        /// <summary>
        /// Summenergebnis Kunde und Partner
        /// </summary>
        public FaktorverfahrenErgebnisDetail Summe
        {
            get { return summe; }
            set { summe = value; }
        }

        /// <summary>
        /// Differenzen
        /// </summary>
        public FaktorverfahrenErgebnisDetail Differenz
        {
            get { return differenz; }
            set { differenz = value; }
        }

        /// <summary>
        /// EkSt nach Splittingtabelle.
        /// </summary>
        public double EKsT_nach_Splittingtabelle
        {
            // Annual ESt from the Guenstigerpruefung run; the reference value for every Differenz
            // entry and for Faktor.
            get { return ekstNachSplittingtabelle; }
            set { ekstNachSplittingtabelle = value; }
        }

        /// <summary>
        /// Monatliche Netto-Differenz nach Einführung des Faktors.
        /// </summary>
        public double Differenz_Netto
        {
            // Summed net pay with factor minus summed current net pay; its sign selects which
            // FazitNetto wording is used.
            get { return differenzNetto; }
            set { differenzNetto = value; }
        }

        /// <summary>
        /// Neuer Faktor.
        /// </summary>
        public double Faktor
        {
            get { return faktor; }
            set { faktor = value; }
        }

        /// <summary>
        /// Fazit Faktor
        /// </summary>
        public string FazitFaktor
        {
            // Either a sentence quoting the IV/IV wage-tax sum, the ESt and the factor (when the
            // factor is below 1) or a fixed text saying there is no advantage.
            get { return fazitFaktor; }
            set { fazitFaktor = value; }
        }

        /// <summary>
        /// Fazit Nettobetrag
        /// </summary>
        public string FazitNetto
        {
            // Empty when the factor method is not possible; otherwise it describes the monthly and
            // annual net effect.
            get { return fazitNetto; }
            set { fazitNetto = value; }
        }

        /// <summary>
        /// Fazit Lohnsteuervergleich
        /// </summary>
        public string FazitLohnsteuervergleich
        {
            get { return fazitLohnsteuervergleich; }
            set { fazitLohnsteuervergleich = value; }
        }

        /// <summary>
        /// Beschriftung Stkl ohne Faktor
        /// </summary>
        public string Beschriftung_Stkl_ohne_Faktor
        {
            // Chosen from the customer's stored tax class as III/V, IV/IV or V/III.
            get { return beschriftungStklOhneFaktor; }
            set { beschriftungStklOhneFaktor = value; }
        }

        /// <summary>
        /// Beschriftung Stkl. mit Faktor
        /// </summary>
        public string Beschriftung_Stkl_mit_Faktor
        {
            get { return beschriftungStklMitFaktor; }
            set { beschriftungStklMitFaktor = value; }
        }

        /// <summary>
        /// Zeigeobjekte (TextBlock): zeige Gesamtergebnis (nur, wenn Faktorverfahren möglich ist)
        /// </summary>
        public eVisibility ZeigeErgebnis
        {
            get { return zeigeErgebnis; }
            set { zeigeErgebnis = value; }
        }

        /// <summary>
        /// Erläuterung Faktorverfahren
        /// </summary>
        public string ErläutertungFaktorverfahren
        {
            // Fixed explanation text that does not depend on the case.
            get { return "Anstelle der Steuerklassenkombination III/V können Arbeitnehmer-Ehegatten ab dem Kalenderjahr 2010 auch die Steuerklassenkombination IV/IV mit Faktor wählen. Durch das Faktorverfahren wird erreicht, dass bei jedem Ehegatten die steuerentlastenden Vorschriften (insbesondere der Grundfreibetrag) beim eigenen Lohnsteuerabzug berücksichtigt werden (Anwendung der Steuerklasse IV). Mit dem Faktor (0,…) wird außerdem die steuermindernde Wirkung des Splittingverfahrens beim Lohnsteuerabzug berücksichtigt."; }
        }

        /// <summary>
        /// Empty when the factor method applies; otherwise it holds one of the two error messages
        /// set by Berechnen.
        /// </summary>
        public string FehlerText { get; set; }

        /// <summary>
        /// Headline Vorteil Faktorverfahren.
        /// </summary>
        public string Vorteil1
        {
            get
            {
                // This headline and the following Vorteil and Hinweis1 texts are constants for the
                // view.
                return "Vorteile des Faktorverfahrens";
            }
        }

        /// <summary>
        /// 1. Vorteil.
        /// </summary>
        public string Vorteil2
        {
            get
            {
                return "Die jedem Ehegatten zustehenden steuerentlastenden Abzüge (insbesondere der Grundfreibetrag) werden bereits beim Lohnsteuerabzug berücksichtigt.";
            }
        }

        /// <summary>
        /// 2. Vorteil.
        /// </summary>
        public string Vorteil3
        {
            get
            {
                return "Die Lohnsteuerverteilung entspricht der familienrechtlichen Verteilung der Steuerlast im Innenverhältnis der Ehegatten.";
            }
        }

        /// <summary>
        /// 3. Vorteil.
        /// </summary>
        public string Vorteil4
        {
            get
            {
                return "Mit der Wahl des Faktorverfahrens können hohe Nachzahlungen (und ggf. auch Einkommensteuer-Vorauszahlungen) vermieden werden, die bei der Steuerklassenkombination III/V auftreten können.";
            }
        }

        /// <summary>
        /// 4. Vorteil.
        /// </summary>
        public string Vorteil5
        {
            get
            {
                return "Der Antrag kann beim Finanzamt formlos (Vorlage der jeweils ersten Lohnsteuerkarte der Arbeitnehmer-Ehegatten) oder in Verbindung mit dem förmlichen Antrag auf Eintragung eines Freibetrags gestellt werden.";
            }
        }

        /// <summary>
        /// Überschrift Wichtiger Hinweis
        /// </summary>
        public string Hinweis1
        {
            get
            {
                return "Wichtiger Hinweis";
            }
        }

        /// <summary>
        /// Disclaimer naming the forecast year's income-tax tariff; it is set by Berechnen on every
        /// run.
        /// </summary>
        public string Hinweis2
        {
            get { return hinweis2; }
            set { hinweis2 = value; }
        }

        /// <summary>
        /// Heading for the ESt line; like Hinweis2, it carries the forecast year.
        /// </summary>
        public string BeschriftungEKSt
        {
            get { return beschriftungEKSt; }
            set { beschriftungEKSt = value; }
        }

        #endregion
    }
}
