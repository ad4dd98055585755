/*
 * Builds the German labels and HTML tooltip texts shown next to the calculation options for the
 * yearly growth rates of social-insurance figures. The constructor does all the work. It reads
 * historical average growth rates from SVRechengroessen, Rentenwerte and Rechengroessen, formats
 * them, and stores the results through the properties, which then hand back the stored strings.
 * Everything is computed once at construction, so any figure that depends on today's year stays
 * fixed for the lifetime of the instance; a new instance is needed to refresh it.
 */
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The tooltip texts (the _TTT members and GRSGTTT) contain paragraph and bullet-list markup,
    /// so they only display correctly where they are rendered as HTML.
    /// </summary>
    public sealed class BerechnungsoptionenTexte
    {
        #region Fields (12)

        /// <summary>
        /// The constructor assigns all twelve backing fields through their properties, so none is
        /// null after construction unless a caller later sets one to null through a public setter.
        /// </summary>
        string _beschriftungBBGSteigerung; string _beschriftungKnappschaftBBGSteigerung; string _beschriftungBBGKVSteigerung; string _beschriftungSteigerungGrundfreibetrag;
        string _beschriftungSteigerungDurchschnittseinkommen; string _beschriftungSteigerungBezugsgroesse; string _beschriftungSteigerungGKVZusatzbeitrag; string _beschriftungSteigerungRentenwert;
        string _BBG_RV_TTT; string _BBG_RV_Knappschaft_TTT; string _BBG_KV_TTT; string _Bezugsgroesse_TTT;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// All blocks reuse the single local wert, so each label and tooltip has to be built
        /// straight after its own value is read; otherwise it would show the previous series' rate.
        /// </summary>
        public BerechnungsoptionenTexte()
        {
            // This one SVRechengroessen instance supplies, through its Ergebnisse, the series for
            // the general BBG, the Knappschaft BBG, the KV BBG, the Bezugsgroesse, the
            // Grundfreibetrag and the Durchschnittseinkommen.
            SVRechengroessen x = new SVRechengroessen();
            double wert=x.Ergebnisse.BBG_SV.WertSteigerung20;
            // ToString("0.00") rounds to two decimals in the current culture, so a rate of 2.456
            // becomes 2.46 (2,46 under a German culture) before the fixed text is appended. The
            // labels use this format, while some tooltips use toProzentString, so the same rate
            // can look different in the two places.
            this.BeschriftungBBGSteigerung = wert.ToString("0.00") + " % p. a. in den letzten 20 Jahren";
            this.BBG_RV_TTT= "<p>Erfassen Sie hier die Steigerung der Beitragsbemessungsgrenze (BBG) zur Rentenversicherung. Die Rundung wird gem. § 159 SGB 6 durchgeführt. Die Beitragsbemessungsgrenze wird u.a. für die Berechnung der folgenden Faktoren benötigt: <ul><li>Höhe der Rentenversicherungsbeiträge</li><li>Höhe der Arbeitslosenversicherungsbeiträge</li><li>Maximaler Beitrag zu einer betrieblichen Altersversorgung (4 % der BBG-West + 1.800€, 8 % der BBG-West ab 2018)</li><li>Maximaler SV-abzugsfähiger Beitrag bei einer betrieblichen Altersversorgung</li></ul>Die durchschnittliche Steigerung in den letzten 20 Jahren betrug " + wert.ToString("0.00") + " % pro Jahr.</p>";

            wert = x.Ergebnisse.BBG_Knappschaft.WertSteigerung20;
            this.BeschriftungKnappschaftBBGSteigerung = wert.ToString("0.00") + "% p. a. in den letzten 20 Jahren";
            // The current year and the maximum basis-pension amount for that year are computed
            // here only once, so the tooltip keeps the year in which the object was created even
            // if the object outlives a change of year.
            this.BBG_RV_Knappschaft_TTT="<p>Erfassen Sie hier die Steigerung der Beitragsbemessungsgrenze (BBG) zur knappschaftlichen Rentenversicherung.</p><p>Ab dem Jahr 2015 wird aus der Höhe der BBG und deren Beitragssatz der maximal steuerlich ansetzbare Betrag an Vorsorgeaufwendungen bestimmt. Dies sind im Jahr " + DateTime.Today.Year.ToString() + " " + Rechengroessen.MaximalBeitragBasisRente(DateTime.Today.Year, 0.0).toEuroString(eStringFormatZero.value, false) + ". Die durchschnittliche Steigerung der BBG in den letzten 20 Jahren betrug " + wert.toProzentString(true) + " pro Jahr.</p>";


            wert = x.Ergebnisse.BBG_KV.WertSteigerung20;
            this.BeschriftungBBGKVSteigerung = wert.ToString("0.00") + " % p. a. in den letzten 20 Jahren";
            wert = x.Ergebnisse.BBG_KV.WertSteigerung20;
            this.BBG_KV_TTT = "<p>Erfassen Sie hier die Steigerung der Beitragsbemessungsgrenze (BBG) zur Krankenversicherung.</p><p>Die durchschnittliche Steigerung der BBG in den letzten 20 Jahren betrug " + wert.toProzentString(true) + " pro Jahr.</p>";

            wert = x.Ergebnisse.Bezugsgroesse.WertSteigerung20;
            this.BeschriftungSteigerungBezugsgroesse = wert.ToString("0.00") + " % p. a. in den letzten 20 Jahren";
            this.Bezugsgroesse_TTT = "<p>Erfassen Sie hier die Steigerung der Bezugsgröße zur Krankenversicherung.</p><p>Die durchschnittliche Steigerung der BBG in den letzten 20 Jahren betrug " + wert.toProzentString(true) + " pro Jahr.</p><p>Die Bezugsgröße wird unter anderem für folgende Faktoren herangezogen<ul><li>1/7 der Bezugsgröße entspricht der Einkommensgrenze für die Berechtigung zur beitragsfreien Familienversicherung in der gesetzlichen Krankenversicherung</li><li>Freiwillige Versicherung, § 9 SGB V: Verschiedene Mindestbemessungsgrundlagen zur Beitragseinstufung</li><li>1/160 der Bezugsgröße ist der Mindestbetrag bei der Entgeltumwandlung gemäß § 1a BetrAVG</li></ul></p>";

            // Unlike the other series, the Grundfreibetrag uses the ten-year rate
            // WertSteigerung10, and its label says 10 years to match.
            wert = x.Ergebnisse.Grundfreibetrag.WertSteigerung10;
            this.BeschriftungSteigerungGrundfreibetrag = wert.ToString("0.00") + " % p. a. in  den letzten 10 Jahren";
            wert = x.Ergebnisse.Durchschnittseinkommen.WertSteigerung20;
            this.BeschriftungSteigerungDurchschnittseinkommen = wert.ToString("0.00") + " % p. a. in den letzten 20 Jahren";
            // The pension-value rate comes from a separate Rentenwerte instance rather than from
            // SVRechengroessen.
            Rentenwerte renten = new Rentenwerte();
            wert = renten.DurchschnittlicheSteigerung20;
            this.BeschriftungSteigerungRentenwert = wert.ToString("0.00") + " % p. a. in den letzten 20 Jahren";

            // No stored growth series is read for the GKV additional contribution. Its rate is
            // derived from the 2015 and 2023 values, each looked up with a second argument of 0.0,
            // which are passed to DurchschnittlicheJahresrendite as start value, end value and
            // number of years.
            double a2015 = Rechengroessen.KV_Zusatzbeitrag(2015, 0.0);
            double a2023 = Rechengroessen.KV_Zusatzbeitrag(2023, 0.0);
            double durchschnitt = global::A.Kapitalberechnung.DurchschnittlicheJahresrendite(a2015, a2023, 8);
            // The 8 passed to DurchschnittlicheJahresrendite equals 2023 − 2015, and the label prints the same 8. If either
            // year changes, update the span and the label text with it.
            this.BeschriftungSteigerungGKVZusatzbeitrag = durchschnitt.ToString("0.00") + " % p. a. in den letzten " + 8.ToString("0") + " Jahren";
        }

        #endregion Constructors

        #region Properties (13)

        /// <summary>
        /// Every property here has a public setter, so a caller can replace any text the
        /// constructor built, and nothing in this class rebuilds it afterwards.
        /// </summary>
        public string BeschriftungBBGSteigerung
        {
            get { return _beschriftungBBGSteigerung; }
            set { _beschriftungBBGSteigerung = value; }
        }

        public string BeschriftungKnappschaftBBGSteigerung
        {
            get { return _beschriftungKnappschaftBBGSteigerung; }
            set { _beschriftungKnappschaftBBGSteigerung = value; }
        }

        public string BeschriftungBBGKVSteigerung
        {
            get { return _beschriftungBBGKVSteigerung; }
            set { _beschriftungBBGKVSteigerung = value; }
        }
        
        public string BeschriftungSteigerungGrundfreibetrag
        {
            get { return _beschriftungSteigerungGrundfreibetrag; }
            set { _beschriftungSteigerungGrundfreibetrag = value; }
        }

        public string BeschriftungSteigerungDurchschnittseinkommen
        {
            get { return _beschriftungSteigerungDurchschnittseinkommen; }
            set { _beschriftungSteigerungDurchschnittseinkommen = value; }
        }

        public string BeschriftungSteigerungBezugsgroesse
        {
            get { return _beschriftungSteigerungBezugsgroesse; }
            set { _beschriftungSteigerungBezugsgroesse = value; }
        }

        public string BeschriftungSteigerungGKVZusatzbeitrag
        {
            get { return _beschriftungSteigerungGKVZusatzbeitrag; }
            set { _beschriftungSteigerungGKVZusatzbeitrag = value; }
        }
       
        public string BeschriftungSteigerungRentenwert
        {
            get { return _beschriftungSteigerungRentenwert; }
            set { _beschriftungSteigerungRentenwert = value; }
        }

        public string BBG_RV_TTT
        {
            get { return _BBG_RV_TTT; }
            set { _BBG_RV_TTT = value; }
        }

        public string BBG_RV_Knappschaft_TTT
        {
            get { return _BBG_RV_Knappschaft_TTT; }
            set { _BBG_RV_Knappschaft_TTT = value; }
        }

        public string BBG_KV_TTT
        {
            get { return _BBG_KV_TTT; }
            set { _BBG_KV_TTT = value; }
        }

        public string Bezugsgroesse_TTT
        {
            get { return _Bezugsgroesse_TTT; }
            set { _Bezugsgroesse_TTT = value; }
        }


        /// <summary>
        /// Unlike the other tooltips, this one has no backing field and no setter; it returns the
        /// same literal on every read and contains no computed figures.
        /// </summary>
        public string GRSGTTT { get { return "<p>Hier können Sie angeben, ob ab dem Jahr 2018 die Auswirkungen aus dem Betriebsrentenstärkungsgesetz berücksichtigt werden sollen. Folge ist:<ul><li>Die Riestergrundzulage steigt von 154 € auf 175 €</li><li>Anpassung des Höchstbetrags zu einer betrieblichen Altersvorsorge auf maximal 8 % der BBG statt 4 % der BBG + 1.800 €</li><li>Eine Direktversicherung nach §40b direkt auf den maximalen Beitrag angerechnet und führt nicht mehr zum Wegfall des Zusatzbeitrages von 1.800 €.</li></ul></p>"; } }
        #endregion Properties
    }
}
