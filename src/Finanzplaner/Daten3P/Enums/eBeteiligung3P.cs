/*
 * Kinds of holdings with labels; Immobilienbeteiligung is 0 and the default.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eBeteiligung3P
    {
        [StringValue("Immobilienbeteiligung")]
        Immobilienbeteiligung,

        /// <summary>
        /// This value (1) is separate from Immobilienbeteiligung (0) and shows as "Immobilie,
        /// Immobilienbeteiligung"; it is a single value, not a combination of flags.
        /// </summary>
        [StringValue("Immobilie, Immobilienbeteiligung")]
        ImmobilieImmobilienbeteiligung,

        [StringValue("Schiffsbeteiligung")]
        Schiffsbeteiligung,

        [StringValue("Unternehmensbeteiligung")]
        Unternehmensbeteiligung,

        [StringValue("Sonstige Beteiligung")]
        SonstigeBeteiligung,

        [StringValue("Private Equity")]
        PrivateEquity,

        [StringValue("Containerbeteiligung")]
        Containerbeteiligung,

        [StringValue("Photovoltaik")]
        Photovoltaik,

        [StringValue("Windkraft")]
        Windkraft
    }
}
