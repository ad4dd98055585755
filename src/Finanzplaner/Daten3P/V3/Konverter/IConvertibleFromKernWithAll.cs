/*
 * Like IConvertibleFromKern, but taking Fall_3PHelper, a Fall and an overwriteAllFields flag.
 */
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.V3.Konverter
{
    public interface IConvertibleFromKernWithAll<in T, out U> where U : IConvertibleFromKernWithAll<T, U>
    {
        U ConvertFromKern(T obj, Fall_3PHelper helper, Fall fall, bool overwriteAllFields);
    }
}
