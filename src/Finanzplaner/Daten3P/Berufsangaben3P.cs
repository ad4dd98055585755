/*
 * Holds the occupation entered on the Beruf tab as one string property whose Fall3PProp metadata
 * gives its GUI path, label and description.
 */
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Daten des Reiters Beruf
    /// </summary>
    public sealed class Berufsangaben3P
    {
        #region Public Properties
        [Fall3PProp(PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Einkommen aus Haupt\u00ADbeschäfti\u00ADgung ...", NameGUI = "Ausgeübter Beruf", Kommentar = "Der ausgeübte Beruf der betreffenden Person.", DatenTyp = "String")]
        public string AusgeuebterBeruf { get; set; }
        #endregion
    }
}
