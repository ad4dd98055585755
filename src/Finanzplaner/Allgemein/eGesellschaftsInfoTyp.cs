/*
 * Distinguishes three kinds of company info; Zusatzversorgungskasse is the default value.
 */
namespace Finanzplaner.Allgemein
{
    public enum eGesellschaftsInfoTyp
    {
        Zusatzversorgungskasse,
        Versorgungswerk,
        Altersvorsorge
    }
}
