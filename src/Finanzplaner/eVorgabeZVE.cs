/*
 * Two ways to specify ZVE: by Steuersatz (0) or by Betrag (1).
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVorgabeZVE
    {
        Steuersatz,
        Betrag
    }
}
