/*
 * Household sizes from one person to more than four, numbered one below the person count, e.g.
 * dreiPersonen is 2; the type is marked Obsolete.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Daten3P.Enums
{
    [Obsolete]
    public enum eHaushaltsGroesse3P
    {
        [StringValue("1 Person")]
        einePerson = 0,
        [StringValue("2 Personen")]
        zweiPersonen = 1,
        [StringValue("3 Personen")]
        dreiPersonen = 2,
        [StringValue("4 Personen")]
        vierPersonen = 3,
        [StringValue("> 4 Personen")]
        groeßer4Personen = 4

    }

}
