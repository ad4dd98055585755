/*
 * Three contracts for building a U from a source T. They differ only in the extra context
 * ConvertFromKern receives, and the self-referencing constraint on U ties each method's result to
 * the implementing type.
 */
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI.Konverter
{
    public interface IConvertibleFromKernWithAll<in T, out U> where U : IConvertibleFromKernWithAll<T, U>
    {
        U ConvertFromKern(T obj, Fall_3PHelper helper, Fall fall, bool overwriteAllFields);
    }

    public interface IConvertibleFromKernWithBool<in T, out U> where U : IConvertibleFromKernWithBool<T, U>
    {
        U ConvertFromKern(T obj, Fall_3PHelper helper, bool overwriteAllFields);
    }

    public interface IConvertibleFromKern<in T, out U, in V> where U : IConvertibleFromKern<T, U, V>
    {
        U ConvertFromKern(T obj, V helper);
    }
}
