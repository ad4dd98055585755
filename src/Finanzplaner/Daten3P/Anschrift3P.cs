using Finanzplaner.Daten3P.Enums;
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Daten einer Anschrift einer Organisation.
    /// </summary>
    public sealed class Anschrift3P
    {
        /// <summary>
        /// Fields start null. The character limits in the attributes are screen metadata only; the
        /// setters accept any string.
        /// </summary>
        private string m_Strasse = null;
        private string m_Hausnummer = null;
        private string m_PLZ = null;
        private string m_Ort = null;
        private eBundesland3P? m_Bundesland = null;

        /// <summary>
        /// Initialisiert eine neue Anschrift.
        /// </summary>
        public Anschrift3P()
        {
        }

        /// <summary>
        /// Die Straße (vorzugsweise) der Privatanschrift.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Die Straße (vorzugsweise) der Privatanschrift.", DatenTyp = "String", NameGUI = "Straße", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten")]
        public string Strasse
        {
            get { return m_Strasse; }
            set { m_Strasse = value; }
        }

        /// <summary>
        /// Die Hausnummer (vorzugsweise) der Privatanschrift.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "10 Zeichen", Kommentar = "Die Hausnummer (vorzugsweise) der Privatanschrift.", DatenTyp = "String", NameGUI = "Hausnummer", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten")]
        public string Hausnummer
        {
            get { return m_Hausnummer; }
            set { m_Hausnummer = value; }
        }

        /// <summary>
        /// Die Postleitzahl (vorzugsweise) der Privatanschrift.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "10 Zeichen", Kommentar = "Die Postleitzahl (vorzugsweise) der Privatanschrift.", DatenTyp = "String", NameGUI = "PLZ", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten")]
        public string PLZ
        {
            get { return m_PLZ; }
            set { m_PLZ = value; }
        }

        /// <summary>
        /// Der Ort (vorzugsweise) der Privatanschrift.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Der Ort (vorzugsweise) der Privatanschrift.", DatenTyp = "String", NameGUI = "Ort", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten")]
        public string Ort
        {
            get { return m_Ort; }
            set { m_Ort = value; }
        }

        /// <summary>
        /// Das Bundesland (vorzugsweise) der Privatanschrift.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Das Bundesland (vorzugsweise) der Privatanschrift.", DatenTyp = "eBundesland3P (nullbar)")]
        public eBundesland3P? Bundesland
        {
            get { return m_Bundesland; }
            set { m_Bundesland = value; }
        }

        /// <summary>
        /// The check is one-sided. A null, empty or whitespace string2 never matches, while a null
        /// string1 matches any non-blank string2; an empty string1 is not a wildcard. Otherwise
        /// strings must be identical, without trimming. Examples: (null, "12") true, ("12", null)
        /// false, ("", "12") false, ("12", "12 ") false.
        /// </summary>
        private static bool AreEqual(string string1, string string2)
        {
            if (string.IsNullOrEmpty(string2?.Trim()))
                return false;

            if (string1 == null)
                return true;

            return string1 == string2;
        }

        /// <summary>
        /// Ermittelt, ob die angegebene Anschrift gleich ist zur aktuellen Anschrift.
        /// </summary>
        /// <param name="anschrift">Angabe einer anderen Anschrift, gegen die die aktuelle Anschrift geprüft werden soll.</param>
        /// <returns>Ja/Nein</returns>
        public bool Equals(Anschrift anschrift)
        {
            // Only street, house number, postal code and city are compared; Bundesland is ignored.
            // A field left null on this address matches anything non-blank on the other one, but
            // not the reverse. This is an overload, so object.Equals, GetHashCode and == keep
            // reference semantics.
            if (anschrift == null)
                return false;

            return AreEqual(Strasse, anschrift.Strasse) &&
                   AreEqual(Hausnummer, anschrift.Hausnummer) &&
                   AreEqual(PLZ, anschrift.PLZ) &&
                   AreEqual(Ort, anschrift.Ort);
        }
    }
}
