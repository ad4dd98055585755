/*
 * Whom an item is assigned to: the customer, the partner, a child, one of fifteen numbered
 * children, both, nobody, the adviser, everyone, the household and further cases, each with a
 * German label. No value is set explicitly, so each member's number follows from its position.
 */
namespace Finanzplaner
{
    public enum eZuordnung
    {
        [Finanzplaner.Allgemein.StringValue("Kunde")]
        Kunde,
        [Finanzplaner.Allgemein.StringValue("Partner")]
        Partner,
        [Finanzplaner.Allgemein.StringValue("Kind")]
        Kind,
        /// <summary>
        /// Kind1 to Kind15 take the values 3 to 17, so Kind n equals n + 2; for example, Kind5 is
        /// 7, while the generic Kind is 2.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Kind 1")]
        Kind1,
        [Finanzplaner.Allgemein.StringValue("Kind 2")]
        Kind2,
        [Finanzplaner.Allgemein.StringValue("Kind 3")]
        Kind3,
        [Finanzplaner.Allgemein.StringValue("Kind 4")]
        Kind4,
        [Finanzplaner.Allgemein.StringValue("Kind 5")]
        Kind5,
        [Finanzplaner.Allgemein.StringValue("Kind 6")]
        Kind6,
        [Finanzplaner.Allgemein.StringValue("Kind 7")]
        Kind7,
        [Finanzplaner.Allgemein.StringValue("Kind 8")]
        Kind8,
        [Finanzplaner.Allgemein.StringValue("Kind 9")]
        Kind9,
        [Finanzplaner.Allgemein.StringValue("Kind 10")]
        Kind10,
        [Finanzplaner.Allgemein.StringValue("Kind 11")]
        Kind11,
        [Finanzplaner.Allgemein.StringValue("Kind 12")]
        Kind12,
        [Finanzplaner.Allgemein.StringValue("Kind 13")]
        Kind13,
        [Finanzplaner.Allgemein.StringValue("Kind 14")]
        Kind14,
        [Finanzplaner.Allgemein.StringValue("Kind 15")]
        Kind15,
        /// <summary>
        /// Beide is 18, and the members after it count on from there up to sterbetafeln at 27.
        /// Adding a member anywhere but at the end shifts every value after it.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Beide")]
        Beide,
        /// <summary>
        /// keine (19, labelled "keine") and keineAngabe (24, labelled "keine Angabe") are separate
        /// members with separate values.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("keine")]
        keine,
        [Finanzplaner.Allgemein.StringValue("Berater")]
        Berater,
        [Finanzplaner.Allgemein.StringValue("Alle")]
        Alle,
        [Finanzplaner.Allgemein.StringValue("Haushalt")]
        Haushalt,
        [Finanzplaner.Allgemein.StringValue("Sonstige")]
        Sonstige,
        [Finanzplaner.Allgemein.StringValue("keine Angabe")]
        keineAngabe,
        [Finanzplaner.Allgemein.StringValue("selbstgenutzt")]
        Selbstgenutzt,
        /// <summary>
        /// Appended: a printout for no person of the case (historical charts, inflation).
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Extern")]
        Extern,
        /// <summary>
        /// Appended: the life expectancy calculator opened from the calculation options, to look
        /// up the mortality tables rather than a person of the case.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Sterbetafeln")]
        sterbetafeln,
    }
}
