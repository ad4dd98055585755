/*
 * Field state in a comparison, with German texts; Unchanged is 0, so a default-initialised state
 * reads as unchanged.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Comparer
{
    /// <summary>
    /// der Status des Feldes
    /// </summary>
    public enum eStateType
    {
        [StringValue("Unverändert")]
        Unchanged,
        [StringValue("Geändert")]
        Changed,
        [StringValue("Hinzugefügt")]
        Added,
        [StringValue("Gelöscht")]
        Removed
    }
}
