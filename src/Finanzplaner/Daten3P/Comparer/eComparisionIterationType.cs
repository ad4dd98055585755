/*
 * Three comparison passes, Source, Target and DeleteNonDifferent, numbered 0 to 2; an unset value
 * reads as Source.
 */
namespace Finanzplaner.Daten3P.Comparer
{
    public enum eComparisionIterationType
    {
        Source,
        Target,
        DeleteNonDifferent
    }
}
