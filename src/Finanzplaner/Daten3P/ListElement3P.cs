using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// stellt ein Element in einer Liste dar
    /// </summary>
    public class ListElement3P
    {
        /// <summary>
        /// Each new instance gets a fresh Guid string. The setter replaces it without checking, and
        /// UseForComparison false keeps it out of comparisons.
        /// </summary>
        private string _FP24ID = Guid.NewGuid().ToString();
        /// <summary>
        /// eine eindeutige Identifikation des Listen-Elementes
        /// </summary>
        [Fall3PProp(
            DatenTyp = "String",
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            UseForComparison = false)]
        public string FP24ID
        {
            get { return _FP24ID; }
            set { _FP24ID = value; }
        }
    }
}
