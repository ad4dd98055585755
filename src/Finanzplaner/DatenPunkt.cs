using System;

namespace Finanzplaner
{
    /// <summary>
    /// One point of a data series: a date (monthly series such as yields or prices) or a label
    /// (yearly series of the reports), its value, and a second value of the same point (Step1).
    /// </summary>
    public class DatenPunkt
    {
        public DateTime Date;
        public double Wert;
        public double Step1;
        public string Beschriftung;

        public DatenPunkt(DateTime date, double wert)
        {
            Date = date;
            Wert = wert;
        }

        public DatenPunkt(double wert, string beschriftung)
        {
            Wert = wert;
            Beschriftung = beschriftung;
        }
    }
}
