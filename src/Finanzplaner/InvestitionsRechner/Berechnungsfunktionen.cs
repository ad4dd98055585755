using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Recalculations of a case after its contracts were changed outside the calculators, for
    /// example from the contract view of the retirement display.
    /// </summary>
    public static class Berechnungsfunktionen
    {
        /// <summary>
        /// Brings what the case derives from its contracts in line with them: the insured persons
        /// of the contracts, the loans listed with each property and the item texts; with
        /// zuVersteuerndesEinkommen the deviation of the entered taxable income; with vorschlaege
        /// the retirement planning is recalculated and, on it, the results of the case's
        /// optimisation proposals (Vorschlag.Ergebnisse).
        /// </summary>
        public static void Nachberechnen(Fall fall, bool zuVersteuerndesEinkommen, bool vorschlaege)
        {
            fall.UpdateVersichertePersonen();
            fall.DarlehenImmobilienZuordnung();
            fall.UpdateItemTexte();
            if (zuVersteuerndesEinkommen)
            {
                fall.BerechnenZuVersteuerndesJahresEinkommen("Nachberechnen");
            }
            if (vorschlaege)
            {
                InvestitionsRechner rechner = new InvestitionsRechner(fall);
                rechner.Berechnen();
                rechner.BerechneVorschleage();
            }
        }
    }
}
