/*
 * German wage tax classes one to six, numbered one below the class, so the label "3" belongs to
 * Drei with the number 2.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eSteuerklasse3P
    {
        [StringValue("1")]
        Eins = 0,
        [StringValue("2")]
        Zwei = 1,
        [StringValue("3")]
        Drei = 2,
        [StringValue("4")]
        Vier = 3,
        [StringValue("5")]
        Fuenf = 4,
        [StringValue("6")]
        Sechs = 5
    }

}
