/*
 * Holds one entry of a list of recently opened cases as bindable properties: the file path, the
 * client's name and place, a description, the last change time and an online flag. Every setter
 * compares the new value with the stored one, and only when they differ does it store the value
 * and call OnPropertyChanged with the property's name, so listeners hear of real changes only. All
 * properties carry the same XMLParser attribute, and there is no further logic or shared state.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// An entry of the list of recently opened cases: file, name and place of the client.
    /// </summary>
    public sealed class GeladenerFall : ViewModelBase
    {
        /// <summary>
        /// All text fields start as empty strings rather than null, so bound views and comparisons
        /// see text from the start.
        /// </summary>
        private string _dateipfad = string.Empty;
        private string _vorname = string.Empty;
        private string _nachname = string.Empty;
        private string _pLZ = string.Empty;
        private string _ort = string.Empty;
        private string _beschreibung = string.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue until a time is assigned. DateTime == compares ticks, so two
        /// times one tick apart count as a change.
        /// </summary>
        private DateTime _letzteÄnderung = DateTime.MinValue;
        private bool _isOnline;

        public GeladenerFall()
        {
        }

        [XMLParser(0, 1, "")]
        public string Dateipfad
        {
            get => this._dateipfad;
            set
            {
                // String == compares the characters, so assigning equal text from another instance
                // raises no notification. A null value differs from the empty start value and is
                // stored.
                if (value == this._dateipfad)
                    return;
                this._dateipfad = value;
                OnPropertyChanged(nameof(Dateipfad));
            }
        }

        [XMLParser(0, 1, "")]
        public string Vorname
        {
            get => this._vorname;
            set
            {
                if (value == this._vorname)
                    return;
                this._vorname = value;
                OnPropertyChanged(nameof(Vorname));
            }
        }

        [XMLParser(0, 1, "")]
        public string Nachname
        {
            get => this._nachname;
            set
            {
                if (value == this._nachname)
                    return;
                this._nachname = value;
                OnPropertyChanged(nameof(Nachname));
            }
        }

        [XMLParser(0, 1, "")]
        public string PLZ
        {
            get => this._pLZ;
            set
            {
                if (value == this._pLZ)
                    return;
                this._pLZ = value;
                OnPropertyChanged(nameof(PLZ));
            }
        }

        [XMLParser(0, 1, "")]
        public string Ort
        {
            get => this._ort;
            set
            {
                if (value == this._ort)
                    return;
                this._ort = value;
                OnPropertyChanged(nameof(Ort));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime LetzteÄnderung
        {
            get => this._letzteÄnderung;
            set
            {
                if (value == this._letzteÄnderung)
                    return;
                this._letzteÄnderung = value;
                OnPropertyChanged(nameof(LetzteÄnderung));
            }
        }

        [XMLParser(0, 1, "")]
        public bool IsOnline
        {
            get => this._isOnline;
            set
            {
                if (value == this._isOnline)
                    return;
                this._isOnline = value;
                OnPropertyChanged(nameof(IsOnline));
            }
        }

        /// <summary>
        /// The description of the case (Fall.Beschreibung) when it was loaded or saved.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get => this._beschreibung;
            set
            {
                if (value == this._beschreibung)
                    return;
                this._beschreibung = value;
                OnPropertyChanged(nameof(Beschreibung));
            }
        }
    }
}
