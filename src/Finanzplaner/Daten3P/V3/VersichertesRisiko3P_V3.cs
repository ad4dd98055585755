/*
 * Describes one insured risk as a list element: a nullable risk kind plus two internal ID strings,
 * with no conversion or matching code of its own. ToString shows the kind's string value when one
 * is set, and otherwise a fallback text built from the obsolete ID.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;
using System;

namespace Finanzplaner.Daten3P.V3
{
    public class VersichertesRisiko3P_V3 : ListElement3P_V3
    {
        public VersichertesRisiko3P_V3()
        { }

        #region Member

        private eVersichertesRisiko3P_V3? versichertesRisiko;
        [Fall3PProp(Kommentar = "Versichertes Risiko", NameGUI = "Versichertes Risiko", DatenTyp = "eVersichertesRisiko3P_V3 (nullbar)")]
        public eVersichertesRisiko3P_V3? VersichertesRisiko
        {
            get { return versichertesRisiko; }
            set { versichertesRisiko = value; }
        }

        #endregion

        #region Internal

        /// <summary>
        /// ToString still reads this property for its fallback text, so removing it would change
        /// that text.
        /// </summary>
        [Obsolete("Use FP24ID / ObjectFP24ID")]
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI) (deprecated).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ID { get; set; }

        /// <summary>
        /// Links this risk to its insured object in the core model. Excluded from the MIRINIA
        /// comparison.
        /// </summary>
        private string objectFP24ID;
        /// <summary>
        /// Ist intern und benötigt, um ObjektVersichertes im KernObjekt auffinden zu können
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld für die Verbindung zu einem Objekt (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string ObjectFP24ID
        {
            get { return objectFP24ID; }
            set { objectFP24ID = value; }
        }
        #endregion

        /// <summary>
        /// Example: with no risk kind and ID "7" the text is "Versichertes Risiko 7"; if ID is null
        /// too, the text ends in a space.
        /// </summary>
        public override string ToString() => (this.VersichertesRisiko.HasValue) ? Allgemein.StringValueEnumConverter.GetStringValueOfEnumItem(VersichertesRisiko.Value) : "Versichertes Risiko " + ID;
    }
}
