namespace Finanzplaner.Daten3P.VI.Konverter
{
    /// <summary>
    /// Form with the helper fixed to Fall_3PHelper; IConvertibleToKern&lt;T, U&gt; leaves it open.
    /// </summary>
    public interface IConvertibleToKern<in T>
    {
        void ConvertToKern(T obj, Fall_3PHelper helper);
    }
}
