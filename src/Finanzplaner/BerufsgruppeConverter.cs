namespace Finanzplaner
{
    /// <summary>
    /// Fasst Berufsgruppen zu den Gruppen zusammen, nach denen Gehalts- und Vorsorgerechnungen
    /// unterscheiden (Arbeitnehmer, Beamte, Gesellschafter-Geschäftsführer, Minijobber, Selbstständige).
    /// </summary>
    public static class BerufsgruppeConverter
    {
        /// <summary>
        /// Der Anzeigetext der Berufsgruppe, z. B. "Angestellter".
        /// </summary>
        public static string Convert(eBerufsgruppe berufsgruppe)
        {
            return Finanzplaner.Allgemein.StringValueEnumConverter.GetStringValueOfEnumItem(berufsgruppe);
        }

        /// <summary>
        /// Die Berufsgruppe mit dem Anzeigetext s; ein anderer Text wirft.
        /// </summary>
        public static eBerufsgruppe Convert(string s)
        {
            foreach (eBerufsgruppe berufsgruppe in System.Enum.GetValues(typeof(eBerufsgruppe)))
            {
                if (Convert(berufsgruppe) == s)
                {
                    return berufsgruppe;
                }
            }
            throw new System.ArgumentException("Unbekannte Berufsgruppe: " + s);
        }

        /// <summary>
        /// Berufsgruppe aus einer Fenmelia-CSV-Datei: der Anzeigetext; ein anderer Text wirft.
        /// </summary>
        public static eBerufsgruppe ConvertFromFenmeliaCSV(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// Sozialversicherungspflichtiger Arbeitnehmer: Angestellter (auch im öffentlichen Dienst) oder Arbeiter.
        /// Kammerberufe, Auszubildende und Fremd-Geschäftsführer prüfen die Aufrufer eigens.
        /// </summary>
        public static bool isAN(this eBerufsgruppe berufsgruppe)
        {
            return berufsgruppe == eBerufsgruppe.Angestellter
                || berufsgruppe == eBerufsgruppe.AngestellterOeffentlichenDienst
                || berufsgruppe == eBerufsgruppe.Arbeiter;
        }

        /// <summary>
        /// Besoldeter Dienst ohne Sozialversicherungspflicht: Beamter, Richter, Staatsanwalt, Soldat.
        /// </summary>
        public static bool isBeamter(eBerufsgruppe berufsgruppe)
        {
            return berufsgruppe == eBerufsgruppe.Beamter
                || berufsgruppe == eBerufsgruppe.Richter
                || berufsgruppe == eBerufsgruppe.Staatsanwalt
                || berufsgruppe == eBerufsgruppe.Soldat_auf_Zeit
                || berufsgruppe == eBerufsgruppe.Berufssoldat;
        }

        /// <summary>
        /// Gesellschafter-Geschäftsführer (SV-frei), mit oder ohne bAV.
        /// </summary>
        public static bool isGGF(eBerufsgruppe berufsgruppe)
        {
            return berufsgruppe == eBerufsgruppe.Gesellschafter
                || berufsgruppe == eBerufsgruppe.Gesellschafter_mit_bAV;
        }

        /// <summary>
        /// Minijobber, RV-frei oder RV-pflichtig.
        /// </summary>
        public static bool isMinijobber(eBerufsgruppe berufsgruppe)
        {
            return berufsgruppe == eBerufsgruppe.Minijobber
                || berufsgruppe == eBerufsgruppe.MinijobberRVpflichtig;
        }

        /// <summary>
        /// Selbstständiger oder Freiberufler, RV-frei oder RV-pflichtig.
        /// </summary>
        public static bool isFreiberuflerSelbstaendiger(eBerufsgruppe berufsgruppe)
        {
            return berufsgruppe == eBerufsgruppe.Selbstaendiger
                || berufsgruppe == eBerufsgruppe.Freiberufler
                || isFreiberuflerSelbstaendigerRVPflichtig(berufsgruppe);
        }

        /// <summary>
        /// Selbstständiger oder Freiberufler mit Rentenversicherungspflicht.
        /// </summary>
        public static bool isFreiberuflerSelbstaendigerRVPflichtig(eBerufsgruppe berufsgruppe)
        {
            return berufsgruppe == eBerufsgruppe.Selbstaendiger_RVPflichtig
                || berufsgruppe == eBerufsgruppe.Freiberufler_RVPflichtig;
        }

        /// <summary>
        /// Die Berufsstatus-ID im Kundencenter von Evtatia, nach den Gruppen dieses Converters:
        /// 1 Arbeitnehmer, 2 Beamte, 3 Selbstständige und Freiberufler, 4 Gesellschafter-Geschäftsführer,
        /// 5 Minijobber, 0 alle übrigen.
        /// </summary>
        public static int ConvertToEvtaTia(eBerufsgruppe berufsgruppe)
        {
            if (isAN(berufsgruppe)) return 1;
            if (isBeamter(berufsgruppe)) return 2;
            if (isFreiberuflerSelbstaendiger(berufsgruppe)) return 3;
            if (isGGF(berufsgruppe)) return 4;
            if (isMinijobber(berufsgruppe)) return 5;
            return 0;
        }

        /// <summary>
        /// Der Berufsstatus als Text für das Kundencenter von Evtatia (Feld lv_berufsstatus bzw. beruf), z. B. "Angestellter".
        /// </summary>
        public static string ConvertToEvtaTia_lv_berufsstatus(eBerufsgruppe berufsgruppe)
        {
            return Convert(berufsgruppe);
        }

        /// <summary>
        /// Berufsbezeichnungen, deren weibliche Form nicht dem Anzeigetext entspricht.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> WeiblicheFormen = new System.Collections.Generic.Dictionary<string, string>
        {
            { "Angestellter", "Angestellte" }, { "Arbeitnehmer", "Arbeitnehmerin" }, { "Arbeiter", "Arbeiterin" },
            { "Auszubildender", "Auszubildende" }, { "Beamter", "Beamtin" }, { "Selbstständiger", "Selbstständige" },
            { "Freiberufler", "Freiberuflerin" }, { "Fremd-Geschäftsführer", "Fremd-Geschäftsführerin" },
            { "Minijobber", "Minijobberin" }, { "Rentner", "Rentnerin" }, { "Richter", "Richterin" },
            { "Staatsanwalt", "Staatsanwältin" }, { "Pensionär", "Pensionärin" }, { "Schüler", "Schülerin" },
            { "Soldat", "Soldatin" }, { "Berufssoldat", "Berufssoldatin" }, { "Student", "Studentin" },
            { "Bezieher", "Bezieherin" }
        };

        /// <summary>
        /// Der Anzeigetext der Berufsgruppe in der Form, die zur Anrede passt: für eine Frau das
        /// erste Wort in der weiblichen Form ("Beamtin", "Angestellte im öffentlichen Dienst"),
        /// sonst der Anzeigetext wie er ist.
        /// </summary>
        public static string GetBerufsgruppeFromAnrede(eBerufsgruppe berufsgruppe, eAnrede anrede)
        {
            string text = Convert(berufsgruppe);
            if (anrede != eAnrede.Frau || string.IsNullOrEmpty(text))
                return text;
            int ende = text.IndexOf(' ');
            string erstesWort = ende < 0 ? text : text.Substring(0, ende);
            string weiblich;
            if (!WeiblicheFormen.TryGetValue(erstesWort, out weiblich))
                return text;
            return weiblich + (ende < 0 ? string.Empty : text.Substring(ende));
        }
    }
}
