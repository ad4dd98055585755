/*
 * Minimal contract that builds a U from a T with no extra context.
 */
namespace Finanzplaner.Daten3P.VI.Konverter
{
    public interface ISimpleConvertibleFromKern<in T, out U> where U : ISimpleConvertibleFromKern<T, U>
    {
        U ConvertFromKern(T obj);
    }
}
