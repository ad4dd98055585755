/*
 * Marks how a compared item differs between two data sets. Unchanged is 0 and so is the default.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Comparer
{
    public enum eStateType
    {
        [StringValue("Unverändert")] Unchanged = 0,
        [StringValue("Geändert")] Changed = 1,
        [StringValue("Hinzugefügt")] Added = 2,
        [StringValue("Gelöscht")] Removed = 3
    }
}
