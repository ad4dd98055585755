using A;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of the required-savings-rate table (Berechnungen.DoRechnung and ergebnis_discount).
    /// The named values are kept in the solver parameters Berechnung, into which the cost and tax
    /// inputs of the chosen variant are written as well (KostenEingaben.KostenUebernehmen,
    /// TabellenRechnerHilfe.SteuernBerechnen).
    /// </summary>
    public sealed class Eingabeparameter
    {
        /// <summary>
        /// Solver parameters that hold every input.
        /// </summary>
        internal readonly KapitalberechnungEingaben Berechnung = new KapitalberechnungEingaben();

        /// <summary>
        /// Current capital (start capital).
        /// </summary>
        public double aktKapital
        {
            get { return Berechnung.Anfangskapital; }
            set { Berechnung.Anfangskapital = value; }
        }

        /// <summary>
        /// Savings goal.
        /// </summary>
        public double proZiel
        {
            get { return Berechnung.Zielkapital; }
            set { Berechnung.Zielkapital = value; }
        }

        /// <summary>
        /// Increase of the rate in percent.
        /// </summary>
        public double prodynBetrag
        {
            get { return Berechnung.Dynamik; }
            set { Berechnung.Dynamik = value; }
        }

        /// <summary>
        /// Years between two increases.
        /// </summary>
        public int prodynIntervall
        {
            get { return (int)Berechnung.DynamikIntervall; }
            set { Berechnung.DynamikIntervall = value; }
        }

        public eZahlungsweise Zahlungsweise
        {
            get { return Berechnung.Zahlungsweise; }
            set { Berechnung.Zahlungsweise = value; }
        }

        /// <summary>
        /// Return p. a. in percent.
        /// </summary>
        public double AktuelleRendite
        {
            get { return Berechnung.Rendite; }
            set { Berechnung.Rendite = value; }
        }

        /// <summary>
        /// Term in months.
        /// </summary>
        public int prolaufzeit
        {
            get { return Berechnung.Laufzeit; }
            set { Berechnung.Laufzeit = value; }
        }

        /// <summary>
        /// Month in which the payments end, counted from the start; the table sets it to the term.
        /// </summary>
        public int endkapital
        {
            get { return Berechnung.Zahlmonate; }
            set { Berechnung.Zahlmonate = value; }
        }

        /// <summary>
        /// Rate found by the last DoRechnung.
        /// </summary>
        public double Sparrate { get; set; }
    }
}
