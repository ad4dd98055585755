/*
 * Holds the display-text mapping for eVersicherungssparte and the fixed line groups used by
 * selection lists and filters. Each Enum… property turns one group array into display texts, in
 * array order, through Texte and Convert. The extension methods test membership in the arrays that
 * decide filter results in VersicherungenListe. The groups overlap: the four voluntary care lines
 * sit in _pflegeOhnePflicht, _kranken and _personen, and KinderInvaliditaet is both an accident
 * line and a person line. The arrays are filled at type initialization and never changed here.
 */
namespace Finanzplaner
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Versicherungssparte und ihr Anzeigetext, dazu die Gruppen der Spartenauswahl
    /// (Haftpflicht, Unfall, BU ...) und die Einteilung in Personen- und Sachversicherungen
    /// (wie in den 3P-Daten: Personenversicherungen sind die Sparten, die eine Person absichern).
    /// </summary>
    public static class VersicherungsspartenConverter
    {
        /// <summary>
        /// KFZ and ReiseHaftpflicht are not in this array; isHaftpflicht adds them, but the
        /// EnumHaftpflicht list does not show them.
        /// </summary>
        private static readonly eVersicherungssparte[] _haftpflicht =
        {
            eVersicherungssparte.PrivatHaftpflicht, eVersicherungssparte.TierhalterHaftpflicht, eVersicherungssparte.Betreiberhaftpflicht,
            eVersicherungssparte.JagdHaftpflicht, eVersicherungssparte.GewaesserschadenHaftplficht, eVersicherungssparte.BauherrenHP,
            eVersicherungssparte.HausGrundHP, eVersicherungssparte.BerufHP, eVersicherungssparte.DienstHP, eVersicherungssparte.GewerbeHP,
            eVersicherungssparte.Wassersporthaftpflicht, eVersicherungssparte.Luftfahrthaftpflicht, eVersicherungssparte.DundO_Versicherung,
            eVersicherungssparte.Vermoegensschadenhaftpflicht
        };

        private static readonly eVersicherungssparte[] _unfall =
        {
            eVersicherungssparte.Unfallversicherung, eVersicherungssparte.KinderInvaliditaet, eVersicherungssparte.funktionelleInvaliditaetsversicherung
        };

        /// <summary>
        /// The same four lines as the EUBUVertraege filter in VersicherungenListe; the order here
        /// only sets the order of EnumBU.
        /// </summary>
        private static readonly eVersicherungssparte[] _bu =
        {
            eVersicherungssparte.Berufsunfaehigkeit, eVersicherungssparte.Erwerbsunfaehigkeit, eVersicherungssparte.DreadDisease, eVersicherungssparte.Grundfaehigkeit
        };

        private static readonly eVersicherungssparte[] _pflegeOhnePflicht =
        {
            eVersicherungssparte.Pflegetagegeldversicherung, eVersicherungssparte.Pflege_Rentenversicherung,
            eVersicherungssparte.Pflegekostenversicherung, eVersicherungssparte.Pflege_BahrRente
        };

        /// <summary>
        /// isEnumPrivateKV accepts only KrankenversicherungPrivat and Krankenzusatzversicherung,
        /// while this list also offers the care, daily-sickness, Anwartschaft and SGB_V lines for
        /// selection.
        /// </summary>
        private static readonly eVersicherungssparte[] _kranken =
        {
            eVersicherungssparte.KrankenversicherungPrivat, eVersicherungssparte.Krankenzusatzversicherung, eVersicherungssparte.Anwartschaftsversicherung,
            eVersicherungssparte.Pflegepflichtversicherung, eVersicherungssparte.Pflegetagegeldversicherung, eVersicherungssparte.Pflege_Rentenversicherung,
            eVersicherungssparte.Pflegekostenversicherung, eVersicherungssparte.Pflege_BahrRente,
            eVersicherungssparte.Krankentagegeld, eVersicherungssparte.SGB_V_Krankenversicherung
        };

        private static readonly eVersicherungssparte[] _immobilieWohnen =
        {
            eVersicherungssparte.Wohngebaeudeversicherung, eVersicherungssparte.Elementar, eVersicherungssparte.Hausrat, eVersicherungssparte.Glasbruch,
            eVersicherungssparte.Elektronik, eVersicherungssparte.Inhalt, eVersicherungssparte.Sammlungen, eVersicherungssparte.Bauleistungsversicherung,
            eVersicherungssparte.Feuerrohbauversicherung
        };

        /// <summary>
        /// Mixes accident, travel and liability lines; membership here only affects the
        /// EnumAutoReise list.
        /// </summary>
        private static readonly eVersicherungssparte[] _autoReise =
        {
            eVersicherungssparte.KFZ, eVersicherungssparte.Oldtimer, eVersicherungssparte.Insassen, eVersicherungssparte.Auslandsreise,
            eVersicherungssparte.AuslandsUnfall, eVersicherungssparte.Reiserücktritt, eVersicherungssparte.Reisegepäck, eVersicherungssparte.ReiseHaftpflicht
        };

        private static readonly eVersicherungssparte[] _todesfall =
        {
            eVersicherungssparte.RisikoLebensversicherung, eVersicherungssparte.Sterbegeld
        };

        private static readonly eVersicherungssparte[] _haustiere =
        {
            eVersicherungssparte.TierKV, eVersicherungssparte.TierLeben
        };

        /// <summary>
        /// MultiRiskPolice is also in _personen, so isPersonenversicherung is true for it and
        /// isSachversicherung false, although it is listed here beside SonstigeSachversicherung.
        /// </summary>
        private static readonly eVersicherungssparte[] _sonstigeRisiken =
        {
            eVersicherungssparte.MultiRiskPolice, eVersicherungssparte.SonstigeSachversicherung, eVersicherungssparte.SonstigePersonenversicherung
        };

        /// <summary>
        /// Sparten, die eine Person absichern (Einkommen, Gesundheit, Pflege, Leben).
        /// </summary>
        private static readonly eVersicherungssparte[] _personen =
        {
            eVersicherungssparte.Berufsunfaehigkeit, eVersicherungssparte.Erwerbsunfaehigkeit, eVersicherungssparte.DreadDisease,
            eVersicherungssparte.Grundfaehigkeit, eVersicherungssparte.KinderInvaliditaet, eVersicherungssparte.funktionelleInvaliditaetsversicherung,
            eVersicherungssparte.Insassen, eVersicherungssparte.Auslandsreise, eVersicherungssparte.MultiRiskPolice,
            eVersicherungssparte.Krankenzusatzversicherung, eVersicherungssparte.Pflegepflichtversicherung, eVersicherungssparte.Pflegetagegeldversicherung,
            eVersicherungssparte.Pflege_Rentenversicherung, eVersicherungssparte.Pflegekostenversicherung, eVersicherungssparte.Pflege_BahrRente,
            eVersicherungssparte.KrankenversicherungPrivat, eVersicherungssparte.RisikoLebensversicherung, eVersicherungssparte.Sterbegeld,
            eVersicherungssparte.SonstigePersonenversicherung, eVersicherungssparte.Anwartschaftsversicherung,
            eVersicherungssparte.Krankentagegeld, eVersicherungssparte.SGB_V_Krankenversicherung
        };

        /// <summary>
        /// Each getter builds a fresh list on every call, so a caller may modify or bind it without
        /// affecting other callers.
        /// </summary>
        public static List<string> EnumHaftpflicht { get { return Texte(_haftpflicht); } }
        public static List<string> EnumUnfall { get { return Texte(_unfall); } }
        public static List<string> EnumBU { get { return Texte(_bu); } }
        public static List<string> EnumKrankenversicherungen { get { return Texte(_kranken); } }
        public static List<string> EnumImmobilieWohnen { get { return Texte(_immobilieWohnen); } }
        public static List<string> EnumAutoReise { get { return Texte(_autoReise); } }
        /// <summary>
        /// The only single-line group, built from a new one-element array on each call.
        /// </summary>
        public static List<string> EnumJuristischeStreitigkeiten { get { return Texte(new[] { eVersicherungssparte.Rechtsschutzversicherung }); } }
        public static List<string> EnumTodesfall { get { return Texte(_todesfall); } }
        public static List<string> EnumHaustiere { get { return Texte(_haustiere); } }
        public static List<string> EnumSonstigeRisiken { get { return Texte(_sonstigeRisiken); } }

        private static List<string> Texte(IEnumerable<eVersicherungssparte> sparten)
        {
            // The method group Convert resolves to the enum overload here, because the elements
            // are eVersicherungssparte.
            return sparten.Select(Convert).ToList();
        }

        public static string Convert(eVersicherungssparte e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext (auch ohne Beachtung der Groß-/Kleinschreibung und umgebender Leerzeichen)
        /// oder Name des Werts.
        /// </summary>
        public static eVersicherungssparte Convert(string s)
        {
            // Unlike the other converters, this one also trims the stored display text, so a text
            // with surrounding spaces still parses. Both comparisons ignore case, and the first
            // value in enum order that matches wins.
            string t = (s ?? "").Trim();
            foreach (eVersicherungssparte e in Enum.GetValues(typeof(eVersicherungssparte)))
            {
                if (string.Equals(Convert(e).Trim(), t, StringComparison.OrdinalIgnoreCase) || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültige Versicherungssparte: " + s, "s");
        }

        public static bool isPersonenversicherung(this eVersicherungssparte e)
        {
            // Linear search over the 22 listed lines. Any value not listed, such as Hausrat or
            // AuslandsUnfall, counts as property insurance through isSachversicherung.
            return Array.IndexOf(_personen, e) >= 0;
        }

        /// <summary>
        /// Jede gewählte Sparte, die keine Personenversicherung ist; "bitte auswählen" ist keine.
        /// </summary>
        public static bool isSachversicherung(this eVersicherungssparte e)
        {
            // Undefiniert is excluded explicitly, because it is not in _personen and would
            // otherwise count; for example, Hausrat gives true and KrankenversicherungPrivat gives
            // false.
            return e != eVersicherungssparte.Undefiniert && !isPersonenversicherung(e);
        }

        public static bool isHaftpflicht(this eVersicherungssparte e)
        {
            // Extends the group array by two lines, so a KFZ contract matches both the
            // Haftpflichtversicherungen filter and AbsicherungKFZ.
            return Array.IndexOf(_haftpflicht, e) >= 0 || e == eVersicherungssparte.ReiseHaftpflicht || e == eVersicherungssparte.KFZ;
        }

        /// <summary>
        /// Freiwillige Pflegeversicherungen (Tagegeld, Rente, Kosten, Pflege-Bahr), ohne die
        /// Pflegepflichtversicherung.
        /// </summary>
        public static bool isPflegeOhnePflicht(this eVersicherungssparte e)
        {
            // The PflegeVersicherungen filter combines this test with a separate check for
            // Pflegepflichtversicherung.
            return Array.IndexOf(_pflegeOhnePflicht, e) >= 0;
        }

        /// <summary>
        /// Private Krankenversicherung: Vollversicherung und Zusatzversicherung.
        /// </summary>
        public static bool isEnumPrivateKV(this eVersicherungssparte e)
        {
            // Krankentagegeld, Anwartschaftsversicherung and SGB_V_Krankenversicherung are not
            // included, though all three are in _kranken.
            return e == eVersicherungssparte.KrankenversicherungPrivat || e == eVersicherungssparte.Krankenzusatzversicherung;
        }
    }
}
