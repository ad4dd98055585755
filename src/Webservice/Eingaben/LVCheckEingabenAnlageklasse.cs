using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Serializable copy of one asset class of an asset split (description and share in percent).
    /// </summary>
    [Serializable]
    public class LVCheckEingabenAnlageklasse
    {
        public string Beschreibung;
        public double Anlageverteilung;

        public LVCheckEingabenAnlageklasse() { init(); }

        public void init()
        {
            Beschreibung = string.Empty;
        }

        /// <summary>
        /// Writes into f only what differs from the snapshot kopie, unless force_overwrite is set.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.LVCheckEingabenAnlageklasse f, Finanzplaner.Rechner.LVCheckEingabenAnlageklasse kopie, bool force_overwrite)
        {
            if (force_overwrite || kopie.Beschreibung != this.Beschreibung)
            {
                f.Beschreibung = this.Beschreibung;
            }
            if (force_overwrite || kopie.Anlageverteilung != this.Anlageverteilung)
            {
                f.Anlageverteilung = this.Anlageverteilung;
            }
        }

        public void fromFinanzplanerKern(Finanzplaner.Rechner.LVCheckEingabenAnlageklasse f)
        {
            this.Beschreibung = f.Beschreibung;
            this.Anlageverteilung = f.Anlageverteilung;
        }
    }
}
