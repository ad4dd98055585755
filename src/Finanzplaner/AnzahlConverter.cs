namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Anzahl 0 bis 11 und ihr Anzeigetext ("0" ... "11").
    /// </summary>
    public sealed class AnzahlConverter : EnumConverterBase<eAnzahl>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eAnzahl)i);
        }

        public override eAnzahl ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        public static string Convert(eAnzahl e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext ("3") oder Name des Werts ("Anzahl3").
        /// </summary>
        public static eAnzahl Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eAnzahl e in Enum.GetValues(typeof(eAnzahl)))
            {
                if (Convert(e) == t || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültige Anzahl: " + s, "s");
        }

        /// <summary>
        /// Die Anzahl als Zahl; der Wert jedes Eintrags ist seine Anzahl.
        /// </summary>
        public static int ToInt(eAnzahl e)
        {
            return (int)e;
        }
    }
}
