/*
 * Holds the benefit terms of a BU/EU cover as view-model properties, each setter storing a changed
 * value and calling OnPropertyChanged with its name. Amounts, flags and the two Alter durations
 * are inputs marked with XMLParser; Flipper, Ergebnisse and Diagramm carry no such attribute.
 * GetRente and GetWertNachStaffel give the values a calculation reads, the latter handing the
 * Staffel list to RentenStaffel, and GetTextLeistungVersicherungsDauer builds a display text from
 * the durations. DeepCopy clones member-wise and then replaces the reference fields with their own
 * copies, so edits to a copy leave the original untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Benefits of an occupational or general disability cover (BU/EU): the monthly pension, its
    /// guaranteed part, the durations and the events that trigger it.
    /// </summary>
    public sealed class LeistungenEUBU : ViewModelBase, IDeepCopy<LeistungenEUBU>
    {
        /// <summary>
        /// Backing fields; apart from DeepCopy, only the property setters write them.
        /// </summary>
        private double _rente;
        private double _garantieRente;
        private double _steigerungImLeistungsfall;
        private bool _beitragsbefreiungImLeistungsfall;
        /// <summary>
        /// Both durations start as fresh Alter objects rather than null, so a new instance has
        /// something to format; GetTextLeistungVersicherungsDauer still checks for null because the
        /// setters accept one.
        /// </summary>
        private Alter _leistungsdauer = new Alter();
        private Alter _versicherungsdauer = new Alter();
        private eEMLeistung _leistungAb;
        private ePflegeStufe _leistungAbPflegeStufe;
        private ePflegegrad _leistungAbPflegeGrad;
        /// <summary>
        /// This is the only trigger flag that is on by default; every other LeistungBei flag and
        /// the two clauses start false.
        /// </summary>
        private bool _leistungBeiBerufsunfaehigkeit = true;
        private bool _leistungBeiGrundfaehigkeitsverlust;
        private bool _leistungBeiBerufsunfall;
        private bool _leistungBeiFreizeitunfall;
        private bool _leistungBeiDU;
        private bool _dienstunfaehigkeitsklausel;
        private bool _abstrakterVerweisungsverzicht;
        private bool _flipper;
        /// <summary>
        /// Ergebnisse starts as an instance, while _diagramm starts null and is only filled when
        /// something assigns Diagramm.
        /// </summary>
        private LesitungenEUBUErgebnisse _ergebnisse = new LesitungenEUBUErgebnisse();
        private BarChartDescription _diagramm;

        public LeistungenEUBU()
        {
        }

        /// <summary>
        /// Monthly pension including surplus.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Rente
        {
            get => this._rente;
            set
            {
                // double.Equals, unlike ==, treats an incoming NaN as equal to a stored NaN, so
                // reassigning NaN does not notify again.
                if (value.Equals(this._rente))
                    return;
                this._rente = value;
                OnPropertyChanged(nameof(Rente));
            }
        }

        /// <summary>
        /// Guaranteed part of the monthly pension.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double GarantieRente
        {
            get => this._garantieRente;
            set
            {
                if (value.Equals(this._garantieRente))
                    return;
                this._garantieRente = value;
                OnPropertyChanged(nameof(GarantieRente));
            }
        }

        /// <summary>
        /// Yearly increase of a running pension, percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double SteigerungImLeistungsfall
        {
            get => this._steigerungImLeistungsfall;
            set
            {
                if (value.Equals(this._steigerungImLeistungsfall))
                    return;
                this._steigerungImLeistungsfall = value;
                OnPropertyChanged(nameof(SteigerungImLeistungsfall));
            }
        }

        [XMLParser(0, 1, "")]
        public bool BeitragsbefreiungImLeistungsfall
        {
            get => this._beitragsbefreiungImLeistungsfall;
            set
            {
                if (value == this._beitragsbefreiungImLeistungsfall)
                    return;
                this._beitragsbefreiungImLeistungsfall = value;
                OnPropertyChanged(nameof(BeitragsbefreiungImLeistungsfall));
            }
        }

        /// <summary>
        /// End of the benefit, as the insured person's age.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter Leistungsdauer
        {
            get => this._leistungsdauer;
            set
            {
                // object.Equals is true when both are null or the same instance; otherwise the
                // result depends on Alter's own Equals, so only a value that compares unequal
                // triggers the notification.
                if (Equals(value, this._leistungsdauer))
                    return;
                this._leistungsdauer = value;
                OnPropertyChanged(nameof(Leistungsdauer));
            }
        }

        /// <summary>
        /// End of the insurance, as the insured person's age.
        /// </summary>
        [XMLParser(0, 1, "")]
        public Alter Versicherungsdauer
        {
            get => this._versicherungsdauer;
            set
            {
                if (Equals(value, this._versicherungsdauer))
                    return;
                this._versicherungsdauer = value;
                OnPropertyChanged(nameof(Versicherungsdauer));
            }
        }

        [XMLParser(0, 1, "")]
        public eEMLeistung LeistungAb
        {
            get => this._leistungAb;
            set
            {
                if (value == this._leistungAb)
                    return;
                this._leistungAb = value;
                OnPropertyChanged(nameof(LeistungAb));
            }
        }

        [XMLParser(0, 1, "")]
        public ePflegeStufe LeistungAbPflegeStufe
        {
            get => this._leistungAbPflegeStufe;
            set
            {
                if (value == this._leistungAbPflegeStufe)
                    return;
                this._leistungAbPflegeStufe = value;
                OnPropertyChanged(nameof(LeistungAbPflegeStufe));
            }
        }

        [XMLParser(0, 1, "")]
        public ePflegegrad LeistungAbPflegeGrad
        {
            get => this._leistungAbPflegeGrad;
            set
            {
                if (value == this._leistungAbPflegeGrad)
                    return;
                this._leistungAbPflegeGrad = value;
                OnPropertyChanged(nameof(LeistungAbPflegeGrad));
            }
        }

        [XMLParser(0, 1, "")]
        public bool LeistungBeiBerufsunfaehigkeit
        {
            get => this._leistungBeiBerufsunfaehigkeit;
            set
            {
                if (value == this._leistungBeiBerufsunfaehigkeit)
                    return;
                this._leistungBeiBerufsunfaehigkeit = value;
                OnPropertyChanged(nameof(LeistungBeiBerufsunfaehigkeit));
            }
        }

        [XMLParser(0, 1, "")]
        public bool LeistungBeiGrundfaehigkeitsverlust
        {
            get => this._leistungBeiGrundfaehigkeitsverlust;
            set
            {
                if (value == this._leistungBeiGrundfaehigkeitsverlust)
                    return;
                this._leistungBeiGrundfaehigkeitsverlust = value;
                OnPropertyChanged(nameof(LeistungBeiGrundfaehigkeitsverlust));
            }
        }

        [XMLParser(0, 1, "")]
        public bool LeistungBeiBerufsunfall
        {
            get => this._leistungBeiBerufsunfall;
            set
            {
                if (value == this._leistungBeiBerufsunfall)
                    return;
                this._leistungBeiBerufsunfall = value;
                OnPropertyChanged(nameof(LeistungBeiBerufsunfall));
            }
        }

        [XMLParser(0, 1, "")]
        public bool LeistungBeiFreizeitunfall
        {
            get => this._leistungBeiFreizeitunfall;
            set
            {
                if (value == this._leistungBeiFreizeitunfall)
                    return;
                this._leistungBeiFreizeitunfall = value;
                OnPropertyChanged(nameof(LeistungBeiFreizeitunfall));
            }
        }

        [XMLParser(0, 1, "")]
        public bool LeistungBeiDU
        {
            get => this._leistungBeiDU;
            set
            {
                if (value == this._leistungBeiDU)
                    return;
                this._leistungBeiDU = value;
                OnPropertyChanged(nameof(LeistungBeiDU));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Dienstunfaehigkeitsklausel
        {
            get => this._dienstunfaehigkeitsklausel;
            set
            {
                if (value == this._dienstunfaehigkeitsklausel)
                    return;
                this._dienstunfaehigkeitsklausel = value;
                OnPropertyChanged(nameof(Dienstunfaehigkeitsklausel));
            }
        }

        [XMLParser(0, 1, "")]
        public bool abstrakterVerweisungsverzicht
        {
            get => this._abstrakterVerweisungsverzicht;
            set
            {
                if (value == this._abstrakterVerweisungsverzicht)
                    return;
                this._abstrakterVerweisungsverzicht = value;
                OnPropertyChanged(nameof(abstrakterVerweisungsverzicht));
            }
        }

        public bool Flipper
        {
            get => this._flipper;
            set
            {
                if (value == this._flipper)
                    return;
                this._flipper = value;
                OnPropertyChanged(nameof(Flipper));
            }
        }

        public LesitungenEUBUErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                // Same rule as for the Alter properties: assigning the instance already held, or
                // null while null is held, does nothing.
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        public BarChartDescription Diagramm
        {
            get => this._diagramm;
            set
            {
                // Diagramm is null until set; assigning null while it is null raises nothing
                // because object.Equals(null, null) is true.
                if (Equals(value, this._diagramm))
                    return;
                this._diagramm = value;
                OnPropertyChanged(nameof(Diagramm));
            }
        }

        /// <summary>
        /// The pension a calculation takes: only the guaranteed part when nurGarantie is set,
        /// else the full pension.
        /// </summary>
        public double GetRente(bool nurGarantie)
        {
            // Example: Rente 1200 and GarantieRente 900 give 900 for nurGarantie true and 1200 for
            // false; neither value is checked here, so whatever was entered is returned as is.
            return nurGarantie ? this._garantieRente : this._rente;
        }

        /// <summary>
        /// "Leistungsdauer bis 67 Jahre, Versicherungsdauer bis 65 Jahre"; a duration not entered
        /// is left out.
        /// </summary>
        public string GetTextLeistungVersicherungsDauer()
        {
            // Collecting the parts first lets a single duration appear without a dangling
            // separator: only Versicherungsdauer set yields just its part, and neither set yields
            // an empty string.
            List<string> teile = new List<string>();
            // A null duration and one whose IsEmpty returns true are both skipped.
            if (this._leistungsdauer != null && !this._leistungsdauer.IsEmpty())
                teile.Add("Leistungsdauer bis " + this._leistungsdauer.ToString(AlterFormate.Standard));
            if (this._versicherungsdauer != null && !this._versicherungsdauer.IsEmpty())
                teile.Add("Versicherungsdauer bis " + this._versicherungsdauer.ToString(AlterFormate.Standard));
            return string.Join(", ", teile);
        }

        public LeistungenEUBU DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenEUBU output = (LeistungenEUBU)this.MemberwiseClone();
            // Each Alter is copied so that editing the copy's durations leaves the original's
            // untouched; ?. keeps a null field null instead of throwing.
            output._leistungsdauer = this._leistungsdauer?.DeepCopy();
            output._versicherungsdauer = this._versicherungsdauer?.DeepCopy();
            // Ergebnisse is copied the same way, so the copy has its own result object.
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            output._leistungsdauer = this._leistungsdauer?.DeepCopy();
            output._versicherungsdauer = this._versicherungsdauer?.DeepCopy();
            // The chart is not carried over: the copy starts without a Diagramm, and the
            // original's chart stays with the original.
            output._diagramm = null;
            // Staffel is an auto-property, so MemberwiseClone left both objects sharing one list;
            // it is replaced here with the list's own DeepCopy, or null when the original has no
            // list.
            output.Staffel = this.Staffel?.DeepCopy();
            return output;
        }

        /// <summary>
        /// Rentenstaffel: share of the pension paid by degree of disability (empty: always the
        /// full pension).
        /// </summary>
        [XMLParser(0, 1, "")]
        public FpList<RentenStaffelEintrag> Staffel { get; set; } = new FpList<RentenStaffelEintrag>();

        /// <summary>
        /// Appends a step to the Rentenstaffel.
        /// </summary>
        public void AddStaffelEintrag()
        {
            // Delegates to RentenStaffel and passes this instance's list, so the new entry lands
            // in this object's Staffel and not in a copy's.
            RentenStaffel.AddStaffelEintrag(Staffel);
        }

        /// <summary>
        /// Percent of the pension paid at the degree of disability grad (see RentenStaffel).
        /// </summary>
        public double GetWertNachStaffel(double grad)
        {
            // Reads the current Staffel at each call, so entries added through AddStaffelEintrag
            // take effect on the next call.
            return RentenStaffel.GetWertNachStaffel(Staffel, grad);
        }
    }
}
