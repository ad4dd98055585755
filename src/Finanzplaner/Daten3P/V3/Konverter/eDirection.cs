/*
 * Two conversion directions; toKern is 0, so it is the default.
 */
namespace Finanzplaner.Daten3P.V3.Konverter
{
    public enum eDirection
    {
        toKern,
        fromKern
    }
}
