/*
 * Keeps one adult's provision-status inputs as bindable properties. These are ten detail objects,
 * each built with its German label, plus switches for the old-age and care sections, two assumed
 * care grades, a differing net need and three display toggles. Setters store and notify only on
 * change: reference types and the double are compared through object.Equals, bools and enums with
 * ==. The private Details sequence lists the ten detail objects in one fixed order, and both
 * SetzeAktiv and DeepCopy walk it, so a new risk field must also be added there to be switched and
 * reset. DeepCopy either copies everything or, when building a template, clears the per-person
 * amounts of every risk.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The inputs of the provision status of one adult: per risk (disability, reduced earning
    /// capacity, sickness, accident, care, old age, survivors) the wanted cover and the existing
    /// benefits, and which parts of the overview are shown.
    /// </summary>
    public sealed class VersorgungsstatusEingaben : ViewModelBase
    {
        /// <summary>
        /// Each detail receives its label here; the template reset in DeepCopy touches only
        /// Beitrag, LeistungRente and AbweichendeGesetzlicheVersorgung, never the label.
        /// </summary>
        private VersorgungsstatusEingabenDetail _bU = new VersorgungsstatusEingabenDetail("Berufsunfähigkeit");
        private VersorgungsstatusEingabenDetail _bUohneAnspruch = new VersorgungsstatusEingabenDetail("Berufsunfähigkeit ohne Anspruch");
        private VersorgungsstatusEingabenDetail _eWR_Voll = new VersorgungsstatusEingabenDetail("volle Erwerbsminderung");
        private VersorgungsstatusEingabenDetail _eWR_Halb = new VersorgungsstatusEingabenDetail("teilweise Erwerbsminderung");
        private VersorgungsstatusEingabenDetail _kTG = new VersorgungsstatusEingabenDetail("Krankentagegeld");
        private VersorgungsstatusEingabenDetail _unfallrente = new VersorgungsstatusEingabenDetail("Unfallrente");
        private VersorgungsstatusEingabenDetail _freizeitunfall = new VersorgungsstatusEingabenDetail("Freizeitunfall");
        private VersorgungsstatusEingabenDetail _pflegeRente = new VersorgungsstatusEingabenDetail("Pflegerente");
        private VersorgungsstatusEingabenDetail _rente = new VersorgungsstatusEingabenDetail("Altersrente");
        private VersorgungsstatusEingabenDetail _witwenRente = new VersorgungsstatusEingabenDetail("Witwen-/Witwerrente");
        /// <summary>
        /// The three section switches start on, so a new instance has old age, care and outpatient
        /// care active until SetzeAktiv(false) or a setter turns them off.
        /// </summary>
        private bool _renteAktiv = true;
        private bool _pflegeAktiv = true;
        private bool _pflegeAmbulantAktiv = true;
        /// <summary>
        /// Neither care grade has an initialiser, so both start at the enum's default value, the
        /// member with value 0.
        /// </summary>
        private ePflegegrad _angenommenerPflegegrad;
        private ePflegegrad _angenommenerPflegegradAmbulant;
        private double _abweichenderNettoBedarfTeaser;
        /// <summary>
        /// The details start hidden while both tables start shown.
        /// </summary>
        private bool _zeigeDetails;
        private bool _zeigeTabelle1 = true;
        private bool _zeigeTabelle2 = true;

        public VersorgungsstatusEingaben()
        {
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail BU
        {
            get => this._bU;
            set
            {
                // object.Equals is true for the same reference or for two nulls, and otherwise
                // asks the detail's own Equals; only a differing object is stored and announced.
                if (Equals(value, this._bU))
                    return;
                this._bU = value;
                OnPropertyChanged(nameof(BU));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail BUohneAnspruch
        {
            get => this._bUohneAnspruch;
            set
            {
                if (Equals(value, this._bUohneAnspruch))
                    return;
                this._bUohneAnspruch = value;
                OnPropertyChanged(nameof(BUohneAnspruch));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail EWR_Voll
        {
            get => this._eWR_Voll;
            set
            {
                if (Equals(value, this._eWR_Voll))
                    return;
                this._eWR_Voll = value;
                OnPropertyChanged(nameof(EWR_Voll));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail EWR_Halb
        {
            get => this._eWR_Halb;
            set
            {
                if (Equals(value, this._eWR_Halb))
                    return;
                this._eWR_Halb = value;
                OnPropertyChanged(nameof(EWR_Halb));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail KTG
        {
            get => this._kTG;
            set
            {
                if (Equals(value, this._kTG))
                    return;
                this._kTG = value;
                OnPropertyChanged(nameof(KTG));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail Unfallrente
        {
            get => this._unfallrente;
            set
            {
                if (Equals(value, this._unfallrente))
                    return;
                this._unfallrente = value;
                OnPropertyChanged(nameof(Unfallrente));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail Freizeitunfall
        {
            get => this._freizeitunfall;
            set
            {
                if (Equals(value, this._freizeitunfall))
                    return;
                this._freizeitunfall = value;
                OnPropertyChanged(nameof(Freizeitunfall));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail PflegeRente
        {
            get => this._pflegeRente;
            set
            {
                if (Equals(value, this._pflegeRente))
                    return;
                this._pflegeRente = value;
                OnPropertyChanged(nameof(PflegeRente));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail Rente
        {
            get => this._rente;
            set
            {
                if (Equals(value, this._rente))
                    return;
                this._rente = value;
                OnPropertyChanged(nameof(Rente));
            }
        }

        [XMLParser(0, 1, "")]
        public VersorgungsstatusEingabenDetail WitwenRente
        {
            get => this._witwenRente;
            set
            {
                if (Equals(value, this._witwenRente))
                    return;
                this._witwenRente = value;
                OnPropertyChanged(nameof(WitwenRente));
            }
        }

        [XMLParser(0, 1, "")]
        public bool RenteAktiv
        {
            get => this._renteAktiv;
            set
            {
                // Bool and enum properties compare with ==, so only a real change of value raises
                // a notification.
                if (value == this._renteAktiv)
                    return;
                this._renteAktiv = value;
                OnPropertyChanged(nameof(RenteAktiv));
            }
        }

        [XMLParser(0, 1, "")]
        public bool PflegeAktiv
        {
            get => this._pflegeAktiv;
            set
            {
                if (value == this._pflegeAktiv)
                    return;
                this._pflegeAktiv = value;
                OnPropertyChanged(nameof(PflegeAktiv));
            }
        }

        [XMLParser(0, 1, "")]
        public bool PflegeAmbulantAktiv
        {
            get => this._pflegeAmbulantAktiv;
            set
            {
                if (value == this._pflegeAmbulantAktiv)
                    return;
                this._pflegeAmbulantAktiv = value;
                OnPropertyChanged(nameof(PflegeAmbulantAktiv));
            }
        }

        [XMLParser(0, 1, "")]
        public ePflegegrad AngenommenerPflegegrad
        {
            get => this._angenommenerPflegegrad;
            set
            {
                if (value == this._angenommenerPflegegrad)
                    return;
                this._angenommenerPflegegrad = value;
                OnPropertyChanged(nameof(AngenommenerPflegegrad));
            }
        }

        [XMLParser(0, 1, "")]
        public ePflegegrad AngenommenerPflegegradAmbulant
        {
            get => this._angenommenerPflegegradAmbulant;
            set
            {
                if (value == this._angenommenerPflegegradAmbulant)
                    return;
                this._angenommenerPflegegradAmbulant = value;
                OnPropertyChanged(nameof(AngenommenerPflegegradAmbulant));
            }
        }

        /// <summary>
        /// Net need for the disability teaser, when it differs from the net income.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double AbweichenderNettoBedarfTeaser
        {
            get => this._abweichenderNettoBedarfTeaser;
            set
            {
                // For doubles, object.Equals boxes both values and, unlike ==, treats NaN as equal
                // to NaN, so storing NaN a second time raises no notification.
                if (Equals(value, this._abweichenderNettoBedarfTeaser))
                    return;
                this._abweichenderNettoBedarfTeaser = value;
                OnPropertyChanged(nameof(AbweichenderNettoBedarfTeaser));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeDetails
        {
            get => this._zeigeDetails;
            set
            {
                if (value == this._zeigeDetails)
                    return;
                this._zeigeDetails = value;
                OnPropertyChanged(nameof(ZeigeDetails));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeTabelle1
        {
            get => this._zeigeTabelle1;
            set
            {
                if (value == this._zeigeTabelle1)
                    return;
                this._zeigeTabelle1 = value;
                OnPropertyChanged(nameof(ZeigeTabelle1));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeTabelle2
        {
            get => this._zeigeTabelle2;
            set
            {
                if (value == this._zeigeTabelle2)
                    return;
                this._zeigeTabelle2 = value;
                OnPropertyChanged(nameof(ZeigeTabelle2));
            }
        }

        /// <summary>
        /// A new array is built on every read from the current field values, so it always includes
        /// details swapped in through the setters; its order follows the field declarations.
        /// </summary>
        private IEnumerable<VersorgungsstatusEingabenDetail> Details => new[]
        {
            this._bU,
            this._bUohneAnspruch,
            this._eWR_Voll,
            this._eWR_Halb,
            this._kTG,
            this._unfallrente,
            this._freizeitunfall,
            this._pflegeRente,
            this._rente,
            this._witwenRente
        };

        /// <summary>
        /// Switches every risk of the overview on or off.
        /// </summary>
        public void SetzeAktiv(bool aktiv)
        {
            // Sets Aktiv on all ten details, in the order of Details.
            foreach (VersorgungsstatusEingabenDetail detail in Details)
                detail.Aktiv = aktiv;
            // The section switches go through their setters, so each raises PropertyChanged only
            // if its value actually changes; the assumed care grades and the display toggles are
            // left as they are.
            RenteAktiv = aktiv;
            PflegeAktiv = aktiv;
            PflegeAmbulantAktiv = aktiv;
        }

        /// <summary>
        /// A copy that shares nothing with this one. With alsVorgabe (the stored standard handed
        /// to a case) only the settings are taken: the contributions, benefits and statutory
        /// amounts of the risks start empty, since they belong to the person of the case.
        /// </summary>
        public VersorgungsstatusEingaben DeepCopy(bool alsVorgabe)
        {
            // MemberwiseClone copies the bools, enums and the double by value, but the detail
            // fields still point at this instance's objects until they are replaced below.
            VersorgungsstatusEingaben output = (VersorgungsstatusEingaben)this.MemberwiseClone();
            // There is no null check here: every detail must be non-null, otherwise a
            // NullReferenceException is thrown.
            output._bU = this._bU.DeepCopy();
            output._bUohneAnspruch = this._bUohneAnspruch.DeepCopy();
            output._eWR_Voll = this._eWR_Voll.DeepCopy();
            output._eWR_Halb = this._eWR_Halb.DeepCopy();
            output._kTG = this._kTG.DeepCopy();
            output._unfallrente = this._unfallrente.DeepCopy();
            output._freizeitunfall = this._freizeitunfall.DeepCopy();
            output._pflegeRente = this._pflegeRente.DeepCopy();
            output._rente = this._rente.DeepCopy();
            output._witwenRente = this._witwenRente.DeepCopy();
            // The reset runs on output.Details, which are the new copies, so the source keeps its
            // amounts. For example, a BU detail with Beitrag 50 in the source has Beitrag 0 in the
            // template copy, while its Aktiv flag and label are copied as usual.
            if (alsVorgabe)
            {
                foreach (VersorgungsstatusEingabenDetail detail in output.Details)
                {
                    detail.Beitrag = 0;
                    detail.LeistungRente = 0;
                    detail.AbweichendeGesetzlicheVersorgung = 0;
                }
            }
            return output;
        }
    }
}
