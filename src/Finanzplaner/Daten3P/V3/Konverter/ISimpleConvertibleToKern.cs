/*
 * Helper-free conversion in the Kern direction with no return value.
 */
namespace Finanzplaner.Daten3P.V3.Konverter
{
    public interface ISimpleConvertibleToKern<in T>
    {
        void ConvertToKern(T obj);
    }
}
