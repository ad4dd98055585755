/*
 * Persons an entry can belong to: the customer, the partner, up to fifteen children and one
 * catch-all.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum ePerson3P
    {
        [StringValue("Kunde")]
        Kunde = 0,
        [StringValue("Partner")]
        Partner = 1,
        /// <summary>
        /// Numbers after Partner are implicit, so KindN has the number N + 1, e.g. Kind3 is 4, and
        /// Sonstige is 17.
        /// </summary>
        [StringValue("Kind 1")]
        Kind1,
        [StringValue("Kind 2")]
        Kind2,
        [StringValue("Kind 3")]
        Kind3,
        [StringValue("Kind 4")]
        Kind4,
        [StringValue("Kind 5")]
        Kind5,
        [StringValue("Kind 6")]
        Kind6,
        [StringValue("Kind 7")]
        Kind7,
        [StringValue("Kind 8")]
        Kind8,
        [StringValue("Kind 9")]
        Kind9,
        [StringValue("Kind 10")]
        Kind10,
        [StringValue("Kind 11")]
        Kind11,
        [StringValue("Kind 12")]
        Kind12,
        [StringValue("Kind 13")]
        Kind13,
        [StringValue("Kind 14")]
        Kind14,
        [StringValue("Kind 15")]
        Kind15,
        /// <summary>
        /// Sonstige follows Kind15 directly, so adding a sixteenth child before it would change
        /// Sonstige's number.
        /// </summary>
        [StringValue("Sonstige")]
        Sonstige
    }
}
