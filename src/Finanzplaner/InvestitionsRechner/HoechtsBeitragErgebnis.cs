namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ergebnis der Höchstbetragsberechnung der Vorsorgeaufwendungen eines Jahres: das Einkommen
    /// nach dem günstigsten Rechtsstand und der dabei abziehbare Höchstbetrag.
    /// </summary>
    public sealed class HoechtsBeitragErgebnis
    {
        public double Einkommen { get; set; }
        public double Abziehbarer_Hoechstbetrag { get; set; }
    }
}
