using System;

namespace Finanzplaner
{
    /// <summary>
    /// Ein Eintrag im Verbraucherpreisindex in Deutschland
    /// </summary>
    public class VerbraucherpreisindexEintrag
    {
        /// <summary>
        /// Initialisiert ein neues Objekt
        /// </summary>
        public VerbraucherpreisindexEintrag() { }

        /// <summary>
        /// Initialisiert ein neues Objekt
        /// </summary>
        /// <param name="datum">Das Datum des Eintrages</param>
        /// <param name="wert">Der Wert des Eintrages</param>
        public VerbraucherpreisindexEintrag(DateTime datum, double wert)
        {
            // Only date and index value are set here; VeraenderungZurVorperiode and
            // VeraenderungZumVorjahr keep their default of 0 until assigned separately, so a 0
            // change can mean either no change or not yet filled in.
            this.Zeitpunkt = datum;
            this.Wert = wert;
        }

        /// <summary>
        /// Das Datum des Eintrags
        /// </summary>
        public DateTime Zeitpunkt { get; set; }

        /// <summary>
        /// Der Wert des Eintrags
        /// </summary>
        public double Wert { get; set; }

        /// <summary>
        /// Die Veränderung zur Vorperiode
        /// </summary>
        public double VeraenderungZurVorperiode { get; set; }

        /// <summary>
        /// Die Veränderung zum Vorjahr
        /// </summary>
        public double VeraenderungZumVorjahr { get; set; }
    }
}
