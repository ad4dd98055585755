/*
 * Four kinds of asset, with Liquide as zero and so the default.
 */
using Finanzplaner.VSA;
using Finanzplaner.Common;
using Finanzplaner.Allgemein;
using System.Management;

namespace Finanzplaner.VSA
{
    public enum eVermoegensart
    {
        Liquide,
        Versicherung,
        Rente,
        Darlehen
    }
}
