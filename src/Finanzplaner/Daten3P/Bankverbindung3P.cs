/*
 * Holds one bank connection as four settable string properties, each tagged with Fall3PProp
 * metadata giving a maximum length as text, a GUI path, a description and a data type.
 */
using System;
using Finanzplaner.Daten3P;

namespace Finanzplaner.Daten3P
{
    public sealed class Bankverbindung3P
    {
        /// <summary>
        /// MaxValue is descriptive text such as "34 Zeichen", and nothing in this class checks or
        /// trims assigned values; the GUI path of every property here holds a note rather than a
        /// location.
        /// </summary>
        [Fall3PProp(MaxValue = "34 Zeichen", PfadGUI = "[Die Daten der Bankverbindung wurden aus Datenschutzgründen aus dem GUI entfernt.]", Kommentar = "Die Internationale Bankkontonummer (engl.: International Bank Account Number, kurz: IBAN).", DatenTyp = "String")]
        public string IBAN { get; set; }
        [Fall3PProp(MaxValue = "30 Zeichen", PfadGUI = "[Die Daten der Bankverbindung wurden aus Datenschutzgründen aus dem GUI entfernt.]", Kommentar = "Das Geschäftskennzeichen (engl.: Business Identifier Code, kurz: BIC).", DatenTyp = "String")]
        public string BIC { get; set; }
        [Fall3PProp(MaxValue = "100 Zeichen", PfadGUI = "[Die Daten der Bankverbindung wurden aus Datenschutzgründen aus dem GUI entfernt.]", Kommentar = "Der Name des Geldinstituts.", DatenTyp = "String")]
        public string Institut { get; set; }
        [Fall3PProp(MaxValue = "100 Zeichen", PfadGUI = "[Die Daten der Bankverbindung wurden aus Datenschutzgründen aus dem GUI entfernt.]", Kommentar = "Der Vor- und Nachname des Kontoinhabers.", DatenTyp = "String")]
        public string Inhaber { get; set; }
    }
}
