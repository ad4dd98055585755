namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Begriff des Glossars der Finanzanalyse (Norm) mit seiner Erläuterung (HTML erlaubt).
    /// </summary>
    public sealed class FinanzAnalyseNormGlossarEintrag
    {
        public FinanzAnalyseNormGlossarEintrag(string begriff, string text)
        {
            Begriff = begriff;
            Text = text;
        }

        public string Begriff { get; }
        public string Text { get; }
    }
}
