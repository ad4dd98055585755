namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Rangfolge der Durchführungswege eines Ruhestandsplans (InvestitionsRechnerErgebnis.Ranking).
    /// </summary>
    public sealed class Ranking
    {
    }
}
