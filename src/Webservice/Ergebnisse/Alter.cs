/*
 * Holds an age-like value as Jahre, Monate and MonateGesamt, each copied field by field from the
 * matching Finanzplaner.Alter.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Alter
    {
        public Int32 Jahre;
		public Int32 Monate;
		public Int32 MonateGesamt;

        #region Methoden

        /// <summary>
        /// f must not be null. The three values are copied as given and not checked against each
        /// other.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Alter f)
        {
            Jahre = f.Jahre;
            Monate = f.Monate;
            MonateGesamt = f.MonateGesamt;
        }
        #endregion
    }
}
