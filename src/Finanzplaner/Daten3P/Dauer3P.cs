/*
 * Stores a duration as two nullable parts, years and months, with attribute metadata on each
 * property. The setters store values as given and check no ranges.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.Comparer;
namespace Finanzplaner.Daten3P
{
    public sealed class Dauer3P
    {
        #region Felder
        /// <summary>
        /// Null leaves a part unset, which differs from zero.
        /// </summary>
        private int? _jahre;
        private int? _monate;
        #endregion
        #region Konstruktoren
        public Dauer3P()
        {
        }
        #endregion
        #region Eigenschaften
        #endregion


        [Fall3PProp(DatenTypErfassungsstecke = Comparer.eValueType.Years, MaxValue = "100", Kommentar = "Ist jeweils Teil eines zusammengesetzten Wertes (erscheint nicht solo im GUI).", DatenTyp = "Int32 (nullbar)")]
        public int? Jahre {get{ return _jahre; } set { _jahre = value; } }

        /// <summary>
        /// The attribute caps months at 11, so 18 months fits as Jahre 1 and Monate 6. The setter
        /// does not enforce this cap.
        /// </summary>
        [Fall3PProp(DatenTypErfassungsstecke = Comparer.eValueType.Months, MaxValue = "11", Kommentar = "Ist jeweils Teil eines zusammengesetzten Wertes (erscheint nicht solo im GUI).", DatenTyp = "Int32 (nullbar)")]
        public int? Monate { get { return _monate; } set { _monate = value; } }
    }
}
