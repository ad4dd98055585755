/*
 * Names two person roles without attached texts: Kunde is 0 and Partner is 1.
 */
namespace Finanzplaner
{
    public enum ePersonTyp
    {
        Kunde,
        Partner
    }
}
