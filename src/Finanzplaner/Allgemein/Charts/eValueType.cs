/*
 * Lists the value kinds a chart series can hold; DoubleValue is 0 and so is the default.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Allgemein.Charts
{
    public enum eValueType
    {
        DoubleValue,
        TextValue,
        DateValue
    }
}
