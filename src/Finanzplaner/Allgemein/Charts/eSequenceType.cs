/*
 * Lists how a chart series is drawn or labelled; Line is 0 and so is the value of an unset field.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Allgemein.Charts
{
    public enum eSequenceType
    {
        Line,
        Bar,
        XAxisText,
        UpperBarsText,
        Area
    }
}
