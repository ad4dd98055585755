namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Settings of the simulated payroll run with which the pension estimate (Rentenschaetzer)
    /// finds the gross salary of a net income.
    /// </summary>
    internal static class PrognosezeitpunktAuswahl
    {
        /// <summary>
        /// Tax class of the simulated payroll run: I, the tax class the simulated case keeps
        /// (Gehaltsangaben starts with tax class 1 and FalleinstellungenAnpassen does not change
        /// it), so the gross salary found fits the case it is used in.
        /// </summary>
        internal const int SrSechsSechs = 1;
    }
}
