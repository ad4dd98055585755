namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Vorbelegung der Ausgaben in der Finanzanalyse (Norm): die aktiven Ausgaben des Falls
    /// als Monatsbeträge, gesamt und nach Person.
    /// </summary>
    public sealed class FinanzAnalyseNorm_ErgebnisseAusgaben
    {
        public double Summe { get; set; }
        public double Kunde { get; set; }
        public double Partner { get; set; }
        /// <summary>Ausgaben, die keiner einzelnen Person zugeordnet sind.</summary>
        public double Gemeinsam { get; set; }
    }
}
