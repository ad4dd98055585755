/*
 * Grundtabelle is 0 and Splittingtabelle is 1, each with a matching label.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eSteuerTabelle
    {
        [StringValue("Grundtabelle")]
        Grundtabelle,
        [StringValue("Splittingtabelle")]
        Splittingtabelle
    }
}
