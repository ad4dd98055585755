using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs and result of one savings-plan calculation of Sparrechner: amounts, term, return,
    /// the taxes set by TabellenRechnerHilfe.SteuernUebernehmen and the costs set by
    /// KostenEingaben.Anwenden. The year rows of the last detailed run are kept in Jahre.
    /// </summary>
    public sealed class Berechnungsdaten
    {
        public Berechnungsdaten()
        {
            DynamikIntervall = 1;
            Zahlungsweise = eZahlungsweise.Monat;
            Jahre = new List<KapitalberechnungJahr>();
        }

        /// <summary>
        /// Target capital.
        /// </summary>
        public double Sparziel { get; set; }

        /// <summary>
        /// Start capital.
        /// </summary>
        public double Anfangskapital { get; set; }

        /// <summary>
        /// Rate per payment.
        /// </summary>
        public double Sparrate { get; set; }

        /// <summary>
        /// Increase of the rate in percent.
        /// </summary>
        public double Dynamik { get; set; }

        /// <summary>
        /// Years between two increases.
        /// </summary>
        public int DynamikIntervall { get; set; }

        /// <summary>
        /// Payment mode of the rate.
        /// </summary>
        public eZahlungsweise Zahlungsweise { get; set; }

        /// <summary>
        /// Return p. a. in percent.
        /// </summary>
        public double Rendite { get; set; }

        /// <summary>
        /// Term in months.
        /// </summary>
        public int LaufzeitMonate { get; set; }

        /// <summary>
        /// Months in which the rates are paid; 0 means over the whole term.
        /// </summary>
        public int SparLaufzeitMonate { get; set; }

        /// <summary>
        /// Kind of taxation.
        /// </summary>
        public eSteuerart Steuerart { get; set; }

        /// <summary>
        /// Tax rate in percent.
        /// </summary>
        public double Steuersatz { get; set; }

        /// <summary>
        /// Taxable share of the return in percent.
        /// </summary>
        public double SteuerpflichtigerAnteil { get; set; }

        /// <summary>
        /// Yearly tax allowance in euro.
        /// </summary>
        public double Freibetrag { get; set; }

        /// <summary>
        /// Basiszins in percent for the Vorabpauschale.
        /// </summary>
        public double Basiszins { get; set; }

        /// <summary>
        /// Teilfreistellung of investment funds in percent.
        /// </summary>
        public double Teilfreistellung { get; set; }

        /// <summary>
        /// Closing costs in percent of the premium sum.
        /// </summary>
        public double AbschlussKosten { get; set; }

        /// <summary>
        /// Months over which the closing costs are charged.
        /// </summary>
        public int AbschlussKostenMonate { get; set; }

        /// <summary>
        /// Closing costs in euro.
        /// </summary>
        public double EinmalKosten { get; set; }

        /// <summary>
        /// Years over which the euro closing costs are spread.
        /// </summary>
        public double EinmalKostenBasis { get; set; }

        /// <summary>
        /// Costs on the capital, percent p. a.
        /// </summary>
        public double LaufendeKostenProzent { get; set; }

        /// <summary>
        /// Fixed costs, euro p. a.
        /// </summary>
        public double LaufendeKostenFix { get; set; }

        /// <summary>
        /// Front-end load on each rate in percent.
        /// </summary>
        public double RatenKostenProzent { get; set; }

        /// <summary>
        /// Fixed costs in euro on each rate.
        /// </summary>
        public double RatenKostenFix { get; set; }

        /// <summary>
        /// Administration costs on each rate in percent.
        /// </summary>
        public double VerwaltungsKosten { get; set; }

        /// <summary>
        /// Custody costs, percent p. a. of the capital.
        /// </summary>
        public double DepotKosten { get; set; }

        /// <summary>
        /// Total expense ratio, percent p. a.
        /// </summary>
        public double FondsKosten { get; set; }

        /// <summary>
        /// Other costs, percent p. a.
        /// </summary>
        public double SonstigeKosten { get; set; }

        /// <summary>
        /// Front-end load and administration costs on the start capital in percent.
        /// </summary>
        public double KostenAnfangskapital { get; set; }

        /// <summary>
        /// Final value found by the last Sparrechner.Berechnen.
        /// </summary>
        public double Endkapital { get; set; }

        public List<KapitalberechnungJahr> Jahre { get; set; }
    }
}
