/*
 * Where a stated value comes from: not known (0), an estimate (1) or the contract (2).
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eWertangabe3P
    {
        [StringValue("nicht bekannt")]
        nichtBekannt = 0,
        [StringValue("lt. VN/VP geschätzt")]
        geschaetzt = 1,
        [StringValue("lt. Vertrag")]
        Vertrag = 2
    }

}
