namespace Finanzplaner
{
    using System;
    using System.Globalization;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Monat und sein Anzeigetext ("Januar" ... "Dezember", "Keine"), dazu die Monatszahl 1 bis 12.
    /// </summary>
    public sealed class MonatConverter : EnumConverterBase<eMonat>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eMonat)i);
        }

        public override eMonat ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        public static string Convert(eMonat e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext, Name des Werts oder deutscher Monatsname (auch ohne Beachtung der
        /// Groß-/Kleinschreibung); Zahlen 1 bis 12 stehen für den Monat. Leer ergibt Keine.
        /// </summary>
        public static eMonat Convert(string s)
        {
            string t = (s ?? "").Trim();
            if (t.Length == 0)
            {
                return eMonat.Keine;
            }
            int zahl;
            if (int.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out zahl) && zahl >= 0 && zahl <= 12)
            {
                return (eMonat)zahl;
            }
            foreach (eMonat e in Enum.GetValues(typeof(eMonat)))
            {
                if (string.Equals(Convert(e), t, StringComparison.OrdinalIgnoreCase) || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültiger Monat: " + s, "s");
        }

        /// <summary>
        /// Monatszahl 1 (Januar) bis 12 (Dezember); 0 für Keine.
        /// </summary>
        public static int ToInt(eMonat e)
        {
            return (int)e;
        }

        /// <summary>
        /// Monatszahl wie bei <see cref="ToInt"/>, zum Vergleich mit DateTime.Month.
        /// </summary>
        public static int Monat(eMonat e)
        {
            return ToInt(e);
        }
    }
}
