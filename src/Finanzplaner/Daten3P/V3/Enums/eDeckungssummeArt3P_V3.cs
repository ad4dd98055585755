/*
 * How a coverage sum is given. pauschal is 0 and so is the default. detailliert means split into
 * personal, property and financial damage.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eDeckungssummeArt3P_V3
    {
        [StringValue("pauschal")] pauschal = 0,
        [StringValue("unbegrenzt")] unbegrenzt = 1,
        [StringValue("Personen/Sach/Vermögen")] detailliert = 2
    }
}
