using System.Collections.Generic;

namespace Finanzplaner.Daten3P.Comparer
{
    /// <summary>
    /// Ein Knoten des Vergleichsbaums (<see cref="Fall3PComparer.RootEntry"/>): innere Knoten tragen
    /// ihre Kinder in Entries, Blätter die Werte beider Seiten als Text. UpdateValue ist der Wert, der
    /// übernommen wird (zunächst TargetValue).
    /// </summary>
    public class RecEntry
    {
        public RecEntry()
        {
            Entries = new Dictionary<string, RecEntry>();
            IsAccepted = true;
        }

        public Dictionary<string, RecEntry> Entries { get; set; }

        public eValueType ValueType { get; set; }

        public string Label { get; set; }

        public string SourceValue { get; set; }

        public string TargetValue { get; set; }

        public string UpdateValue { get; set; }

        public bool IsDate { get; set; }

        public List<string> EnumValues { get; set; }

        public bool UseForComparisonMIRINIA { get; set; }

        /// <summary>
        /// Ob der Knoten im Vergleich der Ruhestandsplanung zählt (wie UseForComparisonRp der Attribute).
        /// </summary>
        public bool UseForComparisonRp { get; set; }

        /// <summary>
        /// Ob der Knoten im Vergleich der bAV zählt (wie UseForComparisonBav der Attribute).
        /// </summary>
        public bool UseForComparisonBav { get; set; }

        /// <summary>
        /// Ob der Unterschied übernommen wird (zunächst ja).
        /// </summary>
        public bool IsAccepted { get; set; }

        /// <summary>
        /// Ob sich dieser Knoten unterscheidet; gesetzt von <see cref="UpdateIsDifferent"/>.
        /// </summary>
        public bool IsDifferent { get; private set; }

        /// <summary>
        /// Bestimmt IsDifferent für diesen Knoten und alle darunter: ein Blatt unterscheidet sich,
        /// wenn seine Werte verschieden sind (null und "null" gelten als gleich), ein innerer Knoten,
        /// wenn sich eines seiner Kinder unterscheidet.
        /// </summary>
        public bool UpdateIsDifferent()
        {
            if (Entries != null && Entries.Count > 0)
            {
                bool different = false;
                foreach (RecEntry child in Entries.Values)
                {
                    if (child != null && child.UpdateIsDifferent())
                        different = true;
                }
                IsDifferent = different;
            }
            else
            {
                IsDifferent = Normalize(SourceValue) != Normalize(TargetValue);
            }
            return IsDifferent;
        }

        private static string Normalize(string value)
        {
            return value == "null" ? null : value;
        }
    }
}
