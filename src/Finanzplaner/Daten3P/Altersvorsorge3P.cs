/*
 * Holds the data of one retirement provision contract in nullable fields behind plain get/set
 * properties, each tagged with Fall3PPropAttribute metadata for comment, data type, GUI name and
 * GUI path. The setters store values as given, so the Min/Max values named in the attributes are
 * not applied here. IsUpdate compares this record with a Vorsorge by trying FP24ID, then
 * ExternalID, then Vertragsnummer together with the contract kind, and decides at the first rule
 * that applies.
 */
using Finanzplaner.Daten3P.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Die Daten zu einer Altersvorsorge.
    /// </summary>
    public sealed class Altersvorsorge3P : Versicherung3P
    {
        /// <summary>
        /// Null stands for "not entered" in every field, and the empty constructor sets no
        /// defaults.
        /// </summary>
        private eAltersvorsorge3P? m_ArtDerAltersvorsorge = null;
        private string m_Gesellschaft = null;
        /// <summary>
        /// The setter keeps the list reference passed in, so later changes the caller makes to that
        /// list are seen here; null and an empty list are different states.
        /// </summary>
        private List<ePerson3P> m_VersichertePersonen = null;
        private ePerson3P? m_Versicherungsnehmer = null;
        private eWertangabe3P? m_Wertangabe = null;
        /// <summary>
        /// The attribute names a range of 0 to 20.000.000, but the setter accepts any double,
        /// including negative values.
        /// </summary>
        private double? m_Rente = null;
        /// <summary>
        /// Both projections are stored independently of Rente, and nothing in this class keeps them
        /// in step with it.
        /// </summary>
        private double? m_RenteHochrechnung1 = null;
        private double? m_RenteHochrechnung2 = null;
        /// <summary>
        /// AuszahlungAb and AuszahlungBis are stored separately, and this class does not check
        /// their order against each other.
        /// </summary>
        private DateTime? m_AuszahlungAb = null;
        private DateTime? m_AuszahlungBis = null;
        /// <summary>
        /// Both benefit objects are held by reference and stay null until assigned.
        /// </summary>
        private LeistungenEUBU3P m_LeistungenEUBU = null;
        private LeistungenHinterbliebenenabsicherung3P m_LeistungenHinterbliebenenabsicherung = null;

        /// <summary>
        /// Initialisiert eine neue Altersvorsorge.
        /// </summary>
        public Altersvorsorge3P()
        {
        }

        /// <summary>
        /// Die Art der Altersvorsorge.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die Art der Altersvorsorge.", DatenTyp = "eAltersvorsorge3P (nullbar)", NameGUI = "Vertragsart", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung")]
        public eAltersvorsorge3P? ArtDerAltersvorsorge
        {
            get { return m_ArtDerAltersvorsorge; }
            set { m_ArtDerAltersvorsorge = value; }
        }

        /// <summary>
        /// Die Versicherungsgesellschaft.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die Versicherungsgesellschaft.", DatenTyp = "String", NameGUI = "Gesellschaft", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung")]
        public string Gesellschaft
        {
            get { return m_Gesellschaft; }
            set { m_Gesellschaft = value; }
        }

        /// <summary>
        /// Die versicherte(n) Person(en).
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die versicherte(n) Person(en).", DatenTyp = "Liste von ePerson3P", NameGUI = "Versicherte Person(en)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung")]
        public List<ePerson3P> VersichertePersonen
        {
            get { return m_VersichertePersonen; }
            set { m_VersichertePersonen = value; }
        }

        /// <summary>
        /// Der Versicherungsnehmer.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Der Versicherungsnehmer.", DatenTyp = "ePerson3P (nullbar)", NameGUI = "Versicherungsnehmer", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung")]
        public ePerson3P? Versicherungsnehmer
        {
            get { return m_Versicherungsnehmer; }
            set { m_Versicherungsnehmer = value; }
        }

        /// <summary>
        /// Die Grundlage für die angegebenen Werte und Leistungen.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die Grundlage für die angegebenen Werte und Leistungen.", DatenTyp = "eWertangabe3P (nullbar)", NameGUI = "Angabe zu Wert(en) / Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public eWertangabe3P? Wertangabe
        {
            get { return m_Wertangabe; }
            set { m_Wertangabe = value; }
        }

        /// <summary>
        /// Der Rentenwert.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0", MaxValue = "20.000.000", Kommentar = "Der Rentenwert.", DatenTyp = "Double (nullbar)", NameGUI = "Rente", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? Rente
        {
            get { return m_Rente; }
            set { m_Rente = value; }
        }

        /// <summary>
        /// Alternative Hochrechnung 1 des Rentenwertes.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Alternative Hochrechnung 1 des Rentenwertes.", DatenTyp = "Double (nullbar)", NameGUI = "Rente (Alternative 1)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? RenteHochrechnung1
        {
            get { return m_RenteHochrechnung1; }
            set { m_RenteHochrechnung1 = value; }
        }

        /// <summary>
        /// Alternative Hochrechnung 2 des Rentenwertes.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Alternative Hochrechnung 2 des Rentenwertes.", DatenTyp = "Double (nullbar)", NameGUI = "Rente (Alternative 2)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? RenteHochrechnung2
        {
            get { return m_RenteHochrechnung2; }
            set { m_RenteHochrechnung2 = value; }
        }

        /// <summary>
        /// Das Datum des Auszahlungsbeginns.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "01.01.1900", MaxValue = "01.01.2300", Kommentar = "Das Datum des Auszahlungsbeginns.", DatenTyp = "DateTime (nullbar)", NameGUI = "Auszahlung ab (TT.MM.JJJJ)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public DateTime? AuszahlungAb
        {
            get { return m_AuszahlungAb; }
            set { m_AuszahlungAb = value; }
        }

        /// <summary>
        /// Das Datum des Auszahlungsendes.
        /// </summary>
        [Fall3PPropAttribute(MaxValue = "01.01.2300", Kommentar = "Das Datum des Auszahlungsendes.", DatenTyp = "DateTime (nullbar)", NameGUI = "Auszahlung bis (TT.MM.JJJJ)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public DateTime? AuszahlungBis
        {
            get { return m_AuszahlungBis; }
            set { m_AuszahlungBis = value; }
        }

        /// <summary>
        /// Die Leistungen bei Berufsunfähigkeit.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die Leistungen bei Berufsunfähigkeit.", DatenTyp = "LeistungenEUBU3P", NameGUI = "Leistungen BU", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant")]
        public LeistungenEUBU3P LeistungenEUBU
        {
            get { return m_LeistungenEUBU; }
            set { m_LeistungenEUBU = value; }
        }

        /// <summary>
        /// Die Leistungen im Todesfall.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die Leistungen im Todesfall.", DatenTyp = "LeistungenHinterbliebenenabsicherung3P", NameGUI = "Leistungen Todesfall", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant")]
        public LeistungenHinterbliebenenabsicherung3P LeistungenHinterbliebenenabsicherung
        {
            get { return m_LeistungenHinterbliebenenabsicherung; }
            set { m_LeistungenHinterbliebenenabsicherung = value; }
        }

        /// <summary>
        /// Ermittelt, ob dieser Vertrag eine Aktualisierung/Dublette des 
        /// übergebenen Vertrags ist.
        /// </summary>
        /// <param name="vorsorge">Der zu prüfende Vertrag.</param>
        /// <returns>Ja/Nein</returns>
        public bool IsUpdate(Vorsorge vorsorge)
        {
            // A null argument, or one that is not an Altersvorsorge, is never a duplicate, so the
            // later rules only see retirement contracts.
            if (vorsorge == null || vorsorge.IsAltersvorsorge() == false)
                return false;

            // FP24ID decides only in the positive: equal IDs return true, while different IDs fall
            // through to the next rule instead of returning false. Empty strings count as missing
            // but whitespace does not, and == compares ordinally and case-sensitively.
            if (string.IsNullOrEmpty(FP24ID) == false && string.IsNullOrEmpty(vorsorge.FP24ID) == false)
            {
                if (FP24ID == vorsorge.FP24ID)
                    return true;
            }

            if (string.IsNullOrEmpty(ExternalID) == false && string.IsNullOrEmpty(vorsorge.ExternalID) == false)
            {
                // Once both ExternalIDs are present, they alone decide. For example, FP24ID "A"
                // against "B" with ExternalID "X" on both sides gives true, and ExternalID "X"
                // against "Y" gives false even if the contract numbers match.
                return ExternalID == vorsorge.ExternalID;
            }

            // Contract numbers are compared only when the kind from
            // Altersvorsorge3pConverter.ToVorsorgeart equals the other contract's Vorsorgeart. If
            // the kinds differ, control falls through to false.
            if (string.IsNullOrEmpty(Vertragsnummer) == false && string.IsNullOrEmpty(vorsorge.Vertragsnummer) == false)
            {
                // Wir prüfen das Feld Art (weil kann bei anderen Vorsorgen genauso sein)
                if (Altersvorsorge3pConverter.ToVorsorgeart(ArtDerAltersvorsorge, vorsorge.Vorsorgeart) == vorsorge.Vorsorgeart)
                    return (Vertragsnummer == vorsorge.Vertragsnummer);
            }

            // Reached when no identifier pair is usable, e.g. only one side has a Vertragsnummer
            // and neither has IDs.
            return false;
        }
    }
}
