using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Cover of a household contents insurance; values as entered (text), as the exchange formats carry them.
    /// </summary>
    public sealed class LeistungenHausrat : ViewModelBase, IDeepCopy<LeistungenHausrat>
    {
        private string _versicherungssumme = string.Empty;
        private string _wohnflaeche = string.Empty;
        private string _selbstbeteiligung = string.Empty;
        private string _elementarschaeden = string.Empty;
        private string _fahrraddiebstahlAbgesichert = string.Empty;
        private string _unterversicherungsverzicht = string.Empty;
        private string _unbegrenzteDeckung = string.Empty;
        private string _unbenannteGefahren = string.Empty;
        private bool _elektroschaeden;
        private bool _glasbruch;
        private double _fahrraddiebstahlVersicherungssumme;
        private string _pLZ = string.Empty;

        public LeistungenHausrat()
        {
        }

        [XMLParser(0, 1, "")]
        public string Versicherungssumme
        {
            get => this._versicherungssumme;
            set
            {
                if (value == this._versicherungssumme)
                    return;
                this._versicherungssumme = value;
                OnPropertyChanged(nameof(Versicherungssumme));
            }
        }

        [XMLParser(0, 1, "")]
        public string Wohnflaeche
        {
            get => this._wohnflaeche;
            set
            {
                if (value == this._wohnflaeche)
                    return;
                this._wohnflaeche = value;
                OnPropertyChanged(nameof(Wohnflaeche));
            }
        }

        [XMLParser(0, 1, "")]
        public string Selbstbeteiligung
        {
            get => this._selbstbeteiligung;
            set
            {
                if (value == this._selbstbeteiligung)
                    return;
                this._selbstbeteiligung = value;
                OnPropertyChanged(nameof(Selbstbeteiligung));
            }
        }

        [XMLParser(0, 1, "")]
        public string Elementarschaeden
        {
            get => this._elementarschaeden;
            set
            {
                if (value == this._elementarschaeden)
                    return;
                this._elementarschaeden = value;
                OnPropertyChanged(nameof(Elementarschaeden));
            }
        }

        [XMLParser(0, 1, "")]
        public string FahrraddiebstahlAbgesichert
        {
            get => this._fahrraddiebstahlAbgesichert;
            set
            {
                if (value == this._fahrraddiebstahlAbgesichert)
                    return;
                this._fahrraddiebstahlAbgesichert = value;
                OnPropertyChanged(nameof(FahrraddiebstahlAbgesichert));
            }
        }

        [XMLParser(0, 1, "")]
        public string Unterversicherungsverzicht
        {
            get => this._unterversicherungsverzicht;
            set
            {
                if (value == this._unterversicherungsverzicht)
                    return;
                this._unterversicherungsverzicht = value;
                OnPropertyChanged(nameof(Unterversicherungsverzicht));
            }
        }

        [XMLParser(0, 1, "")]
        public string UnbegrenzteDeckung
        {
            get => this._unbegrenzteDeckung;
            set
            {
                if (value == this._unbegrenzteDeckung)
                    return;
                this._unbegrenzteDeckung = value;
                OnPropertyChanged(nameof(UnbegrenzteDeckung));
            }
        }

        [XMLParser(0, 1, "")]
        public string UnbenannteGefahren
        {
            get => this._unbenannteGefahren;
            set
            {
                if (value == this._unbenannteGefahren)
                    return;
                this._unbenannteGefahren = value;
                OnPropertyChanged(nameof(UnbenannteGefahren));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Elektroschaeden
        {
            get => this._elektroschaeden;
            set
            {
                if (value == this._elektroschaeden)
                    return;
                this._elektroschaeden = value;
                OnPropertyChanged(nameof(Elektroschaeden));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Glasbruch
        {
            get => this._glasbruch;
            set
            {
                if (value == this._glasbruch)
                    return;
                this._glasbruch = value;
                OnPropertyChanged(nameof(Glasbruch));
            }
        }

        [XMLParser(0, 1, "")]
        public double FahrraddiebstahlVersicherungssumme
        {
            get => this._fahrraddiebstahlVersicherungssumme;
            set
            {
                if (value.Equals(this._fahrraddiebstahlVersicherungssumme))
                    return;
                this._fahrraddiebstahlVersicherungssumme = value;
                OnPropertyChanged(nameof(FahrraddiebstahlVersicherungssumme));
            }
        }

        /// <summary>
        /// Postcode of the insured home.
        /// </summary>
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

        public LeistungenHausrat DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenHausrat output = (LeistungenHausrat)this.MemberwiseClone();
            return output;
        }
    }
}
