using FinanzplanerWPF.Common.Hilfsklassen;
using System;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Ein Eintrag einer Sequence: Art des Wertes, Farben und Tooltip. Die abgeleiteten Klassen
    /// tragen den Wert und setzen IsEmptyFunc.
    /// </summary>
    public abstract class EntryBase
    {
        private readonly eValueType _valueType;

        /// <summary>
        /// Entscheidet, ob der Eintrag leer ist; ohne Funktion gilt er als nicht leer.
        /// </summary>
        protected Func<bool> IsEmptyFunc;

        /// <summary>Farbe des Textes; ohne eigene Farbe setzt die Sequence ihre Vorgabe beim Hinzufügen.</summary>
        public fpColor ForegroundColor;

        public fpColor BackgroundColor;

        public fpColor BackgroundColorVerlauf;

        public string ToolTipText = "";

        protected EntryBase(eValueType valueType)
        {
            this._valueType = valueType;
        }

        public eValueType GetValueType()
        {
            return this._valueType;
        }

        public bool IsEmpty()
        {
            return this.IsEmptyFunc != null && this.IsEmptyFunc();
        }
    }
}
