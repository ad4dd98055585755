/*
 * Minimal contract that takes a T with no context and returns nothing.
 */
namespace Finanzplaner.Daten3P.VI.Konverter
{
    public interface ISimpleConvertibleToKern<in T>
    {
        void ConvertToKern(T obj);
    }
}
