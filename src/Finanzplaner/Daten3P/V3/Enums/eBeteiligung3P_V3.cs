/*
 * Kinds of participation investments with German labels. Immobilienbeteiligung is 0 and so is the
 * default, so an unset value reads as a real-estate participation rather than as no entry.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eBeteiligung3P_V3
    {
        [StringValue("Immobilienbeteiligung")] Immobilienbeteiligung = 0,
        [StringValue("Schiffsbeteiligung")] Schiffsbeteiligung = 1,
        [StringValue("Unternehmensbeteiligung")] Unternehmensbeteiligung = 2,
        [StringValue("Sonstige Beteiligung")] SonstigeBeteiligung = 3,
        [StringValue("Private Equity")] PrivateEquity = 4,
        [StringValue("Containerbeteiligung")] Containerbeteiligung = 5,
        [StringValue("Photovoltaik")] Photovoltaik = 6,
        [StringValue("Windkraft")] Windkraft = 7
    }
}
