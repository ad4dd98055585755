/*
 * Helper-free conversion from Kern object T, returning the implementing type U.
 */
namespace Finanzplaner.Daten3P.V3.Konverter
{
    public interface ISimpleConvertibleFromKern<in T, out U> where U : ISimpleConvertibleFromKern<T, U>
    {
        U ConvertFromKern(T obj);
    }
}
