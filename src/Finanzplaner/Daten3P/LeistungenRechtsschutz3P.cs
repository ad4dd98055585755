/*
 * Holds the benefit data of a legal-protection policy as a plain property bag: a coverage sum with
 * its kind, an unlimited-coverage flag, and one nullable flag for each covered area of law. Every
 * property wraps a private backing field that starts as null and hands values through unchanged,
 * with no checks and no links between fields. The Fall3PProp attribute on each property attaches
 * display name, GUI path, comment, data type and, for the sum, bounds as text metadata. The class
 * is sealed, so these fields are its whole shape.
 */
using Finanzplaner.Daten3P.Enums;
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// stellt eine Liste von Leistungen eingebettet in eine Rechtsschutz3P-Versicherung dar
    /// </summary>
    public sealed class LeistungenRechtsschutz3P
    {
        /// <summary>
        /// Stays null until set; the attribute names 0 and 100.000.000 as bounds, but only as text,
        /// since the setter stores any double as given, negatives included.
        /// </summary>
        private double? _Deckungssumme = null;
        /// <summary>
        /// wie groß ist die Deckungssumme im Schadensfall?
        /// </summary>
        [Fall3PProp(
            NameGUI = "Versicherungssumme",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "???",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "100.000.000")]
        public double? Deckungssumme
        {
            get { return _Deckungssumme; }
            // Nothing here compares the sum with UnbegrenzteDeckung, so a finite sum and the
            // unlimited flag can both be set at once; this class does not keep them consistent.
            set { _Deckungssumme = value; }
        }

        /// <summary>
        /// Being a nullable enum, this holds null besides the enum members, and an integer cast to
        /// the enum that matches no defined member is stored without complaint as well.
        /// </summary>
        private eDeckungssummeArt3P? _DeckungssummeArt = null;
        /// <summary>
        /// Art der Deckungssumme
        /// </summary>
        [Fall3PProp(
            NameGUI = "???",
            PfadGUI = "???",
            Kommentar = "???",
            DatenTyp = "eDeckungssummeArt3P (nullbar)")]
        public eDeckungssummeArt3P? DeckungssummeArt
        {
            get { return _DeckungssummeArt; }
            set { _DeckungssummeArt = value; }
        }
        /// <summary>
        /// Three states: true, false and null when nothing was set; a test for == true treats null
        /// like false, while a test for == false skips null.
        /// </summary>
        private bool? _UnbegrenzteDeckung = null;
        /// <summary>
        /// die Angabe, ob unbegrenzte Deckung besteht
        /// </summary>
        [Fall3PProp(
            NameGUI = "Unbegrenzte Deckung",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Angabe, ob unbegrenzte Deckung besteht.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? UnbegrenzteDeckung
        {
            get { return _UnbegrenzteDeckung; }
            set { _UnbegrenzteDeckung = value; }
        }

        /// <summary>
        /// Each coverage flag from here on is independent: setting one never changes another, so a
        /// combination such as private but not traffic coverage is just the set of individual
        /// values.
        /// </summary>
        private bool? _PrivatRechtsschutz = null;
        /// <summary>
        /// die Angabe, ob die Versicherung Privat-Rechtsschutz beinhaltet
        /// </summary>
        [Fall3PProp(
            NameGUI = "Privat-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Privat-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? PrivatRechtsschutz
        {
            get { return _PrivatRechtsschutz; }
            set { _PrivatRechtsschutz = value; }
        }

        private bool? _VerkehrsRechtsschutz = null;
        /// <summary>
        /// die Angabe, ob die Versicherung Verkehrs-Rechtsschutz beinhaltet
        /// </summary>
        [Fall3PProp(
            NameGUI = "Verkehrs-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Verkehrs-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? VerkehrsRechtsschutz
        {
            get { return _VerkehrsRechtsschutz; }
            set { _VerkehrsRechtsschutz = value; }
        }

        /// <summary>
        /// The single field covers both the professional and the employment case named in the
        /// summary; there is no separate flag for either.
        /// </summary>
        private bool? _ArbeitsRechtsschutz = null;
        /// <summary>
        /// die Angabe, ob die Versicherung Berufs-/Arbeits-Rechtsschutz beinhaltet
        /// </summary>
        [Fall3PProp(
            NameGUI = "Berufs-/Arbeits-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Berufs-/Arbeits-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? ArbeitsRechtsschutz
        {
            get { return _ArbeitsRechtsschutz; }
            set { _ArbeitsRechtsschutz = value; }
        }

        private bool? _WohnungGrundstueckRechtsschutz = null;
        /// <summary>
        /// die Angabe, ob die Versicherung Wohnungs-/Grund­stücks-Rechtsschutz beinhaltet
        /// </summary>
        [Fall3PProp(
            NameGUI = "Wohnungs-/Grund\u00ADstücks-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Wohnungs-/Grund\u00ADstücks-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? WohnungGrundstueckRechtsschutz
        {
            get { return _WohnungGrundstueckRechtsschutz; }
            set { _WohnungGrundstueckRechtsschutz = value; }
        }

        /// <summary>
        /// Tenant coverage here and landlord coverage below are separate fields, so one may be true
        /// while the other stays null.
        /// </summary>
        private bool? _MieterRechtsschutz = null;
        /// <summary>
        /// die Angabe, ob die Versicherung Mieter/Eigentums-Rechtsschutz beinhaltet
        /// </summary>
        [Fall3PProp(
            NameGUI = "Mieter/Eigentums-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Mieter/Eigentums-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)")]
        public bool? MieterRechtsschutz
        {
            get { return _MieterRechtsschutz; }
            set { _MieterRechtsschutz = value; }
        }

        private bool? _VermieterRechtsschutz = null;
        /// <summary>
        /// die Angabe, ob die Versicherung Vermieter-Rechtsschutz beinhaltet
        /// </summary>
        [Fall3PProp(
            NameGUI = "???",
            PfadGUI = "???",
            Kommentar = "???",
            DatenTyp = "Boolean (nullbar)")]
        public bool? VermieterRechtsschutz
        {
            get { return _VermieterRechtsschutz; }
            set { _VermieterRechtsschutz = value; }
        }

        /// <summary>
        /// Although the summary speaks of private coverage including family coverage, this is a
        /// field of its own beside PrivatRechtsschutz; setting one leaves the other untouched.
        /// </summary>
        private bool? _FamilienRechtsschutz = null;
        /// <summary>
        /// die Angabe, ob die Versicherung Privat-Rechtsschutz (einschließlich Familien-Rechtsschutz) beinhaltet
        /// </summary>
        [Fall3PProp(
            NameGUI = "???",
            PfadGUI = "???",
            Kommentar = "???",
            DatenTyp = "Boolean (nullbar)")]
        public bool? FamilienRechtsschutz
        {
            get { return _FamilienRechtsschutz; }
            set { _FamilienRechtsschutz = value; }
        }
    }
}
