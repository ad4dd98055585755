/*
 * Holds one insured-risk entry as a nullable risk enum plus two internal string identifiers, and
 * formats the entry for display.
 */
using System;
using System.Runtime.CompilerServices;
using Finanzplaner.Daten3P.VI.Enums;
using Fv = Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI
{
    public class VersichertesRisiko3P_VI : ListElement3P_VI
    {
        /// <summary>
        /// Null means no risk was chosen, and ToString then switches to the ID-based text.
        /// </summary>
        private eVersichertesRisiko3P_VI? _VersichertesRisiko;
        [Fall3PProp(Kommentar = "Versichertes Risiko", NameGUI = "Versichertes Risiko", DatenTyp = "eVersichertesRisiko3P_VI (nullbar)")]
        public eVersichertesRisiko3P_VI? VersichertesRisiko
        {
            get { return _VersichertesRisiko; }
            set { _VersichertesRisiko = value; }
        }
        private string _ID;
        /// <summary>
        /// ToString still reads this obsolete property when no risk is set, so removing it means
        /// changing ToString too.
        /// </summary>
        [Obsolete("Use FP24ID / ObjectFP24ID")]
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI) (deprecated).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _ObjectFP24ID;
        [Fall3PProp(Kommentar = "Ist internes Feld für die Verbindung zu einem Objekt (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ObjectFP24ID
        {
            get { return _ObjectFP24ID; }
            set { _ObjectFP24ID = value; }
        }

        public override string ToString()
        {
            // With a risk set, the display text is the enum item's string value from
            // StringValueEnumConverter. Without one, it is "Versichertes Risiko " followed by ID,
            // so a null ID leaves just the prefix and its trailing space.
            if (!VersichertesRisiko.HasValue)
                return "Versichertes Risiko " + ID;
            else
                return Fv.StringValueEnumConverter.GetStringValueOfEnumItem(VersichertesRisiko.Value);
        }
    }

}
