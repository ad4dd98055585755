using Finanzplaner.Daten3P;
using Finanzplaner.Daten3P.Comparer;

using System;
namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Mit der Klasse Wohnung3P werden die 3P-Daten zu einer eigengenutzten Wohnung verwaltet.
    /// </summary>
    public sealed class Wohnung3P : ListElement3P
    {
		/// <summary>
		/// Die {ExternalID} ist ein internes Feld und enthält eine Nummer, anhand derer beim Update die Zuordnung der Inhalte auf der {Wohnung3P} zu einer bestimmten Wohnung vorgenommen wird.
		/// Es wird nur innerhalb der Importe aus Drittprogrammen ausgefüllt und hat daher keinen Bezug zur {ExternalID} eines {Objekt3P}.
		/// </summary>
		[Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false, DatenTyp = "String")]
		public String ExternalID { get; set; }

		/// <summary>
		/// Living area in square metres, 0 to 2000. It also serves IsUpdate as the last matching
		/// key, so a changed value can stop a flat from being matched.
		/// </summary>
		[Fall3PProp(NameGUI = "Wohnfläche",
					Kommentar = "Die Wohnfläche (in qm).",
					PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Angaben zur eigengenutzten Wohnung(en) | Wohnung ...",
					MinValue = "0",
					MaxValue = "2000",
					DatenTypErfassungsstecke = eValueType.Double2Decimals,
					DatenTyp = "Double (nullbar)")]
        public Double? Wohnflaeche { get; set; }

		[Fall3PProp(NameGUI = "Neuwert des Hausrats",
					Kommentar = "Der Neuwert des Hausrats (in €).",
					PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Angaben zur eigengenutzten Wohnung(en) | Wohnung ...",
					MinValue = "0",
					MaxValue = "10.000.000",
					DatenTyp = "Double (nullbar)")]
		public Double? NeuwertDesHausrats { get; set; }

		[Fall3PProp(NameGUI = "Wert des Hausrat geschätzt",
					Kommentar = "Gibt an, ob der Wert des Hausrats geschätzt (oder exakt ermittelt) wurde.",
					PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Angaben zur eigengenutzten Wohnung(en) | Wohnung ...",
					DatenTyp = "Boolean (nullbar)")]
		public Boolean? HausratGeschaetzt { get; set; }



        #region Helperfunktionen


        /// <summary>
        /// Methode prüft, ob das übergebene Kern-Wohnungs-Objekt ein Update des bestehenden Wohnungs-Objekts ist.
        /// </summary>
        /// <param name="wohnung"></param>
        /// <returns>True, wenn die übergebene Wohnungsinformation ein Update ist</returns>
        public Boolean IsUpdate(Wohnung wohnung)
        {
            // With nothing to compare against, the flat always counts as new.
            if (wohnung == null)
            {
                return false;
            }

			// Die externalID wird immer beschrieben, um auch "gleiche" Wohnungen,
			// die aufgrund der Wohnflächen nicht zugeordnet werden können (z. B. weil die Wohnfläche leer ist),
			// per externalID zuzuordnen.

			if (String.IsNullOrEmpty(this.ExternalID) == false
				&&
				String.IsNullOrEmpty(wohnung.ExternalID) == false)
			{
				// Beides ist beschrieben ... Alles MUSS stimmen ...
				return String.Equals(this.ExternalID, wohnung.ExternalID);
			}

			// Ab hier auf Basis des FP24ID
			if (String.IsNullOrEmpty(this.FP24ID) == false
				&&
				String.IsNullOrEmpty(wohnung.FP24ID) == false)
			{
				// Beides ist beschrieben ... Alles MUSS stimmen ...
				return String.Equals(this.FP24ID, wohnung.FP24ID);
			}

			// Last resort when neither ID pair is filled on both sides. Needs a non-null area here
			// and an exactly equal double, e.g. 85.5 matches 85.5 but not 85.50001.
			if (this.Wohnflaeche != null &&
				this.Wohnflaeche == wohnung.Wohnflaeche)
			{
				return true;
			}

			// Covers a null area here or differing areas. A flat with no IDs and no area never
			// counts as an update.
			return false;
        }


        #endregion
    }
}
