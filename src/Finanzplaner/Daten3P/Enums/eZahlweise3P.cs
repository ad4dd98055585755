/*
 * Lists the payment frequencies outside the V3 namespace. Each member carries a German text
 * through StringValue. keineAngabe is 0 and so is the default, which means an unset field of this
 * type reads as "no entry".
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eZahlweise3P
    {
        [StringValue("keine Angabe")]
        keineAngabe = 0,
        [StringValue("monatlich")]
        monatlich = 1,
        [StringValue("2-monatlich")]
        zweimonatlich = 2,
        [StringValue("1/4 jährlich")]
        quartalsweise = 3,
        [StringValue("1/2 jährlich")]
        halbjaehrlich = 4,
        [StringValue("jährlich")]
        jaehrlich = 5,
        [StringValue("zweijährlich")]
        zweijaehrlich = 6,
        [StringValue("dreijährlich")]
        dreijaehrlich = 7,
        [StringValue("einmalig")]
        einmalig = 8,
        [StringValue("beitragsfrei")]
        beitragsfrei = 9
    }
}
