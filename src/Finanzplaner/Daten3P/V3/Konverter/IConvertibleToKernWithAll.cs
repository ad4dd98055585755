/*
 * ToKern counterpart taking Fall_3PHelper, a Fall and overwriteAllFields; returns nothing.
 */
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.V3.Konverter
{
    public interface IConvertibleToKernWithAll<in T>
    {
        void ConvertToKern(T obj, Fall_3PHelper helper, Fall fall, bool overwriteAllFields);
    }
}
