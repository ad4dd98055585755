
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Aufteilung des Beitrags einer neuen bAV: Netto-Aufwand, Steuer- und SV-Ersparnis, AG-Zuschüsse, VL-Anteile und Förderquote.
    /// </summary>
    public sealed class GehaltsrechnerKomplettErgebnisErklaerung
    {
        public double BeitragAusOptierung { get; set; }
        public double GesamtErsparnis { get; set; }
        public string GesamtErsparnisText { get; set; } = string.Empty;
        public double AG_Zuschuss { get; set; }
        public double AG_Zuschuss_BRGS { get; set; }
        public double VL_AN_Anteil { get; set; }
        public double VL_AG_Anteil { get; set; }
        public double NettoAufwand { get; set; }
        /// <summary>Geförderter Teil des Beitrags</summary>
        public double GefoerderterBeitrag { get; set; }
        public string GefoerderterBeitragText { get; set; } = string.Empty;
        public double Gesamt { get; set; }
        public double Foerderquote { get; set; }
    }
}
