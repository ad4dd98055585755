/*
 * Builds a U from Kern object T plus a helper; U implements this interface.
 */
namespace Finanzplaner.Daten3P.V3.Konverter
{
    public interface IConvertibleFromKern<in T, out U,in V> where U : IConvertibleFromKern<T, U,V>
    {
        U ConvertFromKern(T obj,V helper);
    }

}
