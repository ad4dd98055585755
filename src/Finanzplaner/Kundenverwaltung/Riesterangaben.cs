/*
 * Holds one adult's Riester inputs as bindable properties. Each setter returns early when the new
 * value compares equal to its backing field; otherwise it stores the value and calls
 * OnPropertyChanged with the property's name, so assigning an unchanged value raises nothing. The
 * bool, int and Foerderquote setters compare with ==, while the doubles, Beitragsvorgabe and
 * Rentenbeginn use Equals. The calculation result sits in Ergebnisse, which only its initializer
 * and DeepCopy assign. DeepCopy carries the plain values over through a memberwise clone and then
 * replaces the two object fields with their own deep copies.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The Riester pension data of an adult: entitlement, the income that sets the own share, the
    /// contract and the assumptions of the Riester calculator.
    /// </summary>
    public sealed class Riesterangaben : ViewModelBase, IDeepCopy<Riesterangaben>
    {
        /// <summary>
        /// Starts as true, unlike the other flags, which start false, so a fresh instance reports
        /// UnmittelbarZulagenberechtigt as true until it is set otherwise.
        /// </summary>
        private bool _unmittelbarZulagenberechtigt = true;
        private bool _eigenerRiestervertrag;
        private double _rV_pflichtigesEinkommenvorjahr;
        private double _mindestBeitragderVersicherung;
        private eRiesterEigenbeitragsErmittlung _beitragsvorgabe;
        private int _beginnjahr;
        private bool _berufseinsteigerbonus_Beruecksichtigen;
        /// <summary>
        /// Initialized to new Alter(67) rather than null, so Rentenbeginn is non-null on a fresh
        /// instance; DeepCopy gives the copy its own Alter instead of sharing this one.
        /// </summary>
        private Alter _rentenbeginn = new Alter(67);
        private int _anteilAuszahlungEinmalig;
        private double _renditeAnsparphase;
        private double _renditeAuszahlungsphase;
        private double _steuersatzRentenphase;
        private eFoerderquote _foerderquote;

        /// <summary>
        /// Empty: all starting values come from the field initializers, which run before this body.
        /// </summary>
        public Riesterangaben()
        {
        }

        [XMLParser(0, 1, "")]
        public bool UnmittelbarZulagenberechtigt
        {
            get => this._unmittelbarZulagenberechtigt;
            set
            {
                if (value == this._unmittelbarZulagenberechtigt)
                    return;
                this._unmittelbarZulagenberechtigt = value;
                OnPropertyChanged(nameof(UnmittelbarZulagenberechtigt));
            }
        }

        [XMLParser(0, 1, "")]
        public bool EigenerRiestervertrag
        {
            get => this._eigenerRiestervertrag;
            set
            {
                if (value == this._eigenerRiestervertrag)
                    return;
                this._eigenerRiestervertrag = value;
                OnPropertyChanged(nameof(EigenerRiestervertrag));
            }
        }

        /// <summary>
        /// Income subject to pension insurance in the previous year (base of the 4 % own share).
        /// </summary>
        [XMLParser(0, 1, "")]
        public double RV_pflichtigesEinkommenvorjahr
        {
            get => this._rV_pflichtigesEinkommenvorjahr;
            set
            {
                // Equals boxes both doubles and uses Double.Equals, so assigning NaN when NaN is
                // already held counts as unchanged and raises nothing, whereas == would report the
                // two as different.
                if (Equals(value, this._rV_pflichtigesEinkommenvorjahr))
                    return;
                this._rV_pflichtigesEinkommenvorjahr = value;
                OnPropertyChanged(nameof(RV_pflichtigesEinkommenvorjahr));
            }
        }

        /// <summary>
        /// Minimum contribution of the contract, yearly.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double MindestBeitragderVersicherung
        {
            get => this._mindestBeitragderVersicherung;
            set
            {
                if (Equals(value, this._mindestBeitragderVersicherung))
                    return;
                this._mindestBeitragderVersicherung = value;
                OnPropertyChanged(nameof(MindestBeitragderVersicherung));
            }
        }

        [XMLParser(0, 1, "")]
        public eRiesterEigenbeitragsErmittlung Beitragsvorgabe
        {
            get => this._beitragsvorgabe;
            set
            {
                // Compared with Equals although it is an enum; for two enum values this gives the
                // same result as ==.
                if (Equals(value, this._beitragsvorgabe))
                    return;
                this._beitragsvorgabe = value;
                OnPropertyChanged(nameof(Beitragsvorgabe));
            }
        }

        [XMLParser(0, 1, "")]
        public int Beginnjahr
        {
            get => this._beginnjahr;
            set
            {
                if (value == this._beginnjahr)
                    return;
                this._beginnjahr = value;
                OnPropertyChanged(nameof(Beginnjahr));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Berufseinsteigerbonus_Beruecksichtigen
        {
            get => this._berufseinsteigerbonus_Beruecksichtigen;
            set
            {
                if (value == this._berufseinsteigerbonus_Beruecksichtigen)
                    return;
                this._berufseinsteigerbonus_Beruecksichtigen = value;
                OnPropertyChanged(nameof(Berufseinsteigerbonus_Beruecksichtigen));
            }
        }

        [XMLParser(0, 1, "")]
        public Alter Rentenbeginn
        {
            get => this._rentenbeginn;
            set
            {
                // Uses whatever equality Alter defines: when Equals reports the new instance
                // equal, the held instance is kept and nothing is raised, even if the new one is a
                // different object.
                if (Equals(value, this._rentenbeginn))
                    return;
                this._rentenbeginn = value;
                OnPropertyChanged(nameof(Rentenbeginn));
            }
        }

        /// <summary>
        /// Share paid out as lump sum at retirement, percent (at most 30).
        /// </summary>
        [XMLParser(0, 1, "")]
        public int AnteilAuszahlungEinmalig
        {
            get => this._anteilAuszahlungEinmalig;
            set
            {
                if (value == this._anteilAuszahlungEinmalig)
                    return;
                this._anteilAuszahlungEinmalig = value;
                OnPropertyChanged(nameof(AnteilAuszahlungEinmalig));
            }
        }

        [XMLParser(0, 1, "")]
        public double RenditeAnsparphase
        {
            get => this._renditeAnsparphase;
            set
            {
                if (Equals(value, this._renditeAnsparphase))
                    return;
                this._renditeAnsparphase = value;
                OnPropertyChanged(nameof(RenditeAnsparphase));
            }
        }

        [XMLParser(0, 1, "")]
        public double RenditeAuszahlungsphase
        {
            get => this._renditeAuszahlungsphase;
            set
            {
                if (Equals(value, this._renditeAuszahlungsphase))
                    return;
                this._renditeAuszahlungsphase = value;
                OnPropertyChanged(nameof(RenditeAuszahlungsphase));
            }
        }

        [XMLParser(0, 1, "")]
        public double SteuersatzRentenphase
        {
            get => this._steuersatzRentenphase;
            set
            {
                if (Equals(value, this._steuersatzRentenphase))
                    return;
                this._steuersatzRentenphase = value;
                OnPropertyChanged(nameof(SteuersatzRentenphase));
            }
        }

        [XMLParser(0, 1, "")]
        public eFoerderquote Foerderquote
        {
            get => this._foerderquote;
            set
            {
                if (value == this._foerderquote)
                    return;
                this._foerderquote = value;
                OnPropertyChanged(nameof(Foerderquote));
            }
        }

        public Riesterangaben DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Riesterangaben output = (Riesterangaben)this.MemberwiseClone();
            // The ?. keeps a null start age null in the copy instead of throwing.
            output._rentenbeginn = this._rentenbeginn?.DeepCopy();
            // Assigns through the private setter of Ergebnisse, which raises no change
            // notification here or anywhere else in this class.
            output.Ergebnisse = this.Ergebnisse?.DeepCopy();
            return output;
        }

        /// <summary>
        /// Results of the Riester calculation for this person.
        /// </summary>
        public RiesterangabenErgebnisse Ergebnisse { get; private set; } = new RiesterangabenErgebnisse();
    }
}
