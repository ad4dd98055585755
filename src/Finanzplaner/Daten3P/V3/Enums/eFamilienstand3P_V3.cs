/*
 * Marital statuses with German labels. Unlike most of these enums, keineAngabe is the last value,
 * 7, so the default 0 is ledig and an unset field reads as single.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eFamilienstand3P_V3
    {
        [StringValue("ledig")] ledig = 0,
        [StringValue("verheiratet")] verheiratet = 1,
        [StringValue("verwitwet")] verwitwet = 2,
        [StringValue("geschieden")] geschieden = 3,
        [StringValue("getrennt lebend")] getrenntLebend = 4,
        [StringValue("eheähnliche Gemeinschaft")] eheaehnlicheGemeinschaft = 5,
        [StringValue("eingetragene Lebenspartnerschaft")] eingetrageneLebenspartnerschaft = 6,
        [StringValue("keine Angabe")] keineAngabe = 7
    }
}
