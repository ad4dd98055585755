using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Bildet aus den erfassten Nettoeinnahmen eines Falls die Einnahmen der Ergebnisse der
    /// Finanzanalyse (Norm), so wie die Finanzanalyse selbst sie übernimmt.
    /// </summary>
    public static class EinnahmenHelper
    {
        /// <summary>
        /// Übernimmt die Nettoeinnahmen von Kunde und Partner aus den Eingaben der Finanzanalyse
        /// des Falls in die Ergebnisse und bildet je Person die Summe und den freien
        /// Dispositionsrahmen.
        /// </summary>
        public static void SetzeEinnahmen(Fall fall, FinanzAnalyseNorm_Ergebnisse ergebnisse)
        {
            FinanzAnalyseNorm_Eingaben eingaben = fall.FinanzanalyseNormEingaben;
            FinanzAnalyseNorm.UebernehmeEinnahmen(eingaben.Kunde, ergebnisse.Kunde);
            FinanzAnalyseNorm.UebernehmeEinnahmen(eingaben.Partner, ergebnisse.Partner);
        }
    }
}
