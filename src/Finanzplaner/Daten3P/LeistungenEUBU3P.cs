/*
 * Holds the benefit data of one EUBU case as plain nullable values. Each public property reads and
 * writes exactly one private field, with no checks, conversions or side effects. The
 * Fall3PPropAttribute on each property carries descriptive metadata as strings, such as a display
 * name, a GUI path and, for some properties, MinValue and MaxValue. Nothing in this class reads
 * that metadata or enforces those ranges. Every field starts as null, so a fresh instance reports
 * each property as null until a caller sets it, and properties can be set in any order because
 * none depends on another.
 */
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// (+){ Datenklasse
    /// Entspricht dem data%LFallLeistungenEUBU.
    /// </summary>
    public sealed class LeistungenEUBU3P
    {
        #region Instanzmemberdeklarationen

        /// <summary>
        /// Both pensions start as null, and null stays distinct from 0, so an unset pension can be
        /// told apart from an entered zero.
        /// </summary>
        private Double? fRenteUeberschuss = null;
        private Double? fRenteGarantiert = null;
        /// <summary>
        /// Besides the enum members, null is a possible state, and a new instance holds null here
        /// rather than the enum's zero value.
        /// </summary>
        private Finanzplaner.Daten3P.Enums.ePflegegrad3P? fLeistungAbPflegeGrad = null;
        /// <summary>
        /// The accident and incapacity flags are tri-state: true, false or null. Each is null until
        /// a value is set, and null can also be written back to clear it.
        /// </summary>
        private Boolean? fLeistungBeiBerufsunfall = null;
        private Boolean? fLeistungBeiFreizeitunfall = null;
        private Boolean? fLeistungBeiDienstunfaehigkeit = null;
        /// <summary>
        /// Stored as entered; no scaling is applied on read or write, whatever unit the Prozent
        /// entry type in the attribute implies.
        /// </summary>
        private Double? fSteigerungImLeistungsfall = null;

        /// <summary>
        /// Die Versicherungsdauer (in Form des Endalters).
        /// </summary>
        private Dauer3P fVersicherungsdauer3P = null;

        /// <summary>
        /// Die Leistungsdauer (in Form des Endalters); kann länger als die Versicherungsdauer sein.
        /// </summary>
        private Dauer3P fLeistungsdauer = null;

        private Boolean? fAbstrakterVerweisungsverzicht = null;
        private Boolean? fBeitragsbefreiungImLeistungsfall = null;
        /// <summary>
        /// Dienstunfaehigkeitsklausel is kept in its own field next to the one behind
        /// LeistungBeiDU, and setting one never changes the other.
        /// </summary>
        private Boolean? fDienstunfaehigkeitsklausel = null;

        #endregion Instanzmemberdeklarationen

        #region Propertys

        /// <summary>
        /// Die Rente mit Überschüssen im Leistungsfall.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "mtl. Rente (.../mit Überschuss)",
            Kommentar = "Die Rente mit Überschüssen im Leistungsfall.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
            MaxValue = "20.000"
        )]
        public Double? RenteUeberschuss
        {
            // Getter and setter pass the value straight through, so a value outside the
            // attribute's 0 to 20.000 range, such as -5 or 25000, is stored unchanged.
            get { return fRenteUeberschuss; }
            set { fRenteUeberschuss = value; }
        }

        /// <summary>
        /// Die garantierte Rente im Leistungsfall.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "mtl. Rente (garantiert/...)",
            Kommentar = "Die garantierte Rente im Leistungsfall.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
            MaxValue = "20.000"
        )]
        public Double? RenteGarantiert
        {
            // Same pass-through as RenteUeberschuss. The two pensions are not compared, so a
            // guaranteed pension higher than the one with surplus is accepted.
            get { return fRenteGarantiert; }
            set { fRenteGarantiert = value; }
        }

        /// <summary>
        /// Der Pflegegrad, ab dem Leistungen an die versicherte Person gezahlt werden. 
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "ePflegegrad3P (nullbar)",
            NameGUI = "Leistung im Pflege­fall ab Pflege­grad",
            Kommentar = "Der Pflegegrad, ab dem Leistungen an die versicherte Person gezahlt werden. ",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Finanzplaner.Daten3P.Enums.ePflegegrad3P? LeistungAbPflegeGrad
        {
            // Returns whatever enum value was last set, or null.
            get { return fLeistungAbPflegeGrad; }
            set { fLeistungAbPflegeGrad = value; }
        }

        /// <summary>
        /// Dient der Simulation der Leistung beim Sachverhalt Arbeits-/Wegeunfall im Rechner Versorgungsstatus.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Leistung bei Arbeits-/Wege­unfall",
            Kommentar = "Dient der Simulation der Leistung beim Sachverhalt Arbeits-/Wegeunfall im Rechner Versorgungsstatus.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Boolean? LeistungBeiBerufsunfall
        {
            get { return fLeistungBeiBerufsunfall; }
            set { fLeistungBeiBerufsunfall = value; }
        }

        /// <summary>
        /// Same tri-state pass-through as LeistungBeiBerufsunfall, backed by its own field.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Leistung bei Freizeit­unfall",
            Kommentar = "Dient der Simulation der Leistung beim Sachverhalt Freizeitunfall im Rechner Versorgungsstatus.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Boolean? LeistungBeiFreizeitunfall
        {
            get { return fLeistungBeiFreizeitunfall; }
            set { fLeistungBeiFreizeitunfall = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Leistung bei Dienstunfähigkeit",
            Kommentar = "Gibt an, ob die Versicherung Leistung bei Dienstunfähigkeit beinhaltet.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Boolean? LeistungBeiDU
        {
            // The public name LeistungBeiDU is backed by fLeistungBeiDienstunfaehigkeit, so code
            // using the property must use the short name.
            get { return fLeistungBeiDienstunfaehigkeit; }
            set { fLeistungBeiDienstunfaehigkeit = value; }
        }

        /// <summary>
        /// Der Prozentsatz der Renten­steigerung im Leistungs­fall.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Renten­steigerung im Leistungs­fall",
            Kommentar = "Der Prozentsatz der Renten­steigerung im Leistungs­fall.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTypErfassungsstecke = Finanzplaner.Daten3P.Comparer.eValueType.Prozent
        )]
        public Double? SteigerungImLeistungsfall
        {
            get { return fSteigerungImLeistungsfall; }
            set
            {
                // The setter is a single assignment; null is accepted and clears the value.
                fSteigerungImLeistungsfall = value;
            }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Dauer3P",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die Versicherungsdauer.",
            NameGUI = "Ver­si­che­rungs­dau­er (Endalter)",
            DatenTypErfassungsstecke = Comparer.eValueType.YearsMonths
        )]
        public Dauer3P Versicherungsdauer
        {
            // Returns and stores the Dauer3P reference itself without copying it, so changes made
            // through the returned object are visible in this instance.
            get { return fVersicherungsdauer3P; }
            set { fVersicherungsdauer3P = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Dauer3P",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die Leistungsdauer (kann länger als die Versicherungsdauer sein).",
            NameGUI = "Leistungs­dauer (Endalter)",
            DatenTypErfassungsstecke = Comparer.eValueType.YearsMonths,
            MinValue = "Wert von Versicherungsdauer"
        )]
        public Dauer3P Leistungsdauer
        {
            // The attribute names the Versicherungsdauer as minimum, but this setter does not
            // compare the two. A Leistungsdauer shorter than the Versicherungsdauer, or one set
            // while Versicherungsdauer is still null, is stored as given.
            get { return fLeistungsdauer; }
            set { fLeistungsdauer = value; }
        }

        /// <summary>
        /// Tri-state flag with the same null-until-set rule as the other Boolean? properties.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "abstrakter Ver­wei­sungs­ver­zicht",
            Kommentar = "Gibt an, ob die Versicherung abstrakten Ver­wei­sungs­ver­zicht beinhaltet.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Boolean? AbstrakterVerweisungsverzicht
        {
            get { return fAbstrakterVerweisungsverzicht; }
            set { fAbstrakterVerweisungsverzicht = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Beitrags­befreiung im Leis­tungs­fall",
            Kommentar = "Gibt an, ob die Versicherung Beitrags­befreiung im Leis­tungs­fall beinhaltet.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Boolean? BeitragsbefreiungImLeistungsfall
        {
            get { return fBeitragsbefreiungImLeistungsfall; }
            set { fBeitragsbefreiungImLeistungsfall = value; }
        }

        /// <summary>
        /// Unlike the other properties of this class, the attribute here has no NameGUI or PfadGUI,
        /// yet the value is read and written the same way.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            Kommentar = "Ist internes Feld (erscheint nicht im GUI)."
        )]
        public Boolean? Dienstunfaehigkeitsklausel
        {
            get { return fDienstunfaehigkeitsklausel; }
            set { fDienstunfaehigkeitsklausel = value; }
        }

        #endregion Propertys
    }
} // Ende Namespace Finanzplaner.Daten3P
