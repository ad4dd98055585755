namespace Finanzplaner.Daten3P.VI.Konverter
{
    /// <summary>
    /// Form with the helper fixed to Fall_3PHelper; IConvertibleFromKern&lt;T, U, V&gt; leaves it open.
    /// </summary>
    public interface IConvertibleFromKern<in T, out U> where U : IConvertibleFromKern<T, U>
    {
        U ConvertFromKern(T obj, Fall_3PHelper helper);
    }
}
