/*
 * Holds the occupation data of one adult as texts, dates and numbers; each property stores its
 * value and raises PropertyChanged only on a real change. No value is checked or derived here, and
 * nothing triggers a calculation. DeepCopy needs only MemberwiseClone, because every field is a
 * value type or a string.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The occupation of an adult: learned and practised job, since when, employer details
    /// (department, staff number, entry date) and what the work consists of.
    /// </summary>
    public sealed class Berufsangaben : ViewModelBase, IDeepCopy<Berufsangaben>
    {
        /// <summary>
        /// Texts start empty rather than null, so readers can use them without a null check until a
        /// caller stores null through a setter.
        /// </summary>
        private string _erlernterBeruf = string.Empty;
        private string _ausgeuebterBeruf = string.Empty;
        /// <summary>
        /// Both dates hold DateTime.MinValue until one is set; no setter checks dates, so any date
        /// is accepted.
        /// </summary>
        private DateTime _ausgeuebtSeit = DateTime.MinValue;
        private string _abteilung = string.Empty;
        private string _personalnummer = string.Empty;
        private DateTime _firmeneintritt = DateTime.MinValue;
        /// <summary>
        /// Both numbers start at zero, and the setters accept any value, negative ones and shares
        /// above 100 included.
        /// </summary>
        private double _anteilBuerotaetigkeit;
        private int _personalverantwortungFuer;

        public Berufsangaben()
        {
        }

        [XMLParser(0, 1, "")]
        public string ErlernterBeruf
        {
            get => this._erlernterBeruf;
            set
            {
                // String == is ordinal, so a text that differs only in case counts as a change and
                // is reported.
                if (value == this._erlernterBeruf)
                    return;
                this._erlernterBeruf = value;
                OnPropertyChanged(nameof(ErlernterBeruf));
            }
        }

        [XMLParser(0, 1, "")]
        public string AusgeuebterBeruf
        {
            get => this._ausgeuebterBeruf;
            set
            {
                if (value == this._ausgeuebterBeruf)
                    return;
                this._ausgeuebterBeruf = value;
                OnPropertyChanged(nameof(AusgeuebterBeruf));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime AusgeuebtSeit
        {
            get => this._ausgeuebtSeit;
            set
            {
                // Dates are compared exactly, time of day included.
                if (value == this._ausgeuebtSeit)
                    return;
                this._ausgeuebtSeit = value;
                OnPropertyChanged(nameof(AusgeuebtSeit));
            }
        }

        [XMLParser(0, 1, "")]
        public string Abteilung
        {
            get => this._abteilung;
            set
            {
                if (value == this._abteilung)
                    return;
                this._abteilung = value;
                OnPropertyChanged(nameof(Abteilung));
            }
        }

        [XMLParser(0, 1, "")]
        public string Personalnummer
        {
            get => this._personalnummer;
            set
            {
                if (value == this._personalnummer)
                    return;
                this._personalnummer = value;
                OnPropertyChanged(nameof(Personalnummer));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime Firmeneintritt
        {
            get => this._firmeneintritt;
            set
            {
                if (value == this._firmeneintritt)
                    return;
                this._firmeneintritt = value;
                OnPropertyChanged(nameof(Firmeneintritt));
            }
        }

        /// <summary>
        /// Share of office work, percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double AnteilBuerotaetigkeit
        {
            get => this._anteilBuerotaetigkeit;
            set
            {
                // Equals treats NaN as equal to NaN, so storing NaN twice raises only one change.
                if (Equals(value, this._anteilBuerotaetigkeit))
                    return;
                this._anteilBuerotaetigkeit = value;
                OnPropertyChanged(nameof(AnteilBuerotaetigkeit));
            }
        }

        /// <summary>
        /// Number of employees the person is responsible for.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int PersonalverantwortungFuer
        {
            get => this._personalverantwortungFuer;
            set
            {
                if (value == this._personalverantwortungFuer)
                    return;
                this._personalverantwortungFuer = value;
                OnPropertyChanged(nameof(PersonalverantwortungFuer));
            }
        }

        public Berufsangaben DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Berufsangaben output = (Berufsangaben)this.MemberwiseClone();
            // Strings cannot be changed in place and every other field is a value type, so the
            // data fields need no further copying.
            return output;
        }
    }
}
