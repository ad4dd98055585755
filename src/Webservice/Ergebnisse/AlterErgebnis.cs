using System;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// A computed age or duration as years, months and total months.
    /// </summary>
    [Serializable]
    public class AlterErgebnis
    {
        public Int32 Jahre;
        public Int32 Monate;
        public Int32 MonateGesamt;

        #region Methoden

        public void fromFinanzplanerKern(Finanzplaner.AlterErgebnis f)
        {
            Jahre = f.Jahre;
            Monate = f.Monate;
            MonateGesamt = f.MonateGesamt;
        }
        #endregion
    }
}
