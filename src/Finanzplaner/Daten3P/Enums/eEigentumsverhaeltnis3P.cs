/*
 * Ownership situations with labels; keineAngabe (0) is the default.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using System;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eEigentumsverhaeltnis3P
    {
        [StringValue("keine Angabe")]
        keineAngabe,

        [StringValue("Miete")]
        Miete,

        [StringValue("Eigentum")]
        Eigentum,

        /// <summary>
        /// Obsolete on this member makes the compiler warn wherever Nutzung (3) is used, but the
        /// value still exists at run time.
        /// </summary>
        [Obsolete("Dieses Eigentumsverhältnis sollte aktuell (Stand: 18.09.2020) noch nicht verwendet werden.")]
        [StringValue("Nutzung")]
        Nutzung
    }
}
