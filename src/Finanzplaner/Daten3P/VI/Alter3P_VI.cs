/*
 * Holds an age as nullable years and months, each carrying Fall3PProp metadata with its display
 * name and allowed range (0 to 120 years, 0 to 11 months). ConvertToKern hands each value to a
 * core Alter object through Fall_3PHelper.SetGet in the toKern direction.
 */
using Kern = Finanzplaner.Daten3P;

using System;
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI
{
    #region Alter

    public class Alter3P_VI : ISimpleConvertibleToKern<Alter>
	{
		[Fall3PProp(NameGUI = "Jahre",
					Kommentar = "Jahre",
					MinValue = "0",
					MaxValue = "120",
					DatenTyp = "Int32 (nullbar)")]
		public Int32? Jahre { get; set; }

		[Fall3PProp(NameGUI = "Monate",
					Kommentar = "Monate",
					MinValue = "0",
					MaxValue = "11",
					DatenTyp = "Int32 (nullbar)")]
		public Int32? Monate { get; set; }

        /// <summary>
        /// Konvertiert das Objekt in den Objektfall des Kerns
        /// </summary>
        /// <param name="alter"></param>
        public void ConvertToKern(Alter alter)
        {
            // With no target there is nothing to write to, so the method returns and leaves this
            // object unchanged.
            if (alter == null)
            {
                return;
            }

			{
				// Both current values and one setter for each side go to SetGet; the toKern
				// direction selects the core side.
				Fall_3PHelper.SetGet(this.Jahre, alter.Jahre,
                                     (n) => this.Jahre = n,
                                     (n) => alter.Jahre = n,
                                     eDirection.toKern);
			}
			{
				// Months are handled separately from years.
				Fall_3PHelper.SetGet(this.Monate, alter.Monate,
                                     (n) => this.Monate = n,
                                     (n) => alter.Monate = n,
                                     eDirection.toKern);
			}
		}
	}

    #endregion
}
