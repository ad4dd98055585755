/*
 * Six tax classes whose texts are the digits 1 to 6, one above each numeric value: Drei is 2 but
 * carries "3".
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eSteuerklasse3P_V3
    {
        [StringValue("1")]
        Eins,
        [StringValue("2")]
        Zwei,
        [StringValue("3")]
        Drei,
        [StringValue("4")]
        Vier,
        [StringValue("5")]
        Fuenf,
        [StringValue("6")]
        Sechs
    }
}
