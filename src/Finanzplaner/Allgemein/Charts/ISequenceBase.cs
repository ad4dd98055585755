/*
 * Describes a chart data series: whether it is empty, its value kind, how it is drawn, and a
 * settable legend text.
 */
using System;


namespace Finanzplaner.Allgemein.Charts
{
    public interface ISequenceBase
    {
        bool IsEmpty();

        /// <summary>
        /// The return type is the Charts eValueType, not the Comparer enum of the same name,
        /// because this interface sits in the Charts namespace.
        /// </summary>
        eValueType GetValueType();

        eSequenceType GetSequenceType();

        String BeschriftungLegende { get; set; }
    }
}
