/*
 * Holds the contact details of a person as bindable properties: an address object, a flag for a
 * differing partner address, and text fields for phones, fax, two e-mail addresses and further
 * contacts. Each setter stores the value and calls OnPropertyChanged only on a real change, using
 * == for the text and the flag and Equals for the address. DeepCopy gives a new object that shares
 * no address with the original.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// How to reach a person: address, phone numbers, e-mail and web.
    /// </summary>
    public sealed class Kontaktdaten : ViewModelBase, IDeepCopy<Kontaktdaten>
    {
        /// <summary>
        /// Created up front, so Anschrift is not null on a new object and DeepCopy has an address
        /// to copy.
        /// </summary>
        private Anschrift _anschrift = new Anschrift();
        private bool _abweichendeAnschriftPartner;
        /// <summary>
        /// Text fields start as empty strings, so a new object holds no null text.
        /// </summary>
        private string _telefonPrivat = string.Empty;
        private string _telefonGeschaeftlich = string.Empty;
        private string _mobil = string.Empty;
        private string _fax = string.Empty;
        private string _eMail = string.Empty;
        private string _eMailGeschaeftlich = string.Empty;
        private string _internet = string.Empty;
        private string _skype = string.Empty;

        public Kontaktdaten()
        {
        }

        [XMLParser(0, 1, "")]
        public Anschrift Anschrift
        {
            get => this._anschrift;
            set
            {
                // Equals goes to the address's own Equals. Unless Anschrift overrides it, only the
                // same instance counts as unchanged, so assigning an equal but separate address
                // still raises a notification.
                if (Equals(value, this._anschrift))
                    return;
                this._anschrift = value;
                OnPropertyChanged(nameof(Anschrift));
            }
        }

        /// <summary>
        /// The partner lives at another address than the client.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool AbweichendeAnschriftPartner
        {
            get => this._abweichendeAnschriftPartner;
            set
            {
                // The flag and the address are not tied together in this class: setting the flag
                // leaves Anschrift unchanged.
                if (value == this._abweichendeAnschriftPartner)
                    return;
                this._abweichendeAnschriftPartner = value;
                OnPropertyChanged(nameof(AbweichendeAnschriftPartner));
            }
        }

        [XMLParser(0, 1, "")]
        public string TelefonPrivat
        {
            get => this._telefonPrivat;
            set
            {
                // Assigning null stores null, since it differs from the empty start value.
                if (value == this._telefonPrivat)
                    return;
                this._telefonPrivat = value;
                OnPropertyChanged(nameof(TelefonPrivat));
            }
        }

        [XMLParser(0, 1, "")]
        public string TelefonGeschaeftlich
        {
            get => this._telefonGeschaeftlich;
            set
            {
                if (value == this._telefonGeschaeftlich)
                    return;
                this._telefonGeschaeftlich = value;
                OnPropertyChanged(nameof(TelefonGeschaeftlich));
            }
        }

        [XMLParser(0, 1, "")]
        public string Mobil
        {
            get => this._mobil;
            set
            {
                if (value == this._mobil)
                    return;
                this._mobil = value;
                OnPropertyChanged(nameof(Mobil));
            }
        }

        [XMLParser(0, 1, "")]
        public string Fax
        {
            get => this._fax;
            set
            {
                if (value == this._fax)
                    return;
                this._fax = value;
                OnPropertyChanged(nameof(Fax));
            }
        }

        [XMLParser(0, 1, "")]
        public string EMail
        {
            get => this._eMail;
            set
            {
                if (value == this._eMail)
                    return;
                this._eMail = value;
                OnPropertyChanged(nameof(EMail));
            }
        }

        [XMLParser(0, 1, "")]
        public string EMailGeschaeftlich
        {
            get => this._eMailGeschaeftlich;
            set
            {
                if (value == this._eMailGeschaeftlich)
                    return;
                this._eMailGeschaeftlich = value;
                OnPropertyChanged(nameof(EMailGeschaeftlich));
            }
        }

        [XMLParser(0, 1, "")]
        public string Internet
        {
            get => this._internet;
            set
            {
                if (value == this._internet)
                    return;
                this._internet = value;
                OnPropertyChanged(nameof(Internet));
            }
        }

        [XMLParser(0, 1, "")]
        public string Skype
        {
            get => this._skype;
            set
            {
                if (value == this._skype)
                    return;
                this._skype = value;
                OnPropertyChanged(nameof(Skype));
            }
        }

        /// <summary>
        /// Returns an independent copy without raising notifications, because the fields are
        /// written directly rather than through the setters.
        /// </summary>
        public Kontaktdaten DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Kontaktdaten output = (Kontaktdaten)this.MemberwiseClone();
            // Only the address needs its own copy. The strings are immutable and the flag is a
            // value, so the memberwise copy already separates them. A null address stays null.
            output._anschrift = this._anschrift?.DeepCopy();
            return output;
        }
    }
}
