/*
 * Enum of ownership relations; each member carries a text label through a StringValue attribute.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Gibt an, aus welchen Quellen Eigentumsformen besteht
    /// </summary>
    public enum eEigentumsverhaeltnis3P_V3
    {
        /// <summary>
        /// As the first member it has value 0, so an unset field of this type reads as keineAngabe.
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe,
        [StringValue("Miete")]
        Miete,
        [StringValue("Eigentum")]
        Eigentum,
        /// <summary>
        /// The Obsolete attribute makes the compiler warn wherever Nutzung is referenced, while the
        /// member stays usable.
        /// </summary>
        [StringValue("Nutzung")]
        [Obsolete("Dieses Eigentumsverhältnis sollte aktuell (Stand: 18.09.2020) noch nicht verwendet werden.")]
        Nutzung,
    }
}
