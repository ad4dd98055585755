/*
 * Holds the household-contents benefit data in three nullable fields, each exposed by a
 * pass-through property and null until set. The properties do not depend on each other.
 * UnbegrenzteDeckung does not clear Versicherungssumme, and Wohnflaeche is not used here to derive
 * any sum. No setter checks the range strings in its attribute.
 */
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// (+){ Datenklasse
    /// Entspricht dem data%LeistungenHausrat.
    /// </summary>
    public sealed class LeistungenHausrat3P
    {
        #region Instanzmemberdeklarationen

        /// <summary>
        /// Die Versicherungssumme der Hausratversicherung.
        /// </summary>
        private Double? fVersicherungssumme = null;

        /// <summary>
        /// Die Wohnfläche.
        /// </summary>
        private Double? fWohnflaeche = null;

        /// <summary>
        /// Gibt an, ob die Hausratversicherung unbegrenzte Deckung beinhaltet.
        /// </summary>
        private Boolean? fUnbegrenzteDeckung = null;

        #endregion Instanzmemberdeklarationen

        #region Propertys

        /// <summary>
        /// Die Versicherungssumme der Hausratversicherung.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Versiche­rungs­summe",
            Kommentar = "Die Versicherungssumme der Hausratversicherung.",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
			MaxValue = "100.000.000"
        )]
        public Double? Versicherungssumme
        {
            // A value outside the attribute's 0 to 100.000.000 range is stored as given, because
            // the range is metadata only.
            get { return fVersicherungssumme; }
            set { fVersicherungssumme = value; }
        }

        /// <summary>
        /// Die Wohnfläche.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Wohn­fläche/Empfohlene Versicherungs­summe",
            Kommentar = "Die Wohnfläche.",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTypErfassungsstecke = Finanzplaner.Daten3P.Comparer.eValueType.Double2Decimals
        )]
        public Double? Wohnflaeche
        {
            // Stored at full Double precision. The Double2Decimals entry type in the attribute
            // does not round the value here, so 72.456 stays 72.456.
            get { return fWohnflaeche; }
            set { fWohnflaeche = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Unbegrenzte Deckung",
            Kommentar = "Gibt an, ob die Hausratversicherung unbegrenzte Deckung beinhaltet.",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Boolean? UnbegrenzteDeckung
        {
            // Tri-state: true, false or null, with null until a value is set.
            get { return fUnbegrenzteDeckung; }
            set { fUnbegrenzteDeckung = value; }
        }

        #endregion Propertys

    }
} // Ende Namespace Finanzplaner.Daten3P
