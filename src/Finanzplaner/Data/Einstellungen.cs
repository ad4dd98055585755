/*
 * Groups a customer number with an options object, a Vermittler and a Registrierung, all three
 * created in the constructor so none of them starts out null, and can produce a separate copy of
 * the whole group through DeepCopy.
 */
using System;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Diese Klasse für Einstellungen hält die Daten des
    /// Vermittler, Optionen und Registrierungs-Einstellungen
    /// </summary>
    public sealed class Einstellungen
    {
        public Einstellungen()
        {
            this.Optionen = new Options();
            this.Vermittler = new Vermittler();
            this.Registrierung = new Registrierung();
        }

        public Int32 KundenNummer
        {
            get;
            set;
        }

        public Options Optionen { get; set; }
        public Vermittler Vermittler { get; set; }
        public Registrierung Registrierung { get; set; }


        public Einstellungen DeepCopy()
        {
            // MemberwiseClone copies KundenNummer by value but copies only the references of the
            // three objects. The next lines therefore swap each reference for that object's own
            // DeepCopy result. This requires all three properties to be non-null.
            Einstellungen cloned = (Einstellungen)this.MemberwiseClone();

            cloned.Vermittler = this.Vermittler.DeepCopy();
            cloned.Optionen = this.Optionen.DeepCopy();
            cloned.Registrierung = this.Registrierung.DeepCopy();

            return cloned;
        }
    }
}
