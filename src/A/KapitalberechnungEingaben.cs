using System.Collections.Generic;
using Finanzplaner;

namespace A
{
    /// <summary>
    /// Parameter set of the capital solver Kapitalberechnung. Callers fill the public fields and pass the object
    /// to one of the Kapitalberechnung methods; the year rows of the last detailed run are left in Jahre.
    /// Percent values are given as percent (6.0 means 6 %), durations in months unless noted.
    /// </summary>
    public sealed class KapitalberechnungEingaben
    {
        /// <summary>Start capital (one-off payment at month 0).</summary>
        public double Anfangskapital;
        /// <summary>Rate per payment period: a deposit for the saving methods, a withdrawal for the payout methods.</summary>
        public double Beitrag;
        /// <summary>Dynamics of the rate in percent.</summary>
        public double Dynamik;
        /// <summary>Interval of the dynamics in years (the rate rises every DynamikIntervall years).</summary>
        public double DynamikIntervall;
        /// <summary>Duration of the dynamics in years; 0 means over the whole payment period.</summary>
        public int DynamikDauer;
        /// <summary>Number of months in which rates are paid (or withdrawn).</summary>
        public int Zahlmonate;
        /// <summary>Term in months.</summary>
        public int Laufzeit;
        /// <summary>Payment mode of the rate.</summary>
        public eZahlungsweise Zahlungsweise = eZahlungsweise.Monat;
        /// <summary>Return p. a. in percent.</summary>
        public double Rendite;
        /// <summary>Residual capital that remains at the end of a payout.</summary>
        public double Restkapital;
        /// <summary>Target capital for the solving methods (return, rate, start capital, saving period).</summary>
        public double Zielkapital;
        /// <summary>Inflation p. a. in percent; payments are deflated to today's value when set.</summary>
        public double Inflation;
        /// <summary>Tax rate in percent.</summary>
        public double Steuersatz;
        /// <summary>Taxable share of the return in percent (or the Ertragsanteil of a pension).</summary>
        public double Steueranteil;
        /// <summary>Sparer-Pauschbetrag per year in euro.</summary>
        public double Sparerpauschbetrag;
        /// <summary>Kind of taxation.</summary>
        public eSteuerart Steuerart;
        /// <summary>Basiszins in percent, for the Vorabpauschale of accumulating funds.</summary>
        public double Basiszins;
        /// <summary>Teilfreistellung of investment funds in percent.</summary>
        public double Teilfreistellung;
        /// <summary>Whether taxed Vorabpauschalen are set off against the gain at the end.</summary>
        public bool VorabpauschaleVerrechnen;
        /// <summary>Closing costs in percent of the premium sum.</summary>
        public double AbschlusskostenProzent;
        /// <summary>Years over which AbschlusskostenProzent is spread.</summary>
        public int AbschlusskostenJahre;
        /// <summary>Closing costs in euro.</summary>
        public double AbschlusskostenEuro;
        /// <summary>Years over which AbschlusskostenEuro is spread.</summary>
        public double AbschlusskostenEuroJahre;
        /// <summary>Administration costs on the start capital in percent.</summary>
        public double VerwaltungskostenAnfangskapital;
        /// <summary>Administration costs on each rate in percent.</summary>
        public double VerwaltungskostenBeitrag;
        /// <summary>Costs on the capital built up, percent p. a.</summary>
        public double Kapitalkosten;
        /// <summary>Fixed costs in euro p. a.</summary>
        public double Fixkosten;
        /// <summary>Front-end load on the start capital in percent.</summary>
        public double AgioAnfangskapital;
        /// <summary>Front-end load on each rate in percent.</summary>
        public double AgioBeitrag;
        /// <summary>Total expense ratio, percent p. a.</summary>
        public double Gesamtkostenquote;
        /// <summary>Other costs, percent p. a.</summary>
        public double SonstigeKosten;
        /// <summary>Capital at the end of each month of the last detailed run.</summary>
        public List<double> KapitalMonatsende = new List<double>();
        /// <summary>Year rows of the last detailed run.</summary>
        public List<KapitalberechnungJahr> Jahre = new List<KapitalberechnungJahr>();

        public KapitalberechnungEingaben()
        {
            DynamikIntervall = 1.0;
        }

        /// <summary>
        /// Start capital and rate; everything else keeps its default.
        /// </summary>
        public KapitalberechnungEingaben(double anfangskapital, double beitrag) : this()
        {
            Anfangskapital = anfangskapital;
            Beitrag = beitrag;
        }

        /// <summary>
        /// Sets term and payment months to the same number of months.
        /// </summary>
        public void SetzeMonate(int monate)
        {
            Laufzeit = monate;
            Zahlmonate = monate;
        }

        /// <summary>
        /// Sets the rate, its dynamics in percent and the interval of the dynamics in years.
        /// </summary>
        public void SetzeBeitrag(double beitrag, double dynamik, double intervall)
        {
            Beitrag = beitrag;
            Dynamik = dynamik;
            DynamikIntervall = intervall;
        }

        /// <summary>
        /// Resets every input to the state of a new object and empties the rows, so that the same
        /// object can be used for the next phase (e.g. the payout after the saving phase).
        /// </summary>
        public void Zuruecksetzen()
        {
            Anfangskapital = Beitrag = Dynamik = Rendite = Restkapital = Zielkapital = Inflation = Steuersatz = Steueranteil = Sparerpauschbetrag = Basiszins = Teilfreistellung = AbschlusskostenProzent = AbschlusskostenEuro = AbschlusskostenEuroJahre = VerwaltungskostenAnfangskapital = VerwaltungskostenBeitrag = Kapitalkosten = Fixkosten = AgioAnfangskapital = AgioBeitrag = Gesamtkostenquote = SonstigeKosten = 0.0;
            DynamikIntervall = 1.0;
            DynamikDauer = Zahlmonate = Laufzeit = AbschlusskostenJahre = 0;
            Zahlungsweise = eZahlungsweise.Monat;
            Steuerart = eSteuerart.Keine;
            VorabpauschaleVerrechnen = false;
            KapitalMonatsende.Clear();
            Jahre.Clear();
        }
    }
}
