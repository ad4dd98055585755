/*
 * Holds five nullable yes/no answers about liability-relevant roles and volunteer work, and copies
 * them to and from the core HaftungsrisikoAusTaetigkeitUndEhrenamt object. ConvertToKern passes
 * each value through NullableBoolConverter.ToJaNeinUnbekannt together with the core's current
 * value. ConvertFromKern reads each one back with FromJaNeinUnbekannt and returns this instance.
 * Neither direction takes a helper or an overwrite flag, so every call converts all five fields.
 */
using Finanzplaner.Daten3P.VI.Konverter;


namespace Finanzplaner.Daten3P.VI
{
    public sealed class HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI : ISimpleConvertibleToKern<HaftungsrisikoAusTaetigkeitUndEhrenamt>,
        ISimpleConvertibleFromKern<HaftungsrisikoAusTaetigkeitUndEhrenamt, HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI>
    {
        /// <summary>
        /// Each of the five properties is a nullable bool and is handed to the converter unchanged,
        /// so a null value reaches the ja/nein/unbekannt conversion as null.
        /// </summary>
        [Fall3PProp(NameGUI = "Angestellter mit besonderen Aufgaben / Betriebsbeauftragter",
            PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
            Kommentar = "Information, ob die Person als Angestellter mit besonderen Aufgaben oder als Betriebsbeauftragter tätig ist.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? AngestellterMitBesonderenAufgaben { get; set; }

        [Fall3PProp(NameGUI = "Organ einer juristischen Personen, Körper\u00ADschaft, Vereinen",
            PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
            Kommentar = "Information, ob die Person als Organ einer juristischen Person, einer Körper\u00ADschaft oder eines Vereins tätig ist.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? OrganEinerJuristichenPerson { get; set; }

        [Fall3PProp(NameGUI = "Angestellter öffentlicher Dienst / Beamter", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
            Kommentar = "Information, ob die Person als Angestellter oder Beamter im öffentlichen Dienst tätig ist.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? OeffentlicherDienstBeamter { get; set; }

        [Fall3PProp(NameGUI = "Syndikusanwalt / Angestellte Arzt", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
            Kommentar = "Information, ob die Person als Syndikusanwalt oder angestellter Arzt tätig ist.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? SyndikusanwaltAngestellterArzt { get; set; }

        [Fall3PProp(NameGUI = "Ehrenamtlich tätig", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt",
            Kommentar = "Information, ob die Person ehrenamtlich tätig ist.", DatenTyp = "Boolean (nullbar)")]
        public bool? Ehrenamt { get; set; }

        /// <summary>
        /// A null target makes the call a no-op, and the properties keep their values.
        /// </summary>
        public void ConvertToKern(HaftungsrisikoAusTaetigkeitUndEhrenamt he)
        {
            if (he == null)
                return;

            //Felder

            he.AngestellterMitBesonderenAufgaben = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(AngestellterMitBesonderenAufgaben, he.AngestellterMitBesonderenAufgaben);
            // The core object's current value is passed as the second argument, so the converter
            // sees both the local answer and the existing core answer for every field.
            he.OrganEinerJuristichenPerson = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(OrganEinerJuristichenPerson, he.OrganEinerJuristichenPerson);
            he.OeffentlicherDienstBeamter = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(OeffentlicherDienstBeamter, he.OeffentlicherDienstBeamter);
            he.SyndikusanwaltAngestellterArzt = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(SyndikusanwaltAngestellterArzt, he.SyndikusanwaltAngestellterArzt);
            // Ehrenamt is converted last, and the order of these five assignments has no effect
            // because each one touches a different field.
            he.Ehrenamt = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(Ehrenamt, he.Ehrenamt);
        }

        /// <summary>
        /// Returns null for a null source instead of an unchanged instance, so callers must check
        /// the result.
        /// </summary>
        public HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI ConvertFromKern(HaftungsrisikoAusTaetigkeitUndEhrenamt he)
        {
            if (he == null)
                return null;

            //Felder

            AngestellterMitBesonderenAufgaben = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.AngestellterMitBesonderenAufgaben);
            // Each property is overwritten only from the core value, with no look at its previous
            // local value.
            OrganEinerJuristichenPerson = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.OrganEinerJuristichenPerson);
            OeffentlicherDienstBeamter = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.OeffentlicherDienstBeamter);
            SyndikusanwaltAngestellterArzt = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.SyndikusanwaltAngestellterArzt);
            Ehrenamt = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(he.Ehrenamt);

            // The same instance, updated in place, is returned to allow call chaining.
            return this;
        }
    }
}
