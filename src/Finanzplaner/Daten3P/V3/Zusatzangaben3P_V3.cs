/*
 * Converts a customer's extra personal details between the third-party V3 shape and the core
 * Zusatzangaben. Nested parts (occupation, bank details, liability from activities, employer,
 * powers of attorney) are handed to their own V3 classes, and only the occupation part receives
 * the shared Fall_3PHelper. The tax number uses the same SetGet call in both directions, with
 * eDirection choosing the target. The hunting flag is mapped between bool? and the core
 * JaNeinUnbekannt value.
 */
using System;
using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.V3
{
    public sealed class Zusatzangaben3P_V3 :
        IConvertibleToKern<Zusatzangaben, Fall_3PHelper>,
        IConvertibleFromKern<Zusatzangaben, Zusatzangaben3P_V3, Fall_3PHelper>
    {
        [Fall3PProp(NameGUI = "Einkommen aus Haupt­beschäfti­gung ...",
            PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV",
            Kommentar = "Berufsangaben wie z. B. der ausgeübte Beruf der betreffenden Person.",
            DatenTyp = nameof(Berufsangaben3P),
            UseForComparisonMIRINIA = false)]
        public Berufsangaben3P_V3 Berufsangaben { get; set; }
        [Fall3PProp(Kommentar = "Bankverbindungsdaten.",
            DatenTyp = nameof(Bankverbindung3P),
            UseForComparisonMIRINIA = false)]
        public Bankverbindung3P_V3 Bankverbindung { get; set; }
        [Fall3PProp(NameGUI = "Besondere ausgeübte Tätigkeiten und Ehrenamt",
            PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung",
            Kommentar = "Enthält Informationen darüber, ob die (erwachsene) Person eine besondere Tätigkeit ausübt oder ehrenamtlich tätig ist.",
            DatenTyp = nameof(HaftungsrisikoAusTaetigkeitUndEhrenamt3P))]
        public HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3 HaftungsrisikoAusTaetigkeitUndEhrenamt { get; set; }
        [Fall3PProp(NameGUI = "Arbeitgeber - ...",
            PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber",
            Kommentar = "Der Arbeitgeber der betreffenden Person.",
            DatenTyp = nameof(Arbeitgeberangaben3P),
            UseForComparisonMIRINIA = false)]
        public Arbeitgeberangaben3P_V3 Arbeitgeber { get; set; }
        public Vollmachten3P_V3 Vollmachten { get; set; }
        [Fall3PProp(Kommentar = "Steuernummer der betreffenden Person.",
            DatenTyp = "String")]
        public string Steuernummer { get; set; }
        [Fall3PProp(NameGUI = "Jagdausübung",
            PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Jagdausübung",
            Kommentar = "Information, ob die (erwachsene) Person die Jagd ausübt.",
            DatenTyp = nameof(Boolean) + " (nullbar)")]
        public bool? JagdAusuebung { get; set; }

        [Fall3PProp(NameGUI = "Auslandsaufenthalt ausgeschlossen?",
            PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung",
            Kommentar = "Gibt an, ob die jeweilige Person einen Auslandsaufenthalt ausschließt.",
            DatenTyp = nameof(Boolean) + " (nullbar)")]

        public bool? AuslandsaufenthaltAusgeschlossen { get; set; }

        /// <summary>
        /// Writes into an existing core object. A null core object means nothing is written.
        /// </summary>
        public void ConvertToKern(Kundenverwaltung.Zusatzangaben za, Fall_3PHelper helper)
        {
            if (za == null) return;
            // The converter receives the current core value as well as this nullable flag.
            za.JagdAusuebung = Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(this.JagdAusuebung, za.JagdAusuebung);

            // Each nested part is converted only when it is present on this side. A null nested
            // part skips its call and leaves that core member as it was.
            this.Bankverbindung?.ConvertToKern(za.Bankverbindung);
            this.Arbeitgeber?.ConvertToKern(za.Arbeitgeberangaben);
            // Berufsangaben is the only nested part that has the helper passed on.
            this.Berufsangaben?.ConvertToKern(za.Berufsangaben, helper);
            this.HaftungsrisikoAusTaetigkeitUndEhrenamt?.ConvertToKern(za.HaftungsrisikoAusTaetigkeitUndEhrenamt);
            this.Vollmachten?.ConvertToKern(za.VorhandeneVollmachten);

            Fall_3PHelper.SetGet(this.Steuernummer, za.SteuerNr, v => this.Steuernummer = v, v => za.SteuerNr = v, eDirection.toKern);
        }

        /// <summary>
        /// Builds a fresh V3 instance for every nested part, so any nested objects this instance
        /// held before are replaced, not merged. A null core object returns null and changes
        /// nothing.
        /// </summary>
        public Zusatzangaben3P_V3 ConvertFromKern(Kundenverwaltung.Zusatzangaben za, Fall_3PHelper helper)
        {
            if (za == null) return null;

            this.Berufsangaben = new Berufsangaben3P_V3()?.ConvertFromKern(za.Berufsangaben, helper);
            this.Bankverbindung = new Bankverbindung3P_V3()?.ConvertFromKern(za.Bankverbindung);
            this.HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3().ConvertFromKern(za.HaftungsrisikoAusTaetigkeitUndEhrenamt);
            this.Arbeitgeber = new Arbeitgeberangaben3P_V3()?.ConvertFromKern(za.Arbeitgeberangaben);
            // Maps the core JaNeinUnbekannt value back to bool?, the reverse of the mapping in
            // ConvertToKern.
            this.JagdAusuebung = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(za.JagdAusuebung);
            this.Vollmachten = new Vollmachten3P_V3().ConvertFromKern(za.VorhandeneVollmachten);
            // The lambdas are the same as in ConvertToKern; only eDirection.fromKern differs, so
            // the direction argument alone selects which side the helper writes.
            Fall_3PHelper.SetGet(this.Steuernummer, za.SteuerNr, v => this.Steuernummer = v, v => za.SteuerNr = v, eDirection.fromKern);

            return this;
        }
    }
}
