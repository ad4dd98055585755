/*
 * Three sources for a pension figure, without StringValue labels; Renteninformation is 0.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVorgabeRente
    {
        Renteninformation,
        Naeherungsverfahren,
        AusVertrag
    }
}
