namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Schwellenwert der Finanzanalyse (Norm) für eine Person und ein Finanzthema, wie ihn
    /// THB ermittelt: der Istwert ist relevant, wenn er den Schwellenwert übersteigt. Beträge in
    /// Euro.
    /// </summary>
    public sealed class FinanzanalyseNormSchwellenwert
    {
        public eFinanzthemaNorm Finanzthema { get; set; }
        public eZuordnung Zuordnung { get; set; }
        public double Istwert { get; set; }
        public double Schwellenwert { get; set; }
    }
}
