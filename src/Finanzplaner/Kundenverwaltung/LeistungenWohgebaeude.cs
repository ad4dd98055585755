/*
 * Plain data holder for the cover of a residential building insurance: the sum insured, the value
 * 1914, a set of independent peril and option flags, and the deductible. Every setter stores the
 * value and raises PropertyChanged only when it differs. Nothing here calculates, validates or
 * links the fields. Since every field is a double or a bool, DeepCopy needs nothing beyond
 * MemberwiseClone.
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
    /// Cover of a residential building insurance (the class name is spelt so everywhere).
    /// </summary>
    public sealed class LeistungenWohgebaeude : ViewModelBase, IDeepCopy<LeistungenWohgebaeude>
    {
        /// <summary>
        /// There are no range checks anywhere: negative, zero or NaN amounts are stored as given.
        /// </summary>
        private double _versicherungssumme;
        private double _wert1914;
        /// <summary>
        /// Each flag is stored on its own; nothing here makes one flag depend on another or on the
        /// amounts.
        /// </summary>
        private bool _feuer;
        private bool _leitungswasser;
        private bool _sturmHagel;
        private bool _elementar;
        private bool _unterversicherungsverzicht;
        private bool _bauleistungsversicherung;
        private bool _feuerrohbauversicherung;
        private bool _gleitenderNeuwert;
        private bool _unbenannteGefahren;
        private double _selbstbeteiligung;

        public LeistungenWohgebaeude()
        {
        }

        [XMLParser(0, 1, "")]
        public double Versicherungssumme
        {
            get => this._versicherungssumme;
            set
            {
                // Uses Equals rather than ==, so NaN compares equal to itself and is announced
                // only once.
                if (value.Equals(this._versicherungssumme))
                    return;
                this._versicherungssumme = value;
                OnPropertyChanged(nameof(Versicherungssumme));
            }
        }

        /// <summary>
        /// Insured value in 1914 marks (Wert 1914), the base of the sliding new value.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Wert1914
        {
            get => this._wert1914;
            set
            {
                if (value.Equals(this._wert1914))
                    return;
                // Stored separately from Versicherungssumme; setting one never changes the other.
                this._wert1914 = value;
                OnPropertyChanged(nameof(Wert1914));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Feuer
        {
            get => this._feuer;
            set
            {
                if (value == this._feuer)
                    return;
                this._feuer = value;
                OnPropertyChanged(nameof(Feuer));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Leitungswasser
        {
            get => this._leitungswasser;
            set
            {
                if (value == this._leitungswasser)
                    return;
                this._leitungswasser = value;
                OnPropertyChanged(nameof(Leitungswasser));
            }
        }

        [XMLParser(0, 1, "")]
        public bool SturmHagel
        {
            get => this._sturmHagel;
            set
            {
                if (value == this._sturmHagel)
                    return;
                this._sturmHagel = value;
                OnPropertyChanged(nameof(SturmHagel));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Elementar
        {
            get => this._elementar;
            set
            {
                if (value == this._elementar)
                    return;
                this._elementar = value;
                OnPropertyChanged(nameof(Elementar));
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
        public bool Bauleistungsversicherung
        {
            get => this._bauleistungsversicherung;
            set
            {
                if (value == this._bauleistungsversicherung)
                    return;
                this._bauleistungsversicherung = value;
                OnPropertyChanged(nameof(Bauleistungsversicherung));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Feuerrohbauversicherung
        {
            get => this._feuerrohbauversicherung;
            set
            {
                if (value == this._feuerrohbauversicherung)
                    return;
                this._feuerrohbauversicherung = value;
                OnPropertyChanged(nameof(Feuerrohbauversicherung));
            }
        }

        [XMLParser(0, 1, "")]
        public bool GleitenderNeuwert
        {
            get => this._gleitenderNeuwert;
            set
            {
                // Setting this flag neither requires nor changes Wert1914 here.
                if (value == this._gleitenderNeuwert)
                    return;
                this._gleitenderNeuwert = value;
                OnPropertyChanged(nameof(GleitenderNeuwert));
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
        public double Selbstbeteiligung
        {
            get => this._selbstbeteiligung;
            set
            {
                // Uses the same NaN-aware comparison as the amounts above, so the deductible
                // behaves like them on repeated assignments.
                if (value.Equals(this._selbstbeteiligung))
                    return;
                this._selbstbeteiligung = value;
                OnPropertyChanged(nameof(Selbstbeteiligung));
            }
        }

        public LeistungenWohgebaeude DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenWohgebaeude output = (LeistungenWohgebaeude)this.MemberwiseClone();
            // All fields declared here are doubles or bools, so the clone already holds
            // independent copies of them.
            return output;
        }
    }
}
