/*
 * Selects the normal return or the lower or upper end of its range; normal is zero, the default.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.VSA;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Finanzplaner.Rechner
{
    public enum eRenditeSpannbreite
    {
        normal,
        untereSpannbreite,
        obereSpannbreite
    }
}
