/*
 * Names the two conversion directions; toKern is zero and so the default.
 */
namespace Finanzplaner.Daten3P.VI.Konverter
{
    public enum eDirection
    {
        toKern = 0,
        fromKern,
    }
}
