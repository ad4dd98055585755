/*
 * Holds six string values for one register entry (name, street, house number, postal code, town,
 * register number) as plain get/set properties, each tagged with Fall3PProp.
 */
using System;

namespace Finanzplaner.Daten3P.VI
{
    public class Registereintrag3P_VI
    {
        private string name;
        private string strasse;
        private string hausnummer;
        private string plz;
        private string ort;
        private string registernummer;
        /// <summary>
        /// Sets no values, so every property reads null until it is assigned.
        /// </summary>
        public Registereintrag3P_VI()
        {
   
        }
        

        /// <summary>
        /// Each property's attribute sets DatenTyp to "String". The setters store any value,
        /// including null, without checking it.
        /// </summary>
        [Fall3PProp(NameGUI="",MaxValue="",PfadGUI="",Kommentar="",DatenTyp="String",MinValue="")]
        public string Name { get => name; set => name = value; }
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Strasse { get => strasse; set => strasse = value; }
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Hausnummer { get => hausnummer; set => hausnummer = value; }
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string PLZ { get => plz; set => plz = value; }
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Ort { get => ort; set => ort = value; }
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Registernummer { get => registernummer; set => registernummer = value; }
    }
}
