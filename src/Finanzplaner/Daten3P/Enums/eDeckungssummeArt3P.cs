/*
 * Ways a cover sum can be given; pauschal is 0 and the default, and detailliert shows as
 * "Personen/Sach/Vermögen".
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eDeckungssummeArt3P
    {
        [StringValue("pauschal")]
        pauschal,

        [StringValue("unbegrenzt")]
        unbegrenzt,
            
        [StringValue("Personen/Sach/Vermögen")]
        detailliert
    }
}
