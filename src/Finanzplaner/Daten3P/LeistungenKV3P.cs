/*
 * Holds the health-insurance benefit data: three daily sickness benefit amounts, each paired with
 * its own waiting period in days, a nullable kind of inpatient supplement, and five tri-state
 * flags. Every property is a pass-through to one private field that starts as null, so unset
 * values read as null rather than 0 or false. No property checks the MinValue and MaxValue strings
 * in its attribute. The pairs are not checked against each other either, so a waiting period may
 * be set without an amount and the reverse.
 */
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// (+){ Datenklasse
    /// Entspricht dem data%LeistungenKV.
    /// </summary>
    public sealed class LeistungenKV3P
    {
        #region Instanzmemberdeklarationen

        /// <summary>
        /// Amount and waiting period are kept in separate fields per slot: slot 1 pairs
        /// fKrankengeld1 with fKrankengeld1Karenzzeit, and slots 2 and 3 work the same way.
        /// </summary>
        private Double? fKrankengeld1 = null;
        /// <summary>
        /// Waiting periods are whole numbers held as Int32?, so a fractional number cannot be
        /// stored here.
        /// </summary>
        private Int32? fKrankengeld1Karenzzeit = null;
        private Double? fKrankengeld2 = null;
        private Int32? fKrankengeld2Karenzzeit = null;
        private Double? fKrankengeld3 = null;
        private Int32? fKrankengeld3Karenzzeit = null;

        /// <summary>
        /// Null means no supplement kind has been chosen; any enum member can be stored.
        /// </summary>
        private Finanzplaner.Daten3P.Enums.eKVStationaerZusatz3P? fStationaerZusatz = null;

        /// <summary>
        /// The five flags are independent, so setting StationaereLeistungen does not change
        /// StationaerZusatz or ChefarztBehandlung.
        /// </summary>
        private Boolean? fChefarztBehandlung = null;
        private Boolean? fZahnzusatzversicherung = null;
        private Boolean? fHeilpraktiker = null;
        private Boolean? fSehhilfen = null;
        private Boolean? fStationaereLeistungen = null;

        #endregion Instanzmemberdeklarationen

        #region Propertys

        /// <summary>
        /// Die Höhe des Krankentagegelds (in €).
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Krankentage­geld 1",
            Kommentar = "Die Höhe des Krankentagegelds (in €).",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
			MaxValue = "5000"
        )]
        public Double? Krankengeld1
        {
            // Pass-through, so a value above the attribute's 5000 or below 0 is stored unchanged.
            get { return fKrankengeld1; }
            set { fKrankengeld1 = value; }
        }

        /// <summary>
        /// Die Anzahl der Karenztage für das Krankentagegeld.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Int32 (nullbar)",
            NameGUI = "Krankentage­geld 1 (Karenzzeit)",
            Kommentar = "Die Anzahl der Karenztage für das Krankentagegeld.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTypErfassungsstecke = Comparer.eValueType.Days,
            MinValue = "0",
            MaxValue = "1000"
        )]
        public Int32? Krankengeld1Karenzzeit
        {
            // Accepts any Int32 or null. Because 0 and null are distinct, an entered zero waiting
            // period stays 0.
            get { return fKrankengeld1Karenzzeit; }
            set { fKrankengeld1Karenzzeit = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Krankentage­geld 2",
            Kommentar = "???",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
			MaxValue = "5000"
        )]
        public Double? Krankengeld2
        {
            // Same pass-through as Krankengeld1, backed by its own field.
            get { return fKrankengeld2; }
            set { fKrankengeld2 = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Int32 (nullbar)",
            NameGUI = "Krankentage­geld 2 (Karenzzeit)",
            Kommentar = "???",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTypErfassungsstecke = Comparer.eValueType.Days,
            MinValue = "0",
            MaxValue = "1000"
        )]
        public Int32? Krankengeld2Karenzzeit
        {
            get { return fKrankengeld2Karenzzeit; }
            set { fKrankengeld2Karenzzeit = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Krankentage­geld 3",
            Kommentar = "???",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
			MaxValue = "5000"
        )]
        public Double? Krankengeld3
        {
            // Third amount slot; it accepts null, 0 or any Double, independent of slots 1 and 2.
            get { return fKrankengeld3; }
            set { fKrankengeld3 = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Int32 (nullbar)",
            NameGUI = "Krankentage­geld 3 (Karenzzeit)",
            Kommentar = "???",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
            MaxValue = "1000"
        )]
        public Int32? Krankengeld3Karenzzeit
        {
            // Same rules as the other waiting periods: any Int32 or null is kept as set.
            get { return fKrankengeld3Karenzzeit; }
            set { fKrankengeld3Karenzzeit = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "eKVStationaerZusatz3P (nullbar)",
            NameGUI = "Stationäre Zusatzleistung",
            Kommentar = "???",
            PfadGUI = "???",
            DatenTypErfassungsstecke = Comparer.eValueType.Days
        )]
        public Finanzplaner.Daten3P.Enums.eKVStationaerZusatz3P? StationaerZusatz
        {
            // Returns the enum value last set, or null, with no conversion.
            get { return fStationaerZusatz; }
            set { fStationaerZusatz = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Chefarzt Behandlung",
            Kommentar = "???",
            PfadGUI = "???"
        )]
        public Boolean? ChefarztBehandlung
        {
            // Returns the stored flag, which is null until set; null can be written back to clear
            // it.
            get { return fChefarztBehandlung; }
            set { fChefarztBehandlung = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Zahnzusatz­versiche­rung",
            Kommentar = "Gibt an, ob die Versicherung eine Zahnzusatz­versiche­rung beinhaltet.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Boolean? Zahnzusatzversicherung
        {
            get { return fZahnzusatzversicherung; }
            set { fZahnzusatzversicherung = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Heilpraktiker",
            Kommentar = "???",
            PfadGUI = "???"
        )]
        public Boolean? Heilpraktiker
        {
            // Heilpraktiker and Sehhilfen are separate fields with no link to
            // Zahnzusatzversicherung.
            get { return fHeilpraktiker; }
            set { fHeilpraktiker = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Sehhilfen",
            Kommentar = "???",
            PfadGUI = "???"
        )]
        public Boolean? Sehhilfen
        {
            get { return fSehhilfen; }
            set { fSehhilfen = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "Boolean (nullbar)",
            NameGUI = "Stationär",
            Kommentar = "???",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Boolean? StationaereLeistungen
        {
            // Last of the flags; like the others, it stores true, false or null unchanged.
            get { return fStationaereLeistungen; }
            set { fStationaereLeistungen = value; }
        }

        #endregion Propertys

    }
} // Ende Namespace Finanzplaner.Daten3P
