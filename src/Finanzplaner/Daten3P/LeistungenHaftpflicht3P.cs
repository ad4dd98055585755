/*
 * Holds the liability benefit data as nullable values, with one private field behind each public
 * property, all null until set. DeckungssummeArt and the four sums are stored side by side and
 * never reconciled. Choosing a kind of sum neither clears nor fills any amount, so a pauschal Art
 * with filled Personenschäden, Sachschäden and Vermögensschäden amounts is kept as it is. The
 * MinValue and MaxValue strings in the attributes are metadata only, and no setter checks them.
 */
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// (+){ Datenklasse
    /// Entspricht dem data%LeistungenHaftpflicht.
    /// </summary>
    public sealed class LeistungenHaftpflicht3P
    {
        #region Instanzmemberdeklarationen

        /// <summary>
        /// Null means no kind has been chosen yet, which is not the same as any enum member.
        /// </summary>
        private Finanzplaner.Daten3P.Enums.eDeckungssummeArt3P? fDeckungssummeArt = null;
        /// <summary>
        /// The lump sum and the three split sums are independent fields. Their total is not derived
        /// here, nor is it checked against the lump sum.
        /// </summary>
        private Double? fDeckungssummePauschal = null;
        private Double? fDeckungssummePersonenschaeden = null;
        private Double? fDeckungssummeSachschaeden = null;
        private Double? fDeckungssummeVermoegensschaeden = null;

        /// <summary>
        /// Kaskoversicherung is held in this class next to the coverage sums but is not linked to
        /// them.
        /// </summary>
        private Finanzplaner.Daten3P.Enums.eKaskoversicherung3P? fKaskoversicherung = null;

        #endregion Instanzmemberdeklarationen

        #region Propertys

        [Fall3PPropAttribute
        (
            DatenTyp = "eDeckungssummeArt3P (nullbar)",
            NameGUI = "Deckungssumme Art",
            Kommentar = "Die Art der Deckungssumme (pauschal, Personen/Sach/Vermögen oder unbegrenzt).",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Finanzplaner.Daten3P.Enums.eDeckungssummeArt3P? DeckungssummeArt
        {
            // Stores any enum value or null without touching the sum properties below.
            get { return fDeckungssummeArt; }
            set { fDeckungssummeArt = value; }
        }

        /// <summary>
        /// Die pauschale Deckungssumme.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Pauschale Deckung",
            Kommentar = "Die pauschale Deckungssumme.",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
            MaxValue = "100.000.000"
        )]
        public Double? DeckungssummePauschal
        {
            // Pass-through, so a value above the attribute's 100.000.000 limit, for example
            // 150000000, is stored unchanged.
            get { return fDeckungssummePauschal; }
            set { fDeckungssummePauschal = value; }
        }

        /// <summary>
        /// Die Deckungssumme bei Personenschäden.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Personenschäden",
            Kommentar = "Die Deckungssumme bei Personenschäden.",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
            MaxValue = "100.000.000"
        )]
        public Double? DeckungssummePersonenschaeden
        {
            // Personenschäden, Sachschäden and Vermögensschäden each default to null, and a null
            // sum and a zero sum are distinct values.
            get { return fDeckungssummePersonenschaeden; }
            set { fDeckungssummePersonenschaeden = value; }
        }

        /// <summary>
        /// Die Deckungssumme bei Sachschäden.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Sachschäden",
            Kommentar = "Die Deckungssumme bei Sachschäden.",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
			MaxValue = "100.000.000"
        )]
        public Double? DeckungssummeSachschaeden
        {
            get { return fDeckungssummeSachschaeden; }
            set { fDeckungssummeSachschaeden = value; }
        }

        /// <summary>
        /// Die Deckungssumme bei Vermögensschäden.
        /// </summary>
        [Fall3PPropAttribute
        (
            DatenTyp = "Double (nullbar)",
            NameGUI = "Vermögensschäden",
            Kommentar = "Die Deckungssumme bei Vermögensschäden.",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            MinValue = "0",
			MaxValue = "100.000.000"
        )]
        public Double? DeckungssummeVermoegensschaeden
        {
            // Last of the three split sums; like the others, it accepts null to clear it.
            get { return fDeckungssummeVermoegensschaeden; }
            set { fDeckungssummeVermoegensschaeden = value; }
        }

        [Fall3PPropAttribute
        (
            DatenTyp = "eKaskoversicherung3P (nullbar)",
            NameGUI = "Kaskoversicherung",
            Kommentar = "Art der Kaskoversicherung (Vollkasko, Teilkasko oder keine).",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)"
        )]
        public Finanzplaner.Daten3P.Enums.eKaskoversicherung3P? Kaskoversicherung
        {
            // Returns the enum value last set, or null.
            get { return fKaskoversicherung; }
            set { fKaskoversicherung = value; }
        }

        #endregion Propertys
    }
} // Ende Namespace Finanzplaner.Daten3P
