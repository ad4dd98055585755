/*
 * Copies a chart tooltip's text, date, position and offset fields from the core library's type of
 * the same name into a serializable web-service class.
 */
using Finanzplaner.Rechner;
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class DAXChartErgebnisseToolTip
    {
        public string Titel;

        public string Beschreibung;

        public DateTime Datum;

        public double OffsetY;

        public double OffsetX;

        public double OffsetYOnline;

        public double OffsetXOnline;

        public double YPos;

        public DAXChartErgebnisseToolTip() { }

        /// <summary>
        /// Assigns each field straight from f, the plain and the Online offsets alike; a null f
        /// throws on the first read, before any field here changes.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.DAXChartErgebnisseToolTip f)
        {
            Titel = f.Titel;
            Beschreibung = f.Beschreibung;
            Datum = f.Datum;
            OffsetY = f.OffsetY;
            OffsetX = f.OffsetX;
            OffsetYOnline = f.OffsetYOnline;
            OffsetXOnline = f.OffsetXOnline;
            YPos = f.YPos;
        }
    }
}
