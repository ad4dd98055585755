namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Summen aller aktiven Darlehen eines Falls in einem Kalenderjahr: gezahlte Raten (JahresWert),
    /// Zinsen, Tilgung, die steuerlich abzugsfähigen Zinsen und das abzugsfähige Disagio.
    /// </summary>
    public sealed class DarlehenErgebnisseZahlungsJahr
    {
        public int Jahr { get; set; }
        /// <summary>Summe der im Jahr gezahlten Raten.</summary>
        public double JahresWert { get; set; }
        public double Zinsen { get; set; }
        public double Tilgung { get; set; }
        public double Sondertilgungen { get; set; }
        /// <summary>Restschuld am Jahresende.</summary>
        public double Restschuld { get; set; }
        /// <summary>Zinsen, soweit steuerlich ansetzbar (Anteil SteuerlichAnsetzbar des Darlehens).</summary>
        public double ZinsenAbzugsfaehig { get; set; }
        /// <summary>Disagio im Jahr der Auszahlung, soweit steuerlich ansetzbar.</summary>
        public double Disagio { get; set; }
    }
}
