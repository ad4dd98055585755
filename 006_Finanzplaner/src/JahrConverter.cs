namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Jahr ab 2000 und sein Anzeigetext ("2024"); der Wert jedes Eintrags ist das Jahr minus 2000.
    /// </summary>
    public sealed class JahrConverter : EnumConverterBase<eJahr>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eJahr)i);
        }

        public override eJahr ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        public static string Convert(eJahr e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext ("2024") oder Name des Werts ("Jahr2024").
        /// </summary>
        public static eJahr Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eJahr e in Enum.GetValues(typeof(eJahr)))
            {
                if (Convert(e) == t || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültiges Jahr: " + s, "s");
        }

        /// <summary>
        /// Das Jahr als Zahl, z.B. 2024 für Jahr2024.
        /// </summary>
        public static int toInt(eJahr e)
        {
            return 2000 + (int)e;
        }
    }
}
