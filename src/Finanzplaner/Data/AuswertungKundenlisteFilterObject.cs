namespace Finanzplaner.Data
{
    /// <summary>
    /// Ein Kriterium des Kundenlisten-Filters für Werte vom Typ T. Die Filterklassen halten es nur;
    /// seine Werte liest noch keine Auswertung.
    /// </summary>
    /// <typeparam name="T">Werttyp des Kriteriums (int, double, bool).</typeparam>
    public sealed class AuswertungKundenlisteFilterObject<T>
    {
    }
}
