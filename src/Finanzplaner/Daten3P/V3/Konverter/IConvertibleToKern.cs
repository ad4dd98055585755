/*
 * Converts in the Kern direction with a helper; returns nothing.
 */
namespace Finanzplaner.Daten3P.V3.Konverter
{
    public interface IConvertibleToKern<in T, in U>
    {
        void ConvertToKern(T obj, U helper);
    }
}
