using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Eine Datenreihe eines Diagramms: ihre Einträge in der Reihenfolge der X-Achse und die
    /// Farben, die neue Einträge ohne eigene Farbe bekommen.
    /// </summary>
    public abstract class SequenceBase<T> : ISequenceBase where T : EntryBase
    {
        private readonly eSequenceType _sequenceType;
        private readonly eValueType _valueType;

        /// <summary>
        /// Wertereihen (Balken, Linien, Texte über den Balken) werden gezeichnet und können als
        /// leer entfernt werden; Achsenbeschriftungen nicht.
        /// </summary>
        public readonly bool IsValueSequence;

        public List<T> EntriesList = new List<T>();

        public fpColor DefaultForegroundColor;

        public fpColor DefaultBackgroundColor;

        public fpColor DefaultBackgroundColorVerlauf;

        public string BeschriftungLegende { get; set; } = "";

        protected SequenceBase(eSequenceType sequenceType, bool isValueSequence, eValueType valueType)
        {
            this._sequenceType = sequenceType;
            this.IsValueSequence = isValueSequence;
            this._valueType = valueType;
        }

        /// <summary>
        /// Fügt einen Eintrag hinzu; fehlende Farben kommen aus den Vorgaben der Sequence.
        /// </summary>
        public void Add(T entry)
        {
            entry.ForegroundColor = entry.ForegroundColor ?? this.DefaultForegroundColor;
            entry.BackgroundColor = entry.BackgroundColor ?? this.DefaultBackgroundColor;
            entry.BackgroundColorVerlauf = entry.BackgroundColorVerlauf ?? this.DefaultBackgroundColorVerlauf;
            this.EntriesList.Add(entry);
        }

        public List<T> GetEntriesList()
        {
            return this.EntriesList;
        }

        /// <summary>
        /// Leer ist die Sequence, wenn sie keinen Eintrag oder nur leere Einträge hat.
        /// </summary>
        public bool IsEmpty()
        {
            return this.EntriesList.All(e => e.IsEmpty());
        }

        public eValueType GetValueType()
        {
            return this._valueType;
        }

        public eSequenceType GetSequenceType()
        {
            return this._sequenceType;
        }
    }
}
