namespace Finanzplaner
{
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Zahlungstyp einer Kontobewegung (Einzahlung, Auszahlung) und sein Anzeigetext.
    /// </summary>
    public static class ZahlungstypConverter
    {
        public static string Convert(eZahlungstyp e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }
    }
}
