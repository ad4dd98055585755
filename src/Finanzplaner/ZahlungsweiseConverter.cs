namespace Finanzplaner
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Zahlungsweise und ihr Anzeigetext ("monatlich", "1/4 jährlich" ...), dazu die Zahl der
    /// Monate zwischen zwei Zahlungen und die Zahl der Zahlungen im Jahr.
    /// </summary>
    public sealed class ZahlungsweiseConverter : EnumConverterBase<eZahlungsweise>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eZahlungsweise)i);
        }

        public override eZahlungsweise ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        /// <summary>
        /// Auswahl für regelmäßige Zahlungen: monatlich bis jährlich
        /// </summary>
        public static List<string> EnumItemsMonatlich
        {
            get
            {
                return new List<string>()
                {
                    Convert(eZahlungsweise.Monat),
                    Convert(eZahlungsweise.Quartal),
                    Convert(eZahlungsweise.Halbjahr),
                    Convert(eZahlungsweise.Jahr)
                };
            }
        }

        /// <summary>
        /// Auswahl für Beiträge: einmalig, monatlich bis jährlich und beitragsfrei
        /// </summary>
        public static List<string> EnumItemsIphone
        {
            get
            {
                return new List<string>()
                {
                    Convert(eZahlungsweise.Einmal),
                    Convert(eZahlungsweise.Monat),
                    Convert(eZahlungsweise.Quartal),
                    Convert(eZahlungsweise.Halbjahr),
                    Convert(eZahlungsweise.Jahr),
                    Convert(eZahlungsweise.Beitragsfrei)
                };
            }
        }

        public static string Convert(eZahlungsweise e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext (auch ohne Beachtung der Groß-/Kleinschreibung) oder Name des Werts.
        /// </summary>
        public static eZahlungsweise Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eZahlungsweise e in Enum.GetValues(typeof(eZahlungsweise)))
            {
                if (string.Equals(Convert(e), t, StringComparison.OrdinalIgnoreCase) || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültige Zahlungsweise: " + s, "s");
        }

        /// <summary>
        /// Zahlweise aus einer Fenmelia-CSV-Datei: Anzeigetext, Name, Kurzform ("mtl.", "vj.", "hj.",
        /// "jhrl.") oder die Zahl der Zahlungen im Jahr (12, 4, 2, 1, 0 = einmalig).
        /// </summary>
        public static eZahlungsweise ConvertFromFenmeliaCSV(string s)
        {
            string t = (s ?? "").Trim().ToLowerInvariant().TrimEnd('.');
            switch (t)
            {
                case "12": case "mtl": case "monatl": return eZahlungsweise.Monat;
                case "6": return eZahlungsweise.ZweiMonate;
                case "4": case "vj": case "vierteljährlich": case "vierteljährl": return eZahlungsweise.Quartal;
                case "2": case "hj": case "halbjährlich": case "halbjährl": return eZahlungsweise.Halbjahr;
                case "1": case "jhrl": case "jährl": return eZahlungsweise.Jahr;
                case "0": case "einmal": case "einmalbeitrag": return eZahlungsweise.Einmal;
                case "52": return eZahlungsweise.Woche;
            }
            return Convert(s);
        }

        /// <summary>Monate zwischen zwei Zahlungen (siehe ZahlungsweiseHelper).</summary>
        public static int ConvertToMonate(eZahlungsweise e)
        {
            return ZahlungsweiseHelper.ConvertToMonate(e);
        }

        /// <summary>Zahl der Zahlungen in einem Jahr (siehe ZahlungsweiseHelper).</summary>
        public static int ZahlungenImJahr(eZahlungsweise e)
        {
            return ZahlungsweiseHelper.ZahlungenImJahr(e);
        }
    }
}
