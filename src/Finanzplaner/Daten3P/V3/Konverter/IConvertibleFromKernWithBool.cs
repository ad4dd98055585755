/*
 * Converts from Kern with Fall_3PHelper and an overwriteAllFields flag, returning U.
 */
namespace Finanzplaner.Daten3P.V3.Konverter
{
    public interface IConvertibleFromKernWithBool<in T, out U> where U : IConvertibleFromKernWithBool<T, U>
    {
        U ConvertFromKern(T obj, Fall_3PHelper helper, bool overwriteAllFields);
    }
}
