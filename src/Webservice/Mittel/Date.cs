using System;

namespace Webservice.Mittel
{
    /// <summary>
    /// Übertragungsform eines Datums des Kerns (<see cref="Finanzplaner.Allgemein.Date"/>):
    /// Jahr, Monat und Tag.
    /// </summary>
    [Serializable]
    public class Date
    {
        public int Year;
        public int Month;
        public int Day;

        public Date()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Allgemein.Date f)
        {
            this.Year = f.Year;
            this.Month = f.Month;
            this.Day = f.Day;
        }
    }
}
