using Finanzplaner.Allgemein;

namespace Finanzplaner.SharedEnums.Enums
{/// <summary>
/// Arten von Erfassungsstrecken
/// </summary>
    public enum eErfassungsstreckenType
    {
        /// <summary>
        /// Finanzanalyse
        /// </summary>
        [StringValue("Finanzanalyse")]
        Finanzanalyse = 0,
        /// <summary>
        /// Ruhestandsplanung
        /// </summary>
        [StringValue("Ruhestandsplanung")]
        Ruhestandsplanung = 1,
        /// <summary>
        /// Betriebliche Altersversorung
        /// </summary>
        [StringValue("bAV")]
        bAV = 2
    }
}
