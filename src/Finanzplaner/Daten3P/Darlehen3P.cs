using System.Collections.Generic;
using Finanzplaner.Daten3P.Enums;
using Finanzplaner.Finanzierungsrechner;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Bildet ein Darlehen ab.
    /// </summary>
    public sealed class Darlehen3P : ListElement3P
    {
        public Darlehen3P()
        {
        }

        /// <summary>
        /// Externe ID.
        /// </summary>
        [Fall3PProp(UseForComparison = false, DatenTyp = "String", Kommentar = "Ist internes Feld (erscheint nicht im GUI).")]
        public string ExternalID
        {
            // Marked UseForComparison = false, yet IsUpdate checks it first.
            get;
            set;
        } = null;

        /// <summary>
        /// Art des Darlehens.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Darlehenstyp",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Die Art des Darlehens.",
            DatenTyp = "eDarlehenTyp3P (nullbar)")]
        public eDarlehenTyp3P? ArtDesDarlehens
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Immobilien-ID
        /// </summary>
        [Fall3PProp(NameGUI = "Immobilie", PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen", Kommentar = "Zuordnung zu einer Immobilie", DatenTyp = "string", UseForComparison = false)]
        public string ImmobilienID
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Darlehensgeber.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Darlehensgeber",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Der Darlehensgeber.",
            DatenTyp = "String")]
        public string Darlehensgeber
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Darlehensnummer.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Darlehensnummer",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Die Darlehensnummer.",
            DatenTyp = "String")]
        public string Darlehensnummer
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Darlehensnehmer.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Darlehensnehmer",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Angaben zum Darlehen",
            Kommentar = "Der Darlehensnehmer.",
            DatenTyp = "Liste von ePerson3P")]
        public List<ePerson3P> Darlehensnehmer
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Darlehensstand.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Darlehensstand (aktuelle Restschuld)",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen",
            Kommentar = "Die aktuelle Restschuld.",
            DatenTyp = "Double (nullbar)")]
        public double? AktuelleRestschuld
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Annuität (Rate).
        /// </summary>
        [Fall3PProp(
            NameGUI = "Annuität / Rate (innerhalb Sollzinsbindung)",
            MaxValue = "20.000.000",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen",
            Kommentar = "Die Annuität/Rate innerhalb Sollzinsbindung.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0")]
        public double? Annuitaet
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Sollzinssatz.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Sollzinssatz (pro Jahr)",
            MaxValue = "20",
            PfadGUI = "Darlehen | Bearbeiten | Analyserelevant | Darlehen, Zahlungen",
            Kommentar = "Der Sollzinssatz p. a.",
            DatenTyp = "Double (nullbar)",
            MinValue = "0")]
        public double? SollZinssatz
        {
            get;
            set;
        } = null;

        /// <summary>
        /// Bestimmt, ob ein übergebenes Darlehens-Objekt für dasselbe GF wie diese 3P-Informationen gedacht
        /// sind.
        /// </summary>
        /// <param name="darlehen">Das Darlehens-Objekt des Geschäftfalls.</param>
        /// <returns>True, bei Identität. Andernfalls bzw. im Fehlerfalle falsch.</returns>
        public bool IsUpdate(Finanzierungsrechner.Finanzierungsrechner darlehen)
        {
            // Null returns false instead of throwing.
            if (darlehen == null)
            { // Kann nicht funktionieren.
                return false;
            }

            // Interne Felder per ID überprüfen.
            if (!string.IsNullOrEmpty(ExternalID))
            {
                // From here on darlehen.Eingaben is read without a null check, so it must be set.
                // When both external IDs are set, they alone decide the result, as in
                // Beteiligung3P.
                if (!string.IsNullOrEmpty(darlehen.Eingaben.ExternalID))
                {
                    return ExternalID == darlehen.Eingaben.ExternalID;
                }
            }
            if (!string.IsNullOrEmpty(FP24ID))
            {
                if (!string.IsNullOrEmpty(darlehen.Eingaben.FP24ID))
                {
                    // Same rule for FP24ID; reached only when an external ID is missing on either
                    // side.
                    return FP24ID == darlehen.Eingaben.FP24ID;
                }
            }

            // Kombinationsmöglichkeit für die Zuweisung.
            // Im API-3P wurde z. B. weniger Information mitgegeben als im GUI vorgegeben wird, sodass prüfen
            // (zunächst) nur über das, was im API-3P-Paket ist, geht.
            if (!string.IsNullOrEmpty(Darlehensnummer))
            {
                // Fallback for partner data with fewer details than the GUI requires. It needs a
                // non-empty loan number on both sides and is reached only when neither ID pair was
                // usable.
                if (!string.IsNullOrEmpty(darlehen.Eingaben.Darlehensnummer))
                {
                    if (DarlehenTypsSindGleich(darlehen.Eingaben.DarlehenTyp))
                    {
                        if (Darlehensnummer == darlehen.Eingaben.Darlehensnummer)
                        {
                            // Type, number and lender must all agree. The lender is compared with
                            // ==, so two null lenders count as equal: number "123", same type and
                            // no lender on either side gives true.
                            return darlehen.Eingaben.Darlehensgeber == Darlehensgeber;
                        }
                    }
                }
            }
            // Any failed step in the fallback ends here too, so false covers both "different loan"
            // and "cannot be decided".
            return false; // Kann nicht entschieden werden.
        }

        /// <summary>
        /// Bestimmt, ob der 3P-Darlehenstyp dem unserer Darlehen entspricht.
        /// </summary>
        /// <returns>True, bei Identität.</returns>
        /// <param name="darlehensTyp">Der unserer Darlehen (eDarlehenTyp).</param>
        private bool DarlehenTypsSindGleich(eDarlehenTyp darlehensTyp)
        {
            // ArtDesDarlehens may be null; it goes to the converter together with the existing
            // type, and only the converted result is compared with that type.
            return DarlehenTyp3pConverter.ToDarlehenTyp(ArtDesDarlehens, darlehensTyp) == darlehensTyp;
        }
    }
}
