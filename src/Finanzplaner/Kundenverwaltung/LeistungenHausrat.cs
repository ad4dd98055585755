/*
 * Holds the cover terms of a household contents insurance as view-model properties: sum insured,
 * living area, deductible, bicycle-theft sum, postcode and flags for covered extras. Each setter
 * returns early when the value is unchanged, and otherwise stores it and calls OnPropertyChanged
 * with its name. Every field is a value or a string, so DeepCopy needs only a member-wise clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Cover of a household contents insurance: sums and areas are amounts, the covered extras are flags.
    /// </summary>
    public sealed class LeistungenHausrat : ViewModelBase, IDeepCopy<LeistungenHausrat>
    {
        /// <summary>
        /// No setter checks ranges: negative or zero amounts and areas are stored as given.
        /// </summary>
        private double _versicherungssumme;
        private double _wohnflaeche;
        private double _selbstbeteiligung;
        private bool _elementarschaeden;
        /// <summary>
        /// The theft flag and FahrraddiebstahlVersicherungssumme are separate values; switching the
        /// flag off leaves the sum as it was.
        /// </summary>
        private bool _fahrraddiebstahlAbgesichert;
        private bool _unterversicherungsverzicht;
        private bool _unbegrenzteDeckung;
        private bool _unbenannteGefahren;
        private bool _elektroschaeden;
        private bool _glasbruch;
        private double _fahrraddiebstahlVersicherungssumme;
        /// <summary>
        /// Starts as an empty string rather than null; the setter does accept null, which then
        /// replaces it.
        /// </summary>
        private string _pLZ = string.Empty;

        public LeistungenHausrat()
        {
        }

        [XMLParser(0, 1, "")]
        public double Versicherungssumme
        {
            get => this._versicherungssumme;
            set
            {
                // These setters compare with ==, so an incoming NaN never matches and always
                // notifies; FahrraddiebstahlVersicherungssumme below uses double.Equals, which
                // treats NaN as unchanged.
                if (value == this._versicherungssumme)
                    return;
                this._versicherungssumme = value;
                OnPropertyChanged(nameof(Versicherungssumme));
            }
        }

        [XMLParser(0, 1, "")]
        public double Wohnflaeche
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
        public double Selbstbeteiligung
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

        /// <summary>
        /// All extras flags start false, so a new object has none of them selected.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool Elementarschaeden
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
        public bool FahrraddiebstahlAbgesichert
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
        public bool Unterversicherungsverzicht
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
        public bool UnbegrenzteDeckung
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
        public bool UnbenannteGefahren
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
                // String == compares content, not reference, so assigning an equal postcode held
                // in another string instance does nothing. PLZ is stored as text, so leading zeros
                // are kept.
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
            // Sharing _pLZ between original and copy is harmless because strings are immutable;
            // setting PLZ on either one replaces only that object's reference.
            return output;
        }
    }
}
