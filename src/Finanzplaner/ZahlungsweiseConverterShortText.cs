/*
 * Maps each payment frequency to a short form for tables and bracketed notes.
 */
namespace Finanzplaner
{
    /// <summary>
    /// Kurzform der Zahlungsweise für Tabellen und Klammerzusätze, z.B. "mtl." oder "jhrl.".
    /// </summary>
    public static class ZahlungsweiseConverterShortText
    {
        public static string Convert(eZahlungsweise e)
        {
            switch (e)
            {
                case eZahlungsweise.Einmal: return "einm.";
                case eZahlungsweise.Woche: return "wö.";
                case eZahlungsweise.Monat: return "mtl.";
                case eZahlungsweise.ZweiMonate: return "2-mtl.";
                case eZahlungsweise.Quartal: return "vj.";
                case eZahlungsweise.Halbjahr: return "hj.";
                case eZahlungsweise.Jahr: return "jhrl.";
                case eZahlungsweise.Zweijahr: return "2-jhrl.";
                case eZahlungsweise.Dreijahr: return "3-jhrl.";
                case eZahlungsweise.Beitragsfrei: return "bfr.";
            }
            // Any value not matched above, such as a later enum member or a cast number, gets the
            // full text from ZahlungsweiseConverter instead of an abbreviation.
            return ZahlungsweiseConverter.Convert(e);
        }
    }
}
