/*
 * Three comparison iteration modes; Source is 0 and therefore the default.
 */
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.VI.Comparer
{
    public enum eComparisionIterationType
    {
        Source,
        Target,
        DeleteNonDifferent
    }
}
