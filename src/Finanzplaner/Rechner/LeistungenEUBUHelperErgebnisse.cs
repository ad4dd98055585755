namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnisse der Leistungen bei Erwerbs- und Berufsunfähigkeit eines Erwerbsminderungs-Falls;
    /// die Ergebnisse der Erwerbsminderungsrente legen sie an und halten sie.
    /// </summary>
    public sealed class LeistungenEUBUHelperErgebnisse
    {
        public LeistungenEUBUHelperErgebnisse()
        {
        }
    }
}
