using System;

namespace Finanzplaner
{
    /// <summary>
    /// One point of a time series (market index, inflation, gold): the date and the value on that date.
    /// </summary>
    [Serializable]
    public class DatenPunktCompact
    {
        public DateTime Date;

        public double Wert;
    }
}
