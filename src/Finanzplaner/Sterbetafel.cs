namespace Finanzplaner
{
    /// <summary>
    ///  Sterbetafel (PKV, DAV)
    /// </summary>
    public enum Sterbetafel
    {
        /// <summary>
        /// DAV 2004 R Aggregat
        /// </summary>
        DAV2004R,
        /// <summary>
        /// PKV-M2013
        /// </summary>
        PKV
    }
}
