namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Anrede und ihr Text: der Name des Werts ("Herr", "Frau", "Firma", "Divers"), "" für keine.
    /// </summary>
    public sealed class AnredeConverter : EnumConverterBase<eAnrede>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eAnrede)i);
        }

        public override eAnrede ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        public static string Convert(eAnrede e)
        {
            return e == eAnrede.keine ? "" : e.ToString();
        }

        /// <summary>
        /// Text zur Anrede; leerer oder unbekannter Text ergibt keine.
        /// </summary>
        public static eAnrede Convert(string s)
        {
            string t = (s ?? "").Trim().TrimEnd('.');
            if (string.Equals(t, "Herrn", StringComparison.OrdinalIgnoreCase))
            {
                return eAnrede.Herr;
            }
            eAnrede e;
            if (t.Length > 0 && Enum.TryParse(t, true, out e) && Enum.IsDefined(typeof(eAnrede), e) && !char.IsDigit(t[0]))
            {
                return e;
            }
            return eAnrede.keine;
        }

        /// <summary>
        /// Anrede in der Form nach "von"/"an": "Herrn", sonst wie Convert.
        /// </summary>
        public static string ConvertHerrn(eAnrede e)
        {
            return e == eAnrede.Herr ? "Herrn" : Convert(e);
        }

        /// <summary>
        /// Anrede aus einer Fenmelia-CSV-Datei: Text wie bei Convert oder Kurzform ("Hr.", "Fr.",
        /// "m", "w", "d").
        /// </summary>
        public static eAnrede ConvertFromFenmeliaCSV(string s)
        {
            switch ((s ?? "").Trim().TrimEnd('.').ToLowerInvariant())
            {
                case "hr": case "m": return eAnrede.Herr;
                case "fr": case "w": return eAnrede.Frau;
                case "d": return eAnrede.Divers;
            }
            return Convert(s);
        }
    }
}
