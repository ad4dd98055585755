/*
 * Holds one register entry's name, address parts and register number as plain settable strings,
 * each tagged with a Fall3PPropAttribute that declares its data type as String.
 */
namespace Finanzplaner.Daten3P.V3
{
    public class Registereintrag3P_V3
    {
        /// <summary>
        /// The empty constructor leaves every property null until a caller assigns it.
        /// </summary>
        public Registereintrag3P_V3()
        {
        }
        [Fall3PPropAttribute(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
		public string Name{get;set;}
        [Fall3PPropAttribute(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
		public string Strasse{get;set;}
        [Fall3PPropAttribute(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
		public string Hausnummer{get;set;}
        [Fall3PPropAttribute(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
		public string PLZ{get;set;}
        [Fall3PPropAttribute(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
		public string Ort{get;set;}
        [Fall3PPropAttribute(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
		public string Registernummer{get;set;}
	}
}
