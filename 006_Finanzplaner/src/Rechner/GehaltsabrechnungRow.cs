
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Zeile der Gehaltsabrechnungs-Ansicht (Steuerelement Gehaltsabrechnung): der Vergleich zweier
    /// bis vier Abrechnungen des Gehaltsrechners, wie ihn GehaltsrechnerKomplett.Berechnen für jede
    /// Gegenüberstellung in den GehaltsabrechnungRow-Eigenschaften des Ergebnisses ablegt.
    /// Die Arbeitgebersicht verwendet dieselbe Zeile (ArbeitgebersichtViewRow).
    /// </summary>
    public class GehaltsabrechnungRow
    {
    }
}
