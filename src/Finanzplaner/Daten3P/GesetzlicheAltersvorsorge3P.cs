/*
 * Describes one statutory pension entitlement with its provider, insured person, benefit amounts
 * and payout start, each annotated with Fall3PProp GUI metadata, and decides whether a Vorsorge is
 * the same entitlement. FP24ID, ExternalID and Vertragsnummer are inherited rather than declared
 * here. IsUpdate tries FP24ID, then ExternalID, then contract number with type. A differing FP24ID
 * does not end the check, whereas a differing ExternalID does.
 */
using Finanzplaner.Daten3P.Enums;
using System;

namespace Finanzplaner.Daten3P
{
    public sealed class GesetzlicheAltersvorsorge3P : Versicherung3P
    {
        #region eGesetzlicheAltersvorsorge3P
        [Fall3PProp(NameGUI = "Vertragsart", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Die Art der gesetzlichen Altersvorsorge.", DatenTyp = "eGesetzlicheAltersvorsorge3P (nullbar)")]
        public eGesetzlicheAltersvorsorge3P? ArtDerVorsorge { get; set; }
        #endregion
        #region String
        [Fall3PProp(NameGUI = "Träger", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Der Name des Versicherungsträgers.", DatenTyp = "String")]
        public string Traeger { get; set; }
        #endregion
        #region ePerson3P (nullbar)
        /// <summary>
        /// A single nullable person, unlike Geldanlage3P.Kontoinhaber, which is a list.
        /// </summary>
        [Fall3PProp(NameGUI = "Versicherte Person", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Schnellerfassung", Kommentar = "Die versicherte Person.", DatenTyp = "ePerson3P (nullbar)")]
        public ePerson3P? Zuordnung { get; set; }
        #endregion
        #region eWertangabe3P (nullbar)
        [Fall3PProp(NameGUI = "Angabe zu Wert(en) / Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Grundlage für die angegebenen Werte und Leistungen.", DatenTyp = "eWertangabe3P (nullbar)")]
        public eWertangabe3P? Wertangabe { get; set; }
        #endregion
        #region Double (nullbar)
        [Fall3PProp(NameGUI = "Gesetzliche Rente", MinValue = "-20.000.000", MaxValue = "20.000.000", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Bruttorente/Bruttoauszahlung gemäß Zahlungsweise.", DatenTyp = "Double (nullbar)")]
        public double? Altersrente { get; set; }
        /// <summary>
        /// The 1% and 2% appear only in the GUI labels; the projected pensions are stored as given
        /// and are not computed in this class.
        /// </summary>
        [Fall3PProp(NameGUI = "Gesetzliche Rente (Hochrechnung 1%)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Alternative Hochrechnung 1 der Bruttorente/Bruttoauszahlung.", DatenTyp = "Double (nullbar)")]
        public double? AltersrenteHochrechnung1 { get; set; }
        [Fall3PProp(NameGUI = "Gesetzliche Rente (Hochrechnung 2%)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Alternative Hochrechnung 2 der Bruttorente/Bruttoauszahlung.", DatenTyp = "Double (nullbar)")]
        public double? AltersrenteHochrechnung2 { get; set; }
        [Fall3PProp(NameGUI = "Erwerbsminderungsrente", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Erwerbsminderungsrente.", DatenTyp = "Double (nullbar)")]
        public double? Erwerbsminderungsrente { get; set; }
        [Fall3PProp(NameGUI = "Berufsunfähigkeitsrente", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Berufsunfähigkeitsrente.", DatenTyp = "Double (nullbar)")]
        public double? Berufsunfaehigkeitsrente { get; set; }
        #endregion
        #region DateTime (nullbar)
        /// <summary>
        /// The GUI label asks only for month and year, while the value is stored as a full DateTime
        /// with the same 1900–2300 bounds as the other dates.
        /// </summary>
        [Fall3PProp(NameGUI = "Auszahlung ab (MM.JJJJ)", MinValue = "01.01.1900", MaxValue = "01.01.2300", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Monat und Jahr des Auszahlungsbeginns.", DatenTyp = "DateTime (nullbar)")]
        public DateTime? Rentenbeginn { get; set; }
        #endregion

        /// <summary>
        /// True if vorsorge is the same as this.
        /// </summary>
        public bool IsUpdate(Vorsorge vorsorge)
        {
            // Only statutory pension Vorsorgen are candidates, and a null Vorsorge returns false
            // before any of its properties are read.
            if (vorsorge is null || !vorsorge.IsGesetzlicheAltersvorsorge())
            {
                return false;
            }
            // FP24ID is checked first here, the reverse of Geldanlage3P, and only a match decides:
            // equal IDs return true, while different IDs fall through to the ExternalID test.
            if (!string.IsNullOrEmpty(FP24ID) && !string.IsNullOrEmpty(vorsorge.FP24ID))
            {
                if (FP24ID == vorsorge.FP24ID)
                {
                    return true;
                }
            }
            // This step is reached when an FP24ID is missing or the two differ, and if both
            // ExternalIDs are set they decide. For example, FP24ID "1" against "2" with ExternalID
            // "X" on both sides returns true.
            if (!string.IsNullOrEmpty(ExternalID) && !string.IsNullOrEmpty(vorsorge.ExternalID))
            {
                return ExternalID == vorsorge.ExternalID;
            }
            if (!string.IsNullOrEmpty(Vertragsnummer) && !string.IsNullOrEmpty(vorsorge.Vertragsnummer))
            {
                // Follows the same rule as Geldanlage3P: the mapped ArtDerVorsorge must equal the
                // other side's Vorsorgeart, and the contract numbers must be equal.
                return GesetzlicheAltersvorsorge3pConverter.ToVorsorgeart(ArtDerVorsorge, vorsorge.Vorsorgeart) == vorsorge.Vorsorgeart
                    && Vertragsnummer == vorsorge.Vertragsnummer;
            }
            // Reached when no key settled the match, including the case where the FP24IDs differed
            // and neither later key is filled on both sides.
            return false;
        }
    }
}
