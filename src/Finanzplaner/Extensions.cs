using System;
using System.Globalization;

namespace Finanzplaner
{
    /// <summary>
    /// Formatierung von Beträgen, Prozenten und Daten für Anzeige, Druck und XML-Dateien
    /// (deutsche Schreibweise: "1.234,56 €", "3,00 %", "31.12.2024") und das Einlesen solcher Texte.
    /// </summary>
    public static class Extensions
    {
        private static readonly CultureInfo de = new CultureInfo("de-DE");

        #region Betrag

        /// <summary>
        /// Betrag mit zwei Nachkommastellen und Eurozeichen, z. B. "1.234,56 €".
        /// </summary>
        /// <param name="d">Betrag</param>
        /// <param name="format">Darstellung, wenn der (gerundete) Betrag 0 ist: "0,00 €", "-" oder leer</param>
        /// <param name="canBeNeg">false: ein negativer Betrag wird als 0 dargestellt</param>
        public static string toEuroString(this double d, eStringFormatZero format = eStringFormatZero.value, bool canBeNeg = true)
        {
            return Formatiere(d, 2, " €", format, canBeNeg);
        }

        /// <summary>
        /// Ganzzahliger Betrag wie bei double, z. B. "1.234,00 €".
        /// </summary>
        public static string toEuroString(this int i, eStringFormatZero format = eStringFormatZero.value, bool canBeNeg = true)
        {
            return toEuroString((double)i, format, canBeNeg);
        }

        /// <summary>
        /// Betrag auf ganze Euro gerundet, z. B. "1.235 €".
        /// </summary>
        /// <param name="d">Betrag</param>
        /// <param name="mitEuroZeichen">false: ohne " €" (schmale Tabellenspalten)</param>
        /// <param name="canBeNeg">false: ein negativer Betrag wird als 0 dargestellt</param>
        public static string toEuroStringOhneCents(this double d, bool mitEuroZeichen = true, bool canBeNeg = true)
        {
            return Formatiere(d, 0, mitEuroZeichen ? " €" : "", eStringFormatZero.value, canBeNeg);
        }

        #endregion

        #region Prozent

        /// <summary>
        /// Prozentwert mit zwei Nachkommastellen, z. B. 3 → "3,00 %". Der Wert ist bereits in Prozent.
        /// </summary>
        /// <param name="d">Wert in Prozent</param>
        /// <param name="bInklusiveRelativ">true: mit " %"</param>
        public static string toProzentString(this double d, bool bInklusiveRelativ = true)
        {
            return Formatiere(d, 2, bInklusiveRelativ ? " %" : "", eStringFormatZero.value, true);
        }

        /// <summary>
        /// Ganzzahliger Prozentwert wie bei double, z. B. 5 → "5,00 %".
        /// </summary>
        public static string toProzentString(this int i, bool bInklusiveRelativ = true)
        {
            return toProzentString((double)i, bInklusiveRelativ);
        }

        /// <summary>
        /// Prozentwert mit zwei Nachkommastellen; bei 0 nach <paramref name="format"/>.
        /// </summary>
        public static string toProzentString(this double d, eStringFormatZero format)
        {
            return Formatiere(d, 2, " %", format, true);
        }

        /// <summary>
        /// Prozentwert ohne Nachkommastellen, z. B. 12,4 → "12 %".
        /// </summary>
        public static string toProzentString0(this double d, eStringFormatZero format = eStringFormatZero.value)
        {
            return Formatiere(d, 0, " %", format, true);
        }

        /// <summary>
        /// Prozentwert mit einer Nachkommastelle, z. B. "12,5 %".
        /// </summary>
        public static string toProzentString1(this double d, eStringFormatZero format = eStringFormatZero.value)
        {
            return Formatiere(d, 1, " %", format, true);
        }

        /// <summary>
        /// Prozentwert mit drei Nachkommastellen, z. B. "1,875 %".
        /// </summary>
        public static string toProzentString3(this double d, eStringFormatZero format = eStringFormatZero.value)
        {
            return Formatiere(d, 3, " %", format, true);
        }

        /// <summary>
        /// Prozentwert mit vier Nachkommastellen, z. B. "1,8750 %".
        /// </summary>
        public static string toProzentString4(this double d, bool mitProzentzeichen = true)
        {
            return Formatiere(d, 4, mitProzentzeichen ? " %" : "", eStringFormatZero.value, true);
        }

        /// <summary>
        /// Anteil (0,035) als Prozent mit zwei Nachkommastellen: "3,50 %".
        /// </summary>
        public static string toProzentString100(this double d, bool mitProzentzeichen = true)
        {
            return toProzentString(d * 100.0, mitProzentzeichen);
        }

        #endregion

        private static string Formatiere(double d, int nachkommastellen, string einheit, eStringFormatZero format, bool canBeNeg)
        {
            if (double.IsNaN(d) || double.IsInfinity(d))
            {
                d = 0;
            }
            if (!canBeNeg && d < 0)
            {
                d = 0;
            }
            d = Math.Round(d, nachkommastellen, MidpointRounding.AwayFromZero);
            if (d == 0)
            {
                // auch -0 landet hier, damit nie "-0,00 €" erscheint
                d = 0;
                if (format == eStringFormatZero.line)
                {
                    return "-";
                }
                if (format == eStringFormatZero.empty)
                {
                    return "";
                }
            }
            return d.ToString("N" + nachkommastellen, de) + einheit;
        }

        #region Datum

        /// <summary>
        /// true, wenn kein Datum gesetzt ist (DateTime.MinValue).
        /// </summary>
        public static bool IsMinValue(this DateTime d)
        {
            return d.Date == DateTime.MinValue.Date;
        }

        public static bool IsNotMinValue(this DateTime d)
        {
            return !IsMinValue(d);
        }

        /// <summary>
        /// Monate seit Christi Geburt (Jahr * 12 + Monat); die Differenz zweier Daten ergibt die
        /// Anzahl der Monate zwischen ihnen.
        /// </summary>
        public static int MonateGesamt(this DateTime d)
        {
            return d.Year * 12 + d.Month;
        }

        /// <summary>
        /// Datum in deutscher Kurzform, z. B. "31.12.2024".
        /// </summary>
        public static string toShortGermanDateString(this DateTime d)
        {
            return d.ToString("dd.MM.yyyy", de);
        }

        #endregion

        #region Einlesen

        /// <summary>
        /// Liest eine Zahl in deutscher Schreibweise ("1.234,56", "1.234,56 €", "3,5 %").
        /// Leerer Text ergibt 0.
        /// </summary>
        /// <param name="s">Text</param>
        /// <param name="werfeFehler">true: ein nicht lesbarer Text wirft eine FormatException; false: er ergibt 0</param>
        public static double toDouble(this string s, bool werfeFehler = true)
        {
            double d;
            if (LeseZahl(s, out d))
            {
                return d;
            }
            if (werfeFehler && !string.IsNullOrWhiteSpace(s))
            {
                throw new FormatException("Keine Zahl: " + s);
            }
            return 0;
        }

        /// <summary>
        /// Liest einen Betrag wie "1.234,56 €"; ein nicht lesbarer Text ergibt 0.
        /// </summary>
        public static double toBetrag(this string s)
        {
            double d;
            return LeseZahl(s, out d) ? d : 0;
        }

        /// <summary>
        /// Liest einen Prozentwert wie "5,00 %" (ergibt 5); ein nicht lesbarer Text ergibt 0.
        /// </summary>
        public static double toProzent(this string s)
        {
            double d;
            return LeseZahl(s, out d) ? d : 0;
        }

        /// <summary>
        /// Liest eine ganze Zahl; ein nicht lesbarer Text ergibt <paramref name="vorgabe"/>.
        /// </summary>
        public static int toInt(this string s, int vorgabe = 0)
        {
            int i;
            if (s != null && int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
            {
                return i;
            }
            double d;
            if (LeseZahl(s, out d) && d >= int.MinValue && d <= int.MaxValue)
            {
                return (int)Math.Round(d);
            }
            return vorgabe;
        }

        /// <summary>
        /// "True"/"False" (wie bool.ToString schreibt), "1"/"0", "ja"/"nein"; alles andere ergibt false.
        /// </summary>
        public static bool toBoolean(this string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            string t = s.Trim().ToLowerInvariant();
            return t == "true" || t == "1" || t == "ja" || t == "wahr" || t == "x";
        }

        /// <summary>
        /// Liest ein Datum in deutscher Schreibweise ("31.12.2024", auch mit Uhrzeit) oder im
        /// ISO-Format; ein nicht lesbarer Text ergibt DateTime.MinValue.
        /// </summary>
        public static DateTime toDateTime(this string s)
        {
            DateTime d;
            if (string.IsNullOrWhiteSpace(s))
            {
                return DateTime.MinValue;
            }
            if (DateTime.TryParse(s.Trim(), de, DateTimeStyles.None, out d))
            {
                return d;
            }
            if (DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            return DateTime.MinValue;
        }

        private static bool LeseZahl(string s, out double d)
        {
            d = 0;
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }
            string t = s.Replace("€", "").Replace("%", "").Replace("EUR", "").Replace("\u00a0", "").Replace(" ", "").Trim();
            if (t.Length == 0)
            {
                return false;
            }
            // ohne Komma, aber mit genau einem Punkt und nicht drei Ziffern dahinter: Dezimalpunkt
            // ("1.5" aus einer Datei in englischer Schreibweise), sonst Tausenderpunkt
            int punkt = t.IndexOf('.');
            if (t.IndexOf(',') < 0 && punkt >= 0 && punkt == t.LastIndexOf('.') && t.Length - punkt - 1 != 3)
            {
                return double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            }
            return double.TryParse(t, NumberStyles.Float | NumberStyles.AllowThousands, de, out d);
        }

        #endregion
    }
}
