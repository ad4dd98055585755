
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Zeile der Arbeitgebersicht (Steuerelement Arbeitgebersicht): der Vergleich der Abrechnungen
    /// aus Sicht des Arbeitgebers. GehaltsrechnerKomplett.Berechnen legt dieselbe Arbeitgeber-Zeile
    /// auch in GehaltsabrechnungRow-Eigenschaften ab, daher ist sie eine GehaltsabrechnungRow.
    /// </summary>
    public sealed class ArbeitgebersichtViewRow : GehaltsabrechnungRow
    {
    }
}
