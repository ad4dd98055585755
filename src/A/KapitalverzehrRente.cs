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
            KapitalberechnungEingaben p = new KapitalberechnungEingaben { Anfangskapital = eingaben.Kapital, Rendite = eingaben.Rendite, Dynamik = eingaben.Inflation, DynamikIntervall = eingaben.Intervall, Zahlmonate = eingaben.Monate, Laufzeit = eingaben.Monate, Restkapital = 0.0, Zahlungsweise = eZahlungsweise.Monat };
            return Kapitalberechnung.MoeglicheEntnahme(p, false);
        }
    }
}
