namespace Finanzplaner
{
    /// <summary>
    /// Zahlungsweise als Rechengröße (Monate je Zahlung, Zahlungen je Jahr), ohne Bezug zur
    /// Oberfläche; ZahlungsweiseConverter verweist hierauf.
    /// </summary>
    public static class ZahlungsweiseHelper
    {
        /// <summary>
        /// Anzeigetext der Zahlungsweise ("monatlich" ...), wie ZahlungsweiseConverter.Convert.
        /// </summary>
        public static string Convert(this eZahlungsweise e)
        {
            return Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Monate zwischen zwei Zahlungen; 0 bei einmaliger Zahlung und beitragsfrei, bei
        /// wöchentlicher Zahlung 0 (weniger als ein Monat).
        /// </summary>
        public static int ConvertToMonate(eZahlungsweise e)
        {
            switch (e)
            {
                case eZahlungsweise.Monat: return 1;
                case eZahlungsweise.ZweiMonate: return 2;
                case eZahlungsweise.Quartal: return 3;
                case eZahlungsweise.Halbjahr: return 6;
                case eZahlungsweise.Jahr: return 12;
                case eZahlungsweise.Zweijahr: return 24;
                case eZahlungsweise.Dreijahr: return 36;
                default: return 0;
            }
        }

        /// <summary>
        /// Zahl der Zahlungen in einem Jahr; 0 bei einmaliger Zahlung, beitragsfrei und bei
        /// Zahlungen seltener als jährlich.
        /// </summary>
        public static int ZahlungenImJahr(eZahlungsweise e)
        {
            if (e == eZahlungsweise.Woche)
            {
                return 52;
            }
            int monate = ConvertToMonate(e);
            return monate > 0 && monate <= 12 ? 12 / monate : 0;
        }
    }
}
