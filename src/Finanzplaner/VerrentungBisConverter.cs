using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Text of eVerrentungBis (until when a gap is balanced: start of pension, life expectancy,
    /// own end, forecast date) as the survivors' pension printout shows it.
    /// </summary>
    public static class VerrentungBisConverter
    {
        public static string Convert(eVerrentungBis e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }
    }
}
