/*
 * Payment frequencies plus one-off and premium-free; keineAngabe is 0. Numbers follow declaration
 * order, not payments per year: monatlich is 1 and jaehrlich is 5, so the cast value cannot serve
 * as a frequency.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eZahlweise3P_V3
    {
        [StringValue("keine Angabe")]
        keineAngabe,
        [StringValue("monatlich")]
        monatlich,
        [StringValue("2-monatlich")]
        zweimonatlich,
        [StringValue("1/4 jährlich")]
        quartalsweise,
        [StringValue("1/2 jährlich")]
        halbjaehrlich,
        [StringValue("jährlich")]
        jaehrlich,
        [StringValue("zweijährlich")]
        zweijaehrlich,
        [StringValue("dreijährlich")]
        dreijaehrlich,
        [StringValue("einmalig")]
        einmalig,
        [StringValue("beitragsfrei")]
        beitragsfrei

    }
}
