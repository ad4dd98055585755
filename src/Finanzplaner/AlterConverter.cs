using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Finanzplaner
{
    /// <summary>
    /// Reads an Alter from its text: the forms Alter writes ("5 Jahre 3 Monate", "5 J. 3 M.",
    /// "3 Monate", "1 Jahr und 1 Monat") or a bare number of years ("65", "62,5").
    /// </summary>
    public static class AlterConverter
    {
        private static readonly Regex teil = new Regex(@"(\d+)\s*(J|M)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Throws FormatException for text that holds no age.
        /// </summary>
        public static Alter Convert(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                throw new FormatException("Kein Alter angegeben");
            }
            string text = s.Trim();
            double jahre;
            if (double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out jahre))
            {
                return new Alter(jahre, 0);
            }
            int j = 0, m = 0;
            MatchCollection teile = teil.Matches(text);
            if (teile.Count == 0)
            {
                throw new FormatException("Kein Alter: " + s);
            }
            foreach (Match t in teile)
            {
                int zahl = int.Parse(t.Groups[1].Value, CultureInfo.InvariantCulture);
                if (char.ToUpperInvariant(t.Groups[2].Value[0]) == 'J')
                    j = zahl;
                else
                    m = zahl;
            }
            return new Alter(j, m);
        }
    }
}
