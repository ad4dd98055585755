using System.Collections.Generic;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner
{
    /// <summary>
    /// Interface für eine privat- oder betriebliche-Vorsorge
    /// </summary>
    public interface IVSAVorsorge
    {
        /// <summary>
        /// Vorsorgeart 
        /// </summary>
        eVorsorgeart Vorsorgeart { get; set; }
        /// <summary>
        /// Beschreibung
        /// </summary>
        string Beschreibung { get; set; }
        /// <summary>
        /// Ordnet das Guthaben einem Anlegerbedürfnis zu (GK, KR oder KA)
        /// </summary>
        eZuordnung Zuordnung { get; set; }
        /// <summary>
        /// aktueller Rückkaufswert (Deckung oder VW im Fall Kasko)
        /// </summary>
        double Rueckkaufswert { get; set; }
        /// <summary>
        /// Prozentanteil für Nominalkapital bei Cashvorsorge Suitability
        /// </summary>
        double Anteil_Nominalkapital_Prozent { get; set; }
        /// <summary>
        /// Prozentanteil für Produktivkapital bei Cashvorsorge Suitability
        /// </summary>
        double Anteil_Produktivkapital_Prozent { get; set; }
        /// <summary>
        /// Prozentanteil für Rohstoffe bei Cashvorsorge Suitability
        /// </summary>
        double Anteil_Rohstoffe_Prozent { get; set; }
        /// <summary>
        /// Prozentanteil intrinsische Werten bei Cashvorsorge Suitability
        /// </summary>
        double Anteil_intrinsische_Werte_Prozent { get; set; }
        /// <summary>
        /// Wahr, falls die Eingaben bearbeitet werden können
        /// </summary>
        bool VorsorgeartEditingEnabled { get; }
        /// <summary>
        /// Zuordnungsliste
        /// </summary>
        IList<string> ZuordnungenListVermoegen { get; set; }
        /// <summary>
        /// Farbwert für die Anzeige in Diagrammen
        /// </summary>
        fpColor Farbe { get; set; }

    }
}
