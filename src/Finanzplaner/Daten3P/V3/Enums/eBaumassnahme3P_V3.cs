/*
 * Construction state of a property. keine is 0, so an unset value means no construction work.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eBaumassnahme3P_V3
    {
        [StringValue("keine")] keine = 0,
        [StringValue("im Bau befindlich")] imBauBefindlich = 1,
        [StringValue("Sanierung/Renovierung")] SanierungRenovierung = 2
    }
}
