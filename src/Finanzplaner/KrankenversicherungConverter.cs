/*
 * Maps each health-insurance kind to its display text and back, filters the choices offered for an
 * occupation group, and passes the statutory/private test on to KrankenversicherungHelper. The
 * base-class overrides go through the two static Convert methods, so every display text comes from
 * one place.
 */
namespace Finanzplaner
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Art der Krankenversicherung und ihr Anzeigetext, dazu die Einordnung gesetzlich/privat.
    /// </summary>
    public sealed class KrankenversicherungConverter : EnumConverterBase<eKrankenversicherung>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        /// <summary>
        /// Casts the stored number to the enum and returns that member's display text.
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eKrankenversicherung)i);
        }

        public override eKrankenversicherung ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        public static string Convert(eKrankenversicherung e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        public static eKrankenversicherung Convert(string s)
        {
            // Null becomes an empty string and surrounding spaces are cut, so " x " matches the
            // text "x".
            string t = (s ?? "").Trim();
            foreach (eKrankenversicherung e in Enum.GetValues(typeof(eKrankenversicherung)))
            {
                // Both the display text and the member name as written in code are accepted;
                // Enum.GetValues yields the members in value order, and the first match wins.
                if (Convert(e) == t || e.ToString() == t)
                {
                    return e;
                }
            }
            // The message carries the input exactly as given, before trimming.
            throw new ArgumentException("Ungültige Krankenversicherung: " + s, "s");
        }

        /// <summary>
        /// Die Auswahl für eine Berufsgruppe: freie Heilfürsorge und Beihilfe mit PKV nur für Beamte.
        /// </summary>
        public static List<string> GetEnumItems(eBerufsgruppe berufsgruppe)
        {
            List<string> liste = new List<string>();
            foreach (eKrankenversicherung e in Enum.GetValues(typeof(eKrankenversicherung)))
            {
                // For every group other than Beamter the two civil-servant kinds are skipped; the
                // remaining texts keep the enum's value order.
                if ((e == eKrankenversicherung.freie_Heilfuersorge || e == eKrankenversicherung.BeihilfeMitPKV) && berufsgruppe != eBerufsgruppe.Beamter)
                {
                    continue;
                }
                liste.Add(Convert(e));
            }
            return liste;
        }

        /// <summary>Eigene gesetzliche Krankenversicherung (siehe KrankenversicherungHelper).</summary>
        public static bool ISGKVOrFGKV(eKrankenversicherung e)
        {
            return KrankenversicherungHelper.ISGKVOrFGKV(e);
        }

        /// <summary>Privat versichert oder Beihilfe mit PKV (siehe KrankenversicherungHelper).</summary>
        public static bool ISPKVOrBeihilfe(eKrankenversicherung e)
        {
            return KrankenversicherungHelper.ISPKVOrBeihilfe(e);
        }
    }
}
