/*
 * Holds five nullable yes/no answers about liability-relevant kinds of work and volunteering for
 * one person, each exposed through a plain property with no checks or side effects. Every property
 * carries a Fall3PProp attribute whose strings give a display name, a path under the same
 * "Haftung" capture section, a description and the type label "Boolean (nullbar)".
 */
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Sealed, so the class cannot be subclassed and its set of answers changes only by editing it
    /// here.
    /// </summary>
    public sealed class HaftungsrisikoAusTaetigkeitUndEhrenamt3P
    {
        #region private Member

        /// <summary>
        /// Each field has three states: true, false, or null while the question has not been
        /// answered; null is the starting value.
        /// </summary>
        private Boolean? _angestellterMitBesonderenAufgaben;
        private Boolean? _organEinerJuristichenPerson;
        private Boolean? _oeffentlicherDienstBeamter;
        private Boolean? _syndikusanwaltAngestellterArzt;
        private Boolean? _ehrenamt;

        #endregion private Member

        #region Konstruktoren

        /// <summary>
        /// Sets nothing, so a new instance reports null for all five answers.
        /// </summary>
        public HaftungsrisikoAusTaetigkeitUndEhrenamt3P()
        {
        }
        #endregion

        #region öffentliche Properties

        /// <summary>
        /// The setter stores any value unchanged, including null to clear an earlier answer.
        /// </summary>
        [Fall3PProp(NameGUI = "Angestellter mit besonderen Aufgaben / Betriebsbeauftragter", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt", Kommentar = "Information, ob die Person als Angestellter mit besonderen Aufgaben oder als Betriebsbeauftragter tätig ist.", DatenTyp = "Boolean (nullbar)")]
        public Boolean? AngestellterMitBesonderenAufgaben
        {
            get { return _angestellterMitBesonderenAufgaben; }
            set { _angestellterMitBesonderenAufgaben = value; }
        }

        [Fall3PProp(NameGUI = "Organ einer juristischen Personen, Körper\u00ADschaft, Vereinen", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt", Kommentar = "Information, ob die Person als Organ einer juristischen Person, einer Körper\u00ADschaft oder eines Vereins tätig ist.", DatenTyp = "Boolean (nullbar)")]
        public Boolean? OrganEinerJuristichenPerson
        {
            get { return _organEinerJuristichenPerson; }
            set { _organEinerJuristichenPerson = value; }
        }

        [Fall3PProp(NameGUI = "Angestellter öffentlicher Dienst / Beamter", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt", Kommentar = "Information, ob die Person als Angestellter oder Beamter im öffentlichen Dienst tätig ist.", DatenTyp = "Boolean (nullbar)")]
        public Boolean? OeffentlicherDienstBeamter
        {
            get { return _oeffentlicherDienstBeamter; }
            set { _oeffentlicherDienstBeamter = value; }
        }

        [Fall3PProp(NameGUI = "Syndikusanwalt / Angestellte Arzt", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt", Kommentar = "Information, ob die Person als Syndikusanwalt oder angestellter Arzt tätig ist.", DatenTyp = "Boolean (nullbar)")]
        public Boolean? SyndikusanwaltAngestellterArzt
        {
            get { return _syndikusanwaltAngestellterArzt; }
            set { _syndikusanwaltAngestellterArzt = value; }
        }

        /// <summary>
        /// Same pattern as the other four: the getter returns the stored field and the setter
        /// overwrites it.
        /// </summary>
        [Fall3PProp(NameGUI = "Ehrenamtlich tätig", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Besondere ausgeübte Tätigkeiten und Ehrenamt", Kommentar = "Information, ob die Person ehrenamtlich tätig ist.", DatenTyp = "Boolean (nullbar)")]
        public Boolean? Ehrenamt
        {
            get { return _ehrenamt; }
            set { _ehrenamt = value; }
        }
        #endregion
    }
}
