/*
 * Exact or estimated gap calculation; exakt is zero, the default.
 */
using Finanzplaner.VSA;
using Finanzplaner.Common;

namespace Finanzplaner.InvestitionsRechner
{
    public enum eOptionLueckenberechnung
    {
        exakt,
        geschätzt
    }
}
