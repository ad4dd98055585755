/*
 * Where a value comes from: unknown (0), estimated per VN/VP, or taken from the contract.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eWertangabe
    {
        [Finanzplaner.Allgemein.StringValue("nicht bekannt")]
        nichtBekannt,
        [Finanzplaner.Allgemein.StringValue("lt. VN/VP geschätzt ")] 
        geschaetzt,
        [Finanzplaner.Allgemein.StringValue("lt. Vertrag")]
        Vertrag
    }
}
