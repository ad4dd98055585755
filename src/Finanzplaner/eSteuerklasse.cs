/*
 * Six tax classes whose value is one below the class number: Drei is 2 while its text is "3".
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eSteuerklasse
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
