/*
 * Two eKostenPVerrechnung choices with texts: AnteilVon is 0 and EnthaltenIn is 1.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eKostenPVerrechnung
    {
        [StringValueAttribute("Anteil von")] AnteilVon,
        [StringValueAttribute("Enthalten in")] EnthaltenIn
    }
}
