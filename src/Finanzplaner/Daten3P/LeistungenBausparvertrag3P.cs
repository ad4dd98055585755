/*
 * Two sealed data holders for a 3P record, one for a building-savings contract and one for
 * death-benefit insurance, each keeping nullable euro amounts in private fields behind plain
 * properties. Each property carries a Fall3PProp attribute with its display name, type label,
 * description, GUI path and any bounds, all given as strings.
 */
using Newtonsoft.Json;
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Leistungen des Bausparvertrags 3P-Instanz
    /// </summary>
    public sealed class LeistungenBausparvertrag3P
    {
        #region Privates

        /// <summary>
        /// Backing field for Bausparsumme; null until a value is assigned.
        /// </summary>
        private Double? _bausparsumme;

        #endregion

        #region Properties

        /// <summary>
        /// Only a lower bound of 0 is declared here; unlike the two death-benefit amounts, no
        /// MaxValue is given.
        /// </summary>
        [Fall3PProp(

            NameGUI = "Bausparsumme",
            DatenTyp = "Double (nullbar)",
            Kommentar = "Die Bausparsumme (in €).",
            PfadGUI = "Vorsorgen + Anlagen | 4. Geldanlagen | Bearbeiten | Analyserelevant | Weitere Angaben - Bausparvertrag",
            MinValue = "0")]
        public Double? Bausparsumme
        {
            get
            {
                return _bausparsumme;
            }
            set
            {
                // The value is stored as given, so null, negatives or amounts outside the
                // attribute's bounds all pass through unchanged.
                _bausparsumme = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Leistungen der Todesfallversicherung (DD) 3P-Instanz
    /// </summary>
    public sealed class LeistungenDD3P
    {
        #region Privates

        /// <summary>
        /// The three amounts are independent; nothing here ties the guaranteed benefit to the one
        /// with surpluses or to the sum insured.
        /// </summary>
        private Double? _versicherungssumme;
        private Double? _todesfallleistungGarantiert;
        private Double? _todesfallleistungUeberschuss;

        #endregion

        #region Properties

        [Fall3PProp(

            NameGUI = "Versicherungssumme",
            DatenTyp = "Double (nullbar)",
            Kommentar = "Die Höhe der Versicherungssumme (in €).",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public Double? Versicherungssumme
        {
            get
            {
                return _versicherungssumme;
            }
            set
            {
                _versicherungssumme = value;
            }
        }

        [Fall3PProp(

            NameGUI = "Todesfall\u00ADleistung (garantiert)",
            DatenTyp = "Double (nullbar)",
            Kommentar = "Die Höhe der garantierten Todesfall\u00ADleistung (in €).",
            MaxValue = "5.000.000",
            MinValue = "0",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public Double? TodesfallleistungGarantiert
        {
            get
            {
                return _todesfallleistungGarantiert;
            }
            set
            {
                _todesfallleistungGarantiert = value;
            }
        }

        [Fall3PProp(

            NameGUI = "Todesfall\u00ADleistung (mit Überschüssen)",
            DatenTyp = "Double (nullbar)",
            Kommentar = "Die Höhe der Todesfall\u00ADleistung mit Überschüssen (in €).",
            MaxValue = "5.000.000",
            MinValue = "0",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public Double? TodesfallleistungUeberschuss
        {
            get
            {
                return _todesfallleistungUeberschuss;
            }
            set
            {
                // Stored unchecked, the same as the other setters.
                _todesfallleistungUeberschuss = value;
            }
        }
        #endregion
    }
}
