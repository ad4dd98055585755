/*
 * ToKern counterpart taking Fall_3PHelper and overwriteAllFields, without a Fall.
 */
namespace Finanzplaner.Daten3P.V3.Konverter
{
    public interface IConvertibleToKernWithBool<in T>
    {
        void ConvertToKern(T obj, Fall_3PHelper helper, bool overwriteAllFields);
    }
}
