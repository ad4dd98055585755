namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Platz der Rangfolge der Durchführungswege in der Förderanalyse (FoerderAnalyseRechnerErgebnisse.Ranking).
    /// </summary>
    public sealed class FoerderAnalyseErgebnisRanking
    {
    }
}
