/*
 * Source of a stated value; nichtBekannt is 0, so an unset value counts as unknown.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eWertangabe3P_V3
    {
        [StringValue("nicht bekannt")]
        nichtBekannt,
        [StringValue("lt. VN/VP geschätzt")]
        geschaetzt,
        [StringValue("lt. Vertrag")]
        Vertrag
    }
}
