namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein bewertetes Finanzthema innerhalb einer Bedarfsstufe des Finanzscores.
    /// </summary>
    public sealed class FinanzAnalyseNormFinanzscoreEintragDetail
    {
        public string Finanzthema { get; set; }
        public string Sollwert { get; set; }
        public string IstWert { get; set; }
        /// <summary>Zielerreichung in Prozent, -1 wenn das Thema nicht bewertet werden kann.</summary>
        public double ZielErreichung { get; set; }
    }
}
