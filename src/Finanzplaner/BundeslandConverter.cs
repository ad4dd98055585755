/*
 * Converts eBundesland to its display text and back, accepting either that text or the identifier.
 * It also finds the state from an official two-letter code in CSV imports or from a postal code.
 * Text it does not recognise ends as keineAngabe rather than an exception.
 */
namespace Finanzplaner
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Bundesland und sein Anzeigetext ("Baden-Württemberg", "Berlin (Ost)" ...).
    /// </summary>
    public sealed class BundeslandConverter : EnumConverterBase<eBundesland>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eBundesland)i);
        }

        public override eBundesland ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        /// <summary>
        /// Die Anzeigetexte aller Werte in der Reihenfolge der Aufzählung
        /// </summary>
        public static List<string> EnumItems
        {
            // Built anew on every read, in the order of Enum.GetValues, so each caller gets its
            // own list.
            get
            {
                List<string> liste = new List<string>();
                foreach (eBundesland e in Enum.GetValues(typeof(eBundesland)))
                {
                    liste.Add(Convert(e));
                }
                return liste;
            }
        }

        public static string Convert(eBundesland e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext oder Name des Werts; leerer oder unbekannter Text ergibt keineAngabe.
        /// </summary>
        public static eBundesland Convert(string s)
        {
            // Null is treated like empty text, and surrounding spaces are dropped before
            // comparing.
            string t = (s ?? "").Trim();
            foreach (eBundesland e in Enum.GetValues(typeof(eBundesland)))
            {
                // Both comparisons ignore case, so " bayern " matches through the identifier
                // Bayern; the first value in numeric order that matches wins.
                if (string.Equals(Convert(e), t, StringComparison.OrdinalIgnoreCase) || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            return eBundesland.keineAngabe;
        }

        /// <summary>
        /// Bundesland aus einer Fenmelia-CSV-Datei: Text wie bei Convert oder das amtliche
        /// Kürzel ("BY", "NW" ...).
        /// </summary>
        public static eBundesland ConvertFromFenmeliaCSV(string s)
        {
            // Codes are matched after trimming and upper-casing, so "by" and " BY " both give
            // Bayern.
            switch ((s ?? "").Trim().ToUpperInvariant())
            {
                case "BW": return eBundesland.BadenWuerttemberg;
                case "BY": return eBundesland.Bayern;
                case "BB": return eBundesland.Brandenburg;
                case "HB": return eBundesland.Bremen;
                case "HH": return eBundesland.Hamburg;
                case "HE": return eBundesland.Hessen;
                case "MV": return eBundesland.MecklenburgVorpommern;
                case "NI": return eBundesland.Niedersachsen;
                case "NW": return eBundesland.NordrheinWestfalen;
                case "RP": return eBundesland.RheinlandPfalz;
                case "SL": return eBundesland.Saarland;
                case "SN": return eBundesland.Sachsen;
                case "ST": return eBundesland.SachsenAnhalt;
                case "SH": return eBundesland.SchleswigHolstein;
                case "TH": return eBundesland.Thueringen;
            }
            // Anything that is not one of the fifteen codes falls back to the text and name
            // matching of Convert, which trims the input again itself.
            return Convert(s);
        }

        /// <summary>
        /// Bundesland zur Postleitzahl aus der PLZ-Liste; keineAngabe, wenn sie dort fehlt.
        /// </summary>
        public static eBundesland GetBundeslandFromPlz(int plz)
        {
            // Zero and negative numbers give keineAngabe without a lookup.
            if (plz <= 0)
            {
                return eBundesland.keineAngabe;
            }
            // The number is padded to five digits with the invariant culture because the lookup
            // takes the postal code as text; for example, 1067 becomes "01067".
            return PLZListe.GetBundeslandFromPLZ(plz.ToString("00000", CultureInfo.InvariantCulture));
        }
    }
}
