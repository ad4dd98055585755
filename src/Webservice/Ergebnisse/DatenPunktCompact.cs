/*
 * Mirrors the core library's data point of the same name, a date and a value, as a serializable
 * web-service type.
 */
using Finanzplaner;
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class DatenPunktCompact
    {
        public DateTime Date;

        public double Wert;

        public DatenPunktCompact() { }

        /// <summary>
        /// A null f throws before Date is set.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.DatenPunktCompact f)
        {
            this.Date = f.Date;
            Wert = f.Wert;
        }
    }
}
