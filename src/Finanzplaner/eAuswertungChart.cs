using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Gibt die Option für ein Top-Of-Mind Chart an
    /// </summary>
    public enum eAuswertungChart
    {
        /// <summary>
        /// Without explicit numbers, the values are 0, 1 and 2 in this order. Inserting a member
        /// shifts every later value.
        /// </summary>
        [StringValue("Verlauf")]
        Verlauf,
        [StringValue("Aufteilung")]
        Aufteilung,
        [StringValue("Lücke")]
        Lücke
    }
}
