/*
 * Holds the cover terms of a liability insurance as view-model properties: a kind of cover sum
 * (eDeckungssummeArt), the flat and per-kind cover sums, the deductibles, the Kasko choice and a
 * set of risk flags. Each setter returns early on an unchanged value, and otherwise stores it and
 * calls OnPropertyChanged with its name. A LeistungenHaftpflichtErgebnisse object held in
 * Ergebnisse carries the visibility state for these inputs. DeepCopy gives the copy its own such
 * object, while all other fields are values and are copied by the clone itself.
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
    /// Cover of a liability insurance: the cover sums and deductibles are amounts, the covered
    /// risks are flags.
    /// </summary>
    public sealed class LeistungenHaftpflicht : ViewModelBase, IDeepCopy<LeistungenHaftpflicht>
    {
        /// <summary>
        /// Except _ergebnisse, every field is an enum, a double or a bool, so a member-wise copy
        /// duplicates them fully.
        /// </summary>
        private eDeckungssummeArt _deckungssummeArt;
        /// <summary>
        /// The flat sum and the three per-kind sums are stored side by side; nothing here keeps
        /// them consistent with each other or with DeckungssummeArt.
        /// </summary>
        private double _pauschaleDeckungssumme;
        private double _personenschaeden;
        private double _sachschaeden;
        private double _vermoegensschaeden;
        /// <summary>
        /// Three separate deductibles, a general one and one each for Teilkasko and Vollkasko; they
        /// are independent values and are not derived from Kaskoversicherung.
        /// </summary>
        private double _selbstbehalt;
        private double _selbstbehaltTeilkasko;
        private double _selbstbehaltVollkasko;
        private eKaskoversicherung _kaskoversicherung;
        /// <summary>
        /// The risk flags all default to false, so a new object has every flag off until something
        /// sets it.
        /// </summary>
        private bool _privatHP;
        private bool _hausUndGrund;
        private bool _bauherrentaetigkeit;
        private bool _betreiberHP;
        private bool _gewaesser;
        private bool _diensthaftpflicht;
        private bool _ehrenamt;
        private bool _jagdhaftpflicht;
        private bool _luftsport;
        private bool _tierhalterHP;
        private bool _wassersport;
        /// <summary>
        /// Starts as a fresh instance, so Ergebnisse is non-null on a new object.
        /// </summary>
        private LeistungenHaftpflichtErgebnisse _ergebnisse = new LeistungenHaftpflichtErgebnisse();

        public LeistungenHaftpflicht()
        {
        }

        [XMLParser(0, 1, "")]
        public eDeckungssummeArt DeckungssummeArt
        {
            get => this._deckungssummeArt;
            set
            {
                // Changing DeckungssummeArt raises only its own notification; the cover sums keep
                // their values.
                if (value == this._deckungssummeArt)
                    return;
                this._deckungssummeArt = value;
                OnPropertyChanged(nameof(DeckungssummeArt));
            }
        }

        [XMLParser(0, 1, "")]
        public double PauschaleDeckungssumme
        {
            get => this._pauschaleDeckungssumme;
            set
            {
                // The cover-sum setters compare with ==, under which NaN never equals itself, so
                // assigning NaN notifies every time; the deductible setters below use
                // double.Equals and treat NaN as unchanged.
                if (value == this._pauschaleDeckungssumme)
                    return;
                this._pauschaleDeckungssumme = value;
                OnPropertyChanged(nameof(PauschaleDeckungssumme));
            }
        }

        [XMLParser(0, 1, "")]
        public double Personenschaeden
        {
            get => this._personenschaeden;
            set
            {
                if (value == this._personenschaeden)
                    return;
                this._personenschaeden = value;
                OnPropertyChanged(nameof(Personenschaeden));
            }
        }

        [XMLParser(0, 1, "")]
        public double Sachschaeden
        {
            get => this._sachschaeden;
            set
            {
                if (value == this._sachschaeden)
                    return;
                this._sachschaeden = value;
                OnPropertyChanged(nameof(Sachschaeden));
            }
        }

        [XMLParser(0, 1, "")]
        public double Vermoegensschaeden
        {
            get => this._vermoegensschaeden;
            set
            {
                if (value == this._vermoegensschaeden)
                    return;
                this._vermoegensschaeden = value;
                OnPropertyChanged(nameof(Vermoegensschaeden));
            }
        }

        [XMLParser(0, 1, "")]
        public double Selbstbehalt
        {
            get => this._selbstbehalt;
            set
            {
                // double.Equals counts a stored NaN as equal to an incoming NaN; for ordinary
                // numbers it gives the same answer as ==.
                if (value.Equals(this._selbstbehalt))
                    return;
                this._selbstbehalt = value;
                OnPropertyChanged(nameof(Selbstbehalt));
            }
        }

        [XMLParser(0, 1, "")]
        public double SelbstbehaltTeilkasko
        {
            get => this._selbstbehaltTeilkasko;
            set
            {
                if (value.Equals(this._selbstbehaltTeilkasko))
                    return;
                this._selbstbehaltTeilkasko = value;
                OnPropertyChanged(nameof(SelbstbehaltTeilkasko));
            }
        }

        [XMLParser(0, 1, "")]
        public double SelbstbehaltVollkasko
        {
            get => this._selbstbehaltVollkasko;
            set
            {
                if (value.Equals(this._selbstbehaltVollkasko))
                    return;
                this._selbstbehaltVollkasko = value;
                OnPropertyChanged(nameof(SelbstbehaltVollkasko));
            }
        }

        [XMLParser(0, 1, "")]
        public eKaskoversicherung Kaskoversicherung
        {
            get => this._kaskoversicherung;
            set
            {
                // Enums compare by value, so setting the current Kasko choice again raises no
                // notification.
                if (value == this._kaskoversicherung)
                    return;
                this._kaskoversicherung = value;
                OnPropertyChanged(nameof(Kaskoversicherung));
            }
        }

        [XMLParser(0, 1, "")]
        public bool PrivatHP
        {
            get => this._privatHP;
            set
            {
                // Each risk flag is independent: the setters neither check nor change the other
                // flags or the cover sums.
                if (value == this._privatHP)
                    return;
                this._privatHP = value;
                OnPropertyChanged(nameof(PrivatHP));
            }
        }

        [XMLParser(0, 1, "")]
        public bool HausUndGrund
        {
            get => this._hausUndGrund;
            set
            {
                if (value == this._hausUndGrund)
                    return;
                this._hausUndGrund = value;
                OnPropertyChanged(nameof(HausUndGrund));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Bauherrentaetigkeit
        {
            get => this._bauherrentaetigkeit;
            set
            {
                if (value == this._bauherrentaetigkeit)
                    return;
                this._bauherrentaetigkeit = value;
                OnPropertyChanged(nameof(Bauherrentaetigkeit));
            }
        }

        [XMLParser(0, 1, "")]
        public bool BetreiberHP
        {
            get => this._betreiberHP;
            set
            {
                if (value == this._betreiberHP)
                    return;
                this._betreiberHP = value;
                OnPropertyChanged(nameof(BetreiberHP));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Gewaesser
        {
            get => this._gewaesser;
            set
            {
                if (value == this._gewaesser)
                    return;
                this._gewaesser = value;
                OnPropertyChanged(nameof(Gewaesser));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Diensthaftpflicht
        {
            get => this._diensthaftpflicht;
            set
            {
                if (value == this._diensthaftpflicht)
                    return;
                this._diensthaftpflicht = value;
                OnPropertyChanged(nameof(Diensthaftpflicht));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Ehrenamt
        {
            get => this._ehrenamt;
            set
            {
                if (value == this._ehrenamt)
                    return;
                this._ehrenamt = value;
                OnPropertyChanged(nameof(Ehrenamt));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Jagdhaftpflicht
        {
            get => this._jagdhaftpflicht;
            set
            {
                if (value == this._jagdhaftpflicht)
                    return;
                this._jagdhaftpflicht = value;
                OnPropertyChanged(nameof(Jagdhaftpflicht));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Luftsport
        {
            get => this._luftsport;
            set
            {
                if (value == this._luftsport)
                    return;
                this._luftsport = value;
                OnPropertyChanged(nameof(Luftsport));
            }
        }

        [XMLParser(0, 1, "")]
        public bool TierhalterHP
        {
            get => this._tierhalterHP;
            set
            {
                if (value == this._tierhalterHP)
                    return;
                this._tierhalterHP = value;
                OnPropertyChanged(nameof(TierhalterHP));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Wassersport
        {
            get => this._wassersport;
            set
            {
                if (value == this._wassersport)
                    return;
                this._wassersport = value;
                OnPropertyChanged(nameof(Wassersport));
            }
        }

        public LeistungenHaftpflichtErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                // object.Equals is true when both are null or the same instance, and otherwise
                // defers to the Equals of LeistungenHaftpflichtErgebnisse; only a value that
                // compares unequal triggers the notification.
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        public LeistungenHaftpflicht DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenHaftpflicht output = (LeistungenHaftpflicht)this.MemberwiseClone();
            // Replacing the shared reference gives the copy its own visibility state, so changes
            // to the copy's Ergebnisse leave the original's unchanged; a null Ergebnisse stays
            // null.
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            return output;
        }
    }
}
