using Finanzplaner;

namespace A
{
    /// <summary>
    /// Pension from a capital (KapitalverzehrRenteEingaben), on the payout solver Kapitalberechnung.
    /// </summary>
    public static class KapitalverzehrRente
    {
        /// <summary>
        /// First monthly pension that, rising by Inflation every Intervall years and paid from the
        /// capital Kapital at the return Rendite, uses the capital up after Monate months. No months (or no
        /// capital) give no pension.
        /// </summary>
        public static double Monatsrente(KapitalverzehrRenteEingaben eingaben)
        {
            if (eingaben.Monate <= 0 || eingaben.Kapital <= 0.0)
            {
                return 0.0;
            }
            KapitalberechnungEingaben p = new KapitalberechnungEingaben { ahf = eingaben.Kapital, E = eingaben.Rendite, J = eingaben.Inflation, K = eingaben.Intervall, ahm = eingaben.Monate, ahj = eingaben.Monate, D = 0.0, ahn = eZahlungsweise.Monat };
            return Kapitalberechnung.MoeglicheEntnahme(p, false);
        }
    }
}
