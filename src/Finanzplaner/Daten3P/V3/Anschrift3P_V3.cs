/*
 * Carries one address between the version-3 transfer format and the core Anschrift object, in both
 * directions. ConvertToKern writes this instance's values into an existing core object, and
 * ConvertFromKern fills this instance from one and returns it. The four text fields are copied as
 * they are, and only the Bundesland goes through Bundesland3pConverter.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Daten einer Anschrift (vorzugsweise der Privatanschrift).
    /// </summary>
    public sealed class Anschrift3P_V3 : ISimpleConvertibleToKern<Anschrift>, ISimpleConvertibleFromKern<Anschrift, Anschrift3P_V3>
    {
        /// <summary>
        /// The limits in these attributes are descriptive strings, and nothing in this class checks
        /// the lengths.
        /// </summary>
        [Fall3PProp(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Die Straße (vorzugsweise) der Privatanschrift.", DatenTyp = "String", NameGUI = "Straße", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten")]
        public string Strasse { get; set; }

        [Fall3PProp(MinValue = "0 Zeichen", MaxValue = "10 Zeichen", Kommentar = "Die Hausnummer (vorzugsweise) der Privatanschrift.", DatenTyp = "String", NameGUI = "Hausnummer", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten")]
        public string Hausnummer { get; set; }

        [Fall3PProp(MinValue = "0 Zeichen", MaxValue = "10 Zeichen", Kommentar = "Die Postleitzahl (vorzugsweise) der Privatanschrift.", DatenTyp = "String", NameGUI = "PLZ", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten")]
        public string PLZ { get; set; }

        [Fall3PProp(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Der Ort (vorzugsweise) der Privatanschrift.", DatenTyp = "String", NameGUI = "Ort", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten")]
        public string Ort { get; set; }

        /// <summary>
        /// This property is nullable, so the transfer format can leave out the state, and unlike
        /// the text fields it has no GUI name or path.
        /// </summary>
        [Fall3PProp(Kommentar = "Das Bundesland (vorzugsweise) der Privatanschrift.", DatenTyp = "eBundesland3P_V3 (nullbar)")]
        public eBundesland3P_V3? Bundesland { get; set; }

        /// <summary>
        /// Überträgt die Anschrift in den Kern; nicht gelieferte Felder (null) bleiben stehen.
        /// </summary>
        public void ConvertToKern(Anschrift anschrift)
        {
            if (anschrift == null)
                return;

            // Each setter is passed as a lambda, so Fall_3PHelper decides whether the value is
            // written.
            Fall_3PHelper.ConvertToKern(Strasse, v => anschrift.Strasse = v);
            Fall_3PHelper.ConvertToKern(Hausnummer, v => anschrift.Hausnummer = v);
            Fall_3PHelper.ConvertToKern(PLZ, v => anschrift.PLZ = v);
            Fall_3PHelper.ConvertToKern(Ort, v => anschrift.Ort = v);
            // Unlike the text fields, this assignment always runs: the converter receives the
            // current core value too, and its result replaces the field.
            anschrift.Bundesland = Bundesland3pConverter.ToBundesland(Bundesland, anschrift.Bundesland);
        }

        /// <summary>
        /// Füllt diese Instanz aus der Kern-Anschrift; null, wenn keine Anschrift vorliegt.
        /// </summary>
        public Anschrift3P_V3 ConvertFromKern(Anschrift anschrift)
        {
            // A null source leaves this instance untouched.
            if (anschrift == null)
                return null;

            // This instance itself is overwritten and returned, not a copy.
            Strasse = anschrift.Strasse;
            Hausnummer = anschrift.Hausnummer;
            PLZ = anschrift.PLZ;
            Ort = anschrift.Ort;
            Bundesland = Bundesland3pConverter.FromBundesland(anschrift.Bundesland);
            return this;
        }
    }
}
