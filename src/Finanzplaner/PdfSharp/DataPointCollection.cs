using System.Collections.Generic;

namespace Finanzplaner.PdfSharp
{
    /// <summary>The slices of a pie chart, in drawing order.</summary>
    public class DataPointCollection : List<DataPoint>
    {
    }
}
