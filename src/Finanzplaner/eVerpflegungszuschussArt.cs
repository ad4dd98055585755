/*
 * Two meal-benefit kinds with no StringValue texts: verpflegungszuschuss is 0 and essensgutscheine
 * is 1.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVerpflegungszuschussArt
    {
        verpflegungszuschuss,
        essensgutscheine
    }
}
