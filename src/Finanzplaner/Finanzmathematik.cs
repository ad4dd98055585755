namespace Finanzplaner
{
    /// <summary>
    /// Named entry points of the financial mathematics in A.Kapitalberechnung.
    /// </summary>
    public static class Finanzmathematik
    {
        /// <summary>
        /// Average yearly growth in percent from the value anfang to the value ende over the given
        /// years (geometric mean); 0 when a value is not positive or no years are given.
        /// </summary>
        public static double DurchschnittlicheJahresrendite(double anfang, double ende, int jahre)
        {
            return global::A.Kapitalberechnung.DurchschnittlicheJahresrendite(anfang, ende, jahre);
        }
    }
}
