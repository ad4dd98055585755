using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Serializable copy of an asset split over the five asset classes (Renten, Aktien,
    /// Beteiligungen, Immobilien, Sonstige) for one year.
    /// </summary>
    [Serializable]
    public class LVCheckEingabenAnlageverteilung
    {
        public string Jahr;
        public LVCheckEingabenAnlageklasse Renten;
        public LVCheckEingabenAnlageklasse Aktien;
        public LVCheckEingabenAnlageklasse Beteiligungen;
        public LVCheckEingabenAnlageklasse Immobilien;
        public LVCheckEingabenAnlageklasse Sonstige;

        public LVCheckEingabenAnlageverteilung() { init(); }

        public void init()
        {
            Jahr = string.Empty;
            Renten = new LVCheckEingabenAnlageklasse();
            Aktien = new LVCheckEingabenAnlageklasse();
            Beteiligungen = new LVCheckEingabenAnlageklasse();
            Immobilien = new LVCheckEingabenAnlageklasse();
            Sonstige = new LVCheckEingabenAnlageklasse();
        }

        /// <summary>
        /// Writes into f only what differs from the snapshot kopie, unless force_overwrite is set.
        /// The classes always compare against kopie; a missing local class leaves the core's as it is.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.LVCheckEingabenAnlageverteilung f, Finanzplaner.Rechner.LVCheckEingabenAnlageverteilung kopie, bool force_overwrite)
        {
            if (force_overwrite || kopie.Jahr != this.Jahr)
            {
                f.Jahr = this.Jahr;
            }
            if (Renten != null) { Renten.toFinanzplanerKern(f.Renten, kopie.Renten, force_overwrite); }
            if (Aktien != null) { Aktien.toFinanzplanerKern(f.Aktien, kopie.Aktien, force_overwrite); }
            if (Beteiligungen != null) { Beteiligungen.toFinanzplanerKern(f.Beteiligungen, kopie.Beteiligungen, force_overwrite); }
            if (Immobilien != null) { Immobilien.toFinanzplanerKern(f.Immobilien, kopie.Immobilien, force_overwrite); }
            if (Sonstige != null) { Sonstige.toFinanzplanerKern(f.Sonstige, kopie.Sonstige, force_overwrite); }
        }

        public void fromFinanzplanerKern(Finanzplaner.Rechner.LVCheckEingabenAnlageverteilung f)
        {
            this.Jahr = f.Jahr;
            if (Renten == null) { Renten = new LVCheckEingabenAnlageklasse(); }
            Renten.fromFinanzplanerKern(f.Renten);
            if (Aktien == null) { Aktien = new LVCheckEingabenAnlageklasse(); }
            Aktien.fromFinanzplanerKern(f.Aktien);
            if (Beteiligungen == null) { Beteiligungen = new LVCheckEingabenAnlageklasse(); }
            Beteiligungen.fromFinanzplanerKern(f.Beteiligungen);
            if (Immobilien == null) { Immobilien = new LVCheckEingabenAnlageklasse(); }
            Immobilien.fromFinanzplanerKern(f.Immobilien);
            if (Sonstige == null) { Sonstige = new LVCheckEingabenAnlageklasse(); }
            Sonstige.fromFinanzplanerKern(f.Sonstige);
        }
    }
}
