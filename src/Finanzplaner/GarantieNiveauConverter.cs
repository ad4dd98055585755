namespace Finanzplaner
{
    using System;
    using System.Globalization;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Garantieniveau (Höchstrechnungszins der Lebensversicherung) und seine Angaben aus dem
    /// Anzeigetext "4,00 %, ab 07/1994": der Zinssatz in Prozent und der Monat, ab dem er galt.
    /// </summary>
    public static class GarantieNiveauConverter
    {
        public static string Convert(eGarantieNiveau e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Zinssatz in Prozent (4,00 % gibt 4.0); "keins" gibt 0.
        /// </summary>
        public static double Convert2Double(eGarantieNiveau e)
        {
            string text = Convert(e);
            int prozent = text.IndexOf('%');
            if (prozent < 0)
            {
                return 0.0;
            }
            return double.Parse(text.Substring(0, prozent).Trim(), NumberStyles.Number, CultureInfo.GetCultureInfo("de-DE"));
        }

        /// <summary>
        /// Erster Tag des Monats, ab dem das Garantieniveau galt ("ab 07/1994" gibt 1.7.1994);
        /// ohne Datum ("keins") DateTime.MaxValue, die Linie beginnt also nie.
        /// </summary>
        public static DateTime GetStartDate(eGarantieNiveau e)
        {
            string text = Convert(e);
            int ab = text.IndexOf("ab ", StringComparison.Ordinal);
            if (ab < 0)
            {
                return DateTime.MaxValue;
            }
            return DateTime.ParseExact(text.Substring(ab + 3).Trim(), "MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
