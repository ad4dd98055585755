using Finanzplaner.Allgemein;
using Finanzplaner.Common;
using Finanzplaner.Common.Exceptions;
using Finanzplaner.Common.Templating;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Reports;
using Finanzplaner.Sonstige;
using Finanzplaner.VSA;
using Finanzplaner.VSA.Reports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Return range used in a projection: the normal value, or the lower or upper bound.
    /// </summary>
    public enum eRenditeSpannbreite
    {
        normal,
        untereSpannbreite,
        obereSpannbreite
    }
}
