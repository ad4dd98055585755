using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Beteiligung eines Nebenerwerbslandwirts;
    /// </summary>
    public enum cBeteiligung
    {
        /// <summary>
        /// besteht
        /// </summary>
        [StringValue("Besteht")]
        besteht,
        /// <summary>
        /// besteht nicht
        /// </summary>
        [StringValue("Besteht nicht")]
        bestehtNicht
    }
}
