/*
 * Holds four finished address texts as change-notifying properties. Each setter does nothing for
 * an equal value and otherwise stores it and raises PropertyChanged with the property's name.
 * DeepCopy returns a separate instance with the same texts. All texts start as empty strings
 * rather than null.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// The texts of an address, built by Anschrift from its parts.
    /// </summary>
    public sealed class AnschriftErgebnisse : ViewModelBase, IDeepCopy<AnschriftErgebnisse>
    {
        private string _adresse = string.Empty;
        private string _adresseMitUmbruch = string.Empty;
        private string _strasseMitHausnummer = string.Empty;
        private string _pLZOrt = string.Empty;

        public AnschriftErgebnisse()
        {
        }

        /// <summary>
        /// "Musterweg 1, 12345 Musterstadt"
        /// </summary>
        public string Adresse
        {
            get => this._adresse;
            set
            {
                // String == compares contents, so assigning an equal string raises no
                // notification. This also holds when the new value is a different string instance.
                if (value == this._adresse)
                    return;
                this._adresse = value;
                OnPropertyChanged(nameof(Adresse));
            }
        }

        /// <summary>
        /// The address on two lines.
        /// </summary>
        public string AdresseMitUmbruch
        {
            get => this._adresseMitUmbruch;
            set
            {
                if (value == this._adresseMitUmbruch)
                    return;
                this._adresseMitUmbruch = value;
                OnPropertyChanged(nameof(AdresseMitUmbruch));
            }
        }

        /// <summary>
        /// Stored exactly as assigned; no formatting or trimming happens in this class.
        /// </summary>
        public string StrasseMitHausnummer
        {
            get => this._strasseMitHausnummer;
            set
            {
                if (value == this._strasseMitHausnummer)
                    return;
                this._strasseMitHausnummer = value;
                OnPropertyChanged(nameof(StrasseMitHausnummer));
            }
        }

        public string PLZOrt
        {
            get => this._pLZOrt;
            set
            {
                if (value == this._pLZOrt)
                    return;
                this._pLZOrt = value;
                OnPropertyChanged(nameof(PLZOrt));
            }
        }

        /// <summary>
        /// All four fields hold immutable strings. The memberwise clone therefore already gives a
        /// copy whose texts can change without touching the original.
        /// </summary>
        public AnschriftErgebnisse DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            AnschriftErgebnisse output = (AnschriftErgebnisse)this.MemberwiseClone();
            return output;
        }
    }
}
