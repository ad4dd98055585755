using System;
using System.Linq;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.Common
{
    /// <summary>
    /// Liefert die Daten für Beratungsdokumentation
    /// </summary>
    public sealed class BeratungsdokumentationErgebnisse : ViewModelBase, IDeepCopy<BeratungsdokumentationErgebnisse>
    {
        /// <summary>
        /// Start as empty strings, so the getters return non-null values until a caller assigns
        /// null.
        /// </summary>
        private string _KundenName = String.Empty;
        private string _Beratungsanlass = String.Empty;
        private string _Kundenbedarf = String.Empty;

        /// <summary>
        /// Ctor
        /// </summary>
        public BeratungsdokumentationErgebnisse()
        { }

        /// <summary>
        /// Die Daten des Falls für die Beratungsdokumentation: der Name des Kunden, Anlass und Bedarf
        /// aus der letzten Beratungsdokumentation des Falls (leer, solange der Fall keine hat).
        /// </summary>
        public static BeratungsdokumentationErgebnisse Erstelle(Fall fall)
        {
            Beratungsdokumentation dokumentation = fall.Beratungsdokumentationen.Liste.LastOrDefault();
            return new BeratungsdokumentationErgebnisse()
            {
                _KundenName = fall.Kunde.Ergebnisse.VollerName,
                _Beratungsanlass = dokumentation?.Beratungsanlass ?? String.Empty,
                _Kundenbedarf = dokumentation?.Kundenbedarf ?? String.Empty
            };
        }

        /// <summary>
        /// Tiefe Kopie auf Basis der bestehenden Ergebnisse
        /// </summary>
        /// <returns>Kopierte Ergebnisse</returns>
        public BeratungsdokumentationErgebnisse DeepCopy()
        {
            // Copies the backing fields directly, so the new instance raises no PropertyChanged
            // while it is filled. Strings are immutable, so sharing the references already gives
            // an independent copy.
            return new BeratungsdokumentationErgebnisse()
            {
                _KundenName = this._KundenName,
                _Beratungsanlass = _Beratungsanlass,
                _Kundenbedarf = _Kundenbedarf
            };
        }

        ///<summary>
        ///<para>KundenName</para>
        ///</summary>
        public string KundenName
        {
            get { return _KundenName; }
            set
            {
                // Assigning the same text again stores nothing and raises no notification.
                if (value != _KundenName)
                {
                    _KundenName = value;
                    OnPropertyChanged("KundenName");
                }
            }
        }

        ///<summary>
        ///<para>Beratungsanlass</para>
        ///</summary>
        public string Beratungsanlass
        {
            get { return _Beratungsanlass; }
            set
            {
                if (value != _Beratungsanlass)
                {
                    _Beratungsanlass = value;
                    OnPropertyChanged("Beratungsanlass");
                }
            }
        }

        ///<summary>
        ///<para>BeratungsanlassTTT</para>
        ///</summary>
        public string BeratungsanlassTTT
        {
            // Read-only view of Beratungsanlass, passed through FormatTextBreite with width 80.
            // The Beratungsanlass setter notifies only under its own name, never under this one.
            get { return Allgemein.StringHelper.FormatTextBreite(_Beratungsanlass, 80); }
        }

        ///<summary>
        ///<para>Kundenbedarf</para>
        ///</summary>
        public string Kundenbedarf
        {
            get { return _Kundenbedarf; }
            set
            {
                if (value != _Kundenbedarf)
                {
                    _Kundenbedarf = value;
                    OnPropertyChanged("Kundenbedarf");
                }
            }
        }
    }
}
