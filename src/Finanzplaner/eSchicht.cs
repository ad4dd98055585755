/*
 * Three layers plus keine at 0, so Schicht1 is 1 and each layer's value equals its number.
 */
using System.Windows;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eSchicht
    {
        [StringValue("keine")]
        keine,
        [StringValue("Schicht 1")]
        Schicht1,
        [StringValue("Schicht 2")]
        Schicht2,
        [StringValue("Schicht 3")]
        Schicht3
    }
}
