/*
 * Holds the three amounts of a dread-disease benefit as view-model properties. Each setter returns
 * early when the value is unchanged, and otherwise stores it and calls OnPropertyChanged with the
 * property's name. DeepCopy gives an independent copy from a member-wise clone alone.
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
    /// Benefits of a dread-disease insurance: the sum paid on diagnosis and the death benefits.
    /// </summary>
    public sealed class LeistungenDreadDisease : ViewModelBase, IDeepCopy<LeistungenDreadDisease>
    {
        /// <summary>
        /// Backing fields; only the property setters change them, so every change goes through the
        /// unchanged-value check.
        /// </summary>
        private double _versicherungssumme;
        private double _todesfallleistungGarantiert;
        private double _todesfallleistungUeberschuss;

        public LeistungenDreadDisease()
        {
        }

        [XMLParser(0, 1, "")]
        public double Versicherungssumme
        {
            get => this._versicherungssumme;
            set
            {
                // double.Equals counts an incoming NaN as equal to a stored NaN, so reassigning
                // NaN raises no second notification; for ordinary numbers it answers like ==.
                if (value.Equals(this._versicherungssumme))
                    return;
                this._versicherungssumme = value;
                OnPropertyChanged(nameof(Versicherungssumme));
            }
        }

        [XMLParser(0, 1, "")]
        public double TodesfallleistungGarantiert
        {
            get => this._todesfallleistungGarantiert;
            set
            {
                if (value.Equals(this._todesfallleistungGarantiert))
                    return;
                this._todesfallleistungGarantiert = value;
                OnPropertyChanged(nameof(TodesfallleistungGarantiert));
            }
        }

        [XMLParser(0, 1, "")]
        public double TodesfallleistungUeberschuss
        {
            get => this._todesfallleistungUeberschuss;
            set
            {
                if (value.Equals(this._todesfallleistungUeberschuss))
                    return;
                this._todesfallleistungUeberschuss = value;
                OnPropertyChanged(nameof(TodesfallleistungUeberschuss));
            }
        }

        public LeistungenDreadDisease DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenDreadDisease output = (LeistungenDreadDisease)this.MemberwiseClone();
            // All three fields are doubles, so the clone shares no reference with the original and
            // needs no further copying.
            return output;
        }
    }
}
