
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Prozentualer Arbeitgeberzuschuss zu einer neuen bAV, wie GehaltsrechnerKomplett ihn aus der
    /// Auswahl eAGZuschussProzent ermittelt, mit dem Rechenweg als Text.
    /// </summary>
    internal sealed class AGZuschussProzentualErgebnis
    {
        public double Zuschuss { get; set; }
        public string Erklaerung { get; set; } = string.Empty;
    }
}
