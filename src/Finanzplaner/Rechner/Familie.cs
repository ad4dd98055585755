/*
 * Two enums: the number of children born together, with display labels, and the categories of an
 * asset balance list.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein;
using Finanzplaner.Common;
using Finanzplaner.VSA;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The value equals the number of children minus one. For example, Zwillinge is 1 for two
    /// children and Sechslinge is 5 for six.
    /// </summary>
    public enum eAnzahlKinder
    {
        [StringValue("ein Kind")]
        einKind,
        [StringValue("Zwillinge")]
        Zwillinge,
        [StringValue("Drillinge")]
        Drillinge,
        [StringValue("Vierlinge")]
        Vierlinge,
        [StringValue("Fünflinge")]
        Fuenflinge,
        [StringValue("Sechslinge")]
        Sechslinge,
    }

    /// <summary>
    /// Unzugeordnet comes last, with value 6, for entries that fit no other category.
    /// </summary>
    public enum eVermoegensbilanzListenEintrag
    {
        Vorsorge,
        Versicheurng,
        Immobilie,
        Vermoegenswert,
        Darlehen,
        Beteiligung,
        Unzugeordnet
    }
}
