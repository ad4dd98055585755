namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis der Förderanalyse für einen Durchführungsweg: das Kapitalkonto, aus dem der
    /// Effektivzins bestimmt wird, und ob der Beitrag auf den Höchstbetrag gekappt wurde.
    /// </summary>
    public sealed class FoerderAnalyseRechnerErgebnisDW
    {
        public Kapitalkonto kkEffektivzins { get; set; } = new Kapitalkonto();
        public eVisibility ZeigeBeitraggekappt { get; set; } = eVisibility.Collapsed;
    }
}
