using System;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// A calendar date as year, month and day, copied from the core's Finanzplaner.Allgemein.Date.
    /// </summary>
    [Serializable]
    public class Date
    {
        public Int32 Year;
        public Int32 Month;
        public Int32 Day;

        #region Methoden

        public void fromFinanzplanerKern(Finanzplaner.Allgemein.Date f)
        {
            Year = f.Year;
            Month = f.Month;
            Day = f.Day;
        }
        #endregion
    }
}
