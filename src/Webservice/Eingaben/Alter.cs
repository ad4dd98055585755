using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Age or duration as years, months and total months, as entered (input side of the web
    /// service).
    /// </summary>
    [Serializable]
    public class Alter
    {
        public Int32 Jahre;
        public Int32 Monate;
        public Int32 MonateGesamt;

        #region Methoden

        public void fromFinanzplanerKern(Finanzplaner.Alter f)
        {
            Jahre = f.Jahre;
            Monate = f.Monate;
            MonateGesamt = f.MonateGesamt;
        }
        #endregion
    }
}
