/*
 * Three contracts for passing a T to ConvertToKern with matching extra context. They return
 * nothing, so any result must go through the arguments.
 */
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI.Konverter
{
    public interface IConvertibleToKernWithAll<in T>
    {
        void ConvertToKern(T obj, Fall_3PHelper helper, Fall fall, bool overwriteAllFields);
    }

    public interface IConvertibleToKernWithBool<in T>
    {
        void ConvertToKern(T obj, Fall_3PHelper helper, bool overwriteAllFields);
    }

    public interface IConvertibleToKern<in T, in U>
    {
        void ConvertToKern(T obj, U helper);
    }
}
