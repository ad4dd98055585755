namespace Finanzplaner.Daten3P.V3.Comparer
{
    /// <summary>
    /// Used by the comparer; the numeric values are shared with another project, so literals and
    /// numbers must stay unchanged.
    /// </summary>
    public enum eComparisionIterationType
    {
        /// <summary>
        /// Achtung: diese Enum-Literale dürfen seit vom Pkv-Projekt Daten 3P benutzt wird, dürfen diese nicht mehr geändert werden!
        /// </summary>
        Source = 0,

        /// <summary>
        /// Achtung: diese Enum-Literale dürfen seit vom Pkv-Projekt Daten 3P benutzt wird, dürfen diese nicht mehr geändert werden!
        /// </summary>
        Target = 1,

        /// <summary>
        /// Achtung: diese Enum-Literale dürfen seit vom Pkv-Projekt Daten 3P benutzt wird, dürfen diese nicht mehr geändert werden!
        /// </summary>
        DeleteNonDifferent = 2
    }
}
