/*
 * Defines two bindable view models for the social-insurance section. SVAngabenErgebnisse holds
 * visibility and enabled flags, a LohnfortzahlungsdauerTage count starting at 42, and a Guid id
 * drawn at construction. Its properties notify only on change, and DeepCopy clones it memberwise.
 * SVAngabenPflegeVorgaben holds one Alter duration and one double cost for each care grade from 1
 * to 5. Both constructors and Clear create the five Alter objects, and the duration setters cap
 * values above 100 years. The class also offers a total in months, an emptiness test, per-grade
 * lookups that return copies, and a deep copy that duplicates each Alter.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Ressourcen;
using Finanzplaner.ViewModel;
using System.Xml.Serialization;
using System;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class SVAngabenErgebnisse : ViewModelBase
    {
        #region private Felder

        private bool _unfallTarifEingabenEnabled;
        private eVisibility _zeigeKV_Vorgaben_BO_ohneAnspruch = eVisibility.Collapsed;
        /// <summary>
        /// Public field starting at 42. Writing it directly skips the LohnfortzahlungsdauerTage
        /// setter and therefore its change notification.
        /// </summary>
        public int _LohnfortzahlungsdauerTage = 42;
        private eVisibility _zeigeLohnfortzahlungsdauerErfassung = eVisibility.Collapsed;
        private eVisibility _zeigeLohnfortzahlungsdauerEingabe = eVisibility.Collapsed;
        /// <summary>
        /// The only visibility field here without an initializer, so it starts at the default of
        /// eVisibility rather than Collapsed.
        /// </summary>
        private eVisibility _zeigeLohnfortzahlungsdauerErgebnisse;
        private eVisibility _zeigePflegeSaetze = eVisibility.Collapsed;

        /// <summary>
        /// A new Guid is drawn for each constructed instance. DeepCopy copies the field as it is,
        /// so a copy carries the same id as its source.
        /// </summary>
        public System.Guid id = System.Guid.NewGuid();
        #endregion

        #region SV-Angaben

        public bool UnfallTarifEingabenEnabled
        {
            get { return _unfallTarifEingabenEnabled; }
            set
            {
                if (value != _unfallTarifEingabenEnabled)
                {
                    _unfallTarifEingabenEnabled = value;
                    OnPropertyChanged("UnfallTarifEingabenEnabled");
                }

            }
        }

        public eVisibility ZeigeKV_Vorgaben_BO_ohneAnspruch
        {
            get { return _zeigeKV_Vorgaben_BO_ohneAnspruch; }
            set
            {
                if (_zeigeKV_Vorgaben_BO_ohneAnspruch != value)
                {
                    _zeigeKV_Vorgaben_BO_ohneAnspruch = value;
                    OnPropertyChanged("ZeigeKV_Vorgaben_BO_ohneAnspruch");
                }
            }
        }
        /// <summary>
        /// No range check: zero or negative day counts are stored and announced like any other
        /// value.
        /// </summary>
        public int LohnfortzahlungsdauerTage
        {
            get { return _LohnfortzahlungsdauerTage; }
            set
            {
                if (value != _LohnfortzahlungsdauerTage)
                {
                    _LohnfortzahlungsdauerTage = value;
                    OnPropertyChanged("LohnfortzahlungsdauerTage");
                }
            }
        }
        public eVisibility ZeigeLohnfortzahlungsdauerErfassung
        {
            get { return _zeigeLohnfortzahlungsdauerErfassung; }
            set
            {
                if (value != _zeigeLohnfortzahlungsdauerErfassung)
                {
                    _zeigeLohnfortzahlungsdauerErfassung = value;
                    OnPropertyChanged("ZeigeLohnfortzahlungsdauerErfassung");
                }

            }
        }
        public eVisibility ZeigeLohnfortzahlungsdauerEingabe
        {
            get { return _zeigeLohnfortzahlungsdauerEingabe; }
            set
            {
                if (value != _zeigeLohnfortzahlungsdauerEingabe)
                {
                    _zeigeLohnfortzahlungsdauerEingabe = value;
                    OnPropertyChanged("ZeigeLohnfortzahlungsdauerEingabe");
                }

            }
        }
        public eVisibility ZeigeLohnfortzahlungsdauerErgebnisse
        {
            get { return _zeigeLohnfortzahlungsdauerErgebnisse; }
            set
            {
                if (value != _zeigeLohnfortzahlungsdauerErgebnisse)
                {
                    _zeigeLohnfortzahlungsdauerErgebnisse = value;
                    OnPropertyChanged("ZeigeLohnfortzahlungsdauerErgebnisse");
                }
            }
        }

        public eVisibility ZeigePflegeSaetze
        {
            get { return _zeigePflegeSaetze; }
            set
            {
                if (value != _zeigePflegeSaetze)
                {
                    _zeigePflegeSaetze = value;
                    OnPropertyChanged("ZeigePflegeSaetze");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a memberwise clone. No constructor runs, so no new Guid is drawn and the clone
        /// keeps the source's id.
        /// </summary>
        public SVAngabenErgebnisse DeepCopy()
        {
            SVAngabenErgebnisse tmp = (SVAngabenErgebnisse)this.MemberwiseClone();
            // Both inherited helpers, ClearEventHandlers and then RemoveEventHandlers, are called
            // on the clone, not on the original, before it is returned.
            tmp.ClearEventHandlers();
            tmp.RemoveEventHandlers();
            return tmp;
        }
        #endregion
    }

    /// <summary>
    /// Keeps five parallel pairs of fields, one Alter duration and one double cost per grade. The
    /// members below treat the five pairs alike, except GetDauer(ePflegeStufe), which maps onto
    /// grades 2 and 3 only.
    /// </summary>
    public sealed class SVAngabenPflegeVorgaben : ViewModelBase
    {
        private Alter _PflegeGrad1Dauer;
        private Alter _PflegeGrad2Dauer;
        private Alter _PflegeGrad3Dauer;
        private Alter _PflegeGrad4Dauer;
        private Alter _PflegeGrad5Dauer;
        private double _PflegeGrad1Kosten;
        private double _PflegeGrad2Kosten;
        private double _PflegeGrad3Kosten;
        private double _PflegeGrad4Kosten;
        private double _PflegeGrad5Kosten;

        /// <summary>
        /// Costs stay at 0.0 and only the five durations are created. An instance built here is
        /// empty by IsEmpty as long as a newly created Alter has MonateGesamt 0.
        /// </summary>
        public SVAngabenPflegeVorgaben()
        {
            _PflegeGrad1Dauer = new Alter();
            _PflegeGrad2Dauer = new Alter();
            _PflegeGrad3Dauer = new Alter();
            _PflegeGrad4Dauer = new Alter();
            _PflegeGrad5Dauer = new Alter();
        }
        /// <summary>
        /// Creates the same durations as the parameterless constructor and takes the five costs in
        /// grade order: kosten1 goes to grade 1 and kosten5 to grade 5. Fields are written
        /// directly, so no notification is raised.
        /// </summary>
        public SVAngabenPflegeVorgaben(double kosten1, double kosten2, double kosten3, double kosten4, double kosten5)
        {
            _PflegeGrad1Dauer = new Alter();
            _PflegeGrad2Dauer = new Alter();
            _PflegeGrad3Dauer = new Alter();
            _PflegeGrad4Dauer = new Alter();
            _PflegeGrad5Dauer = new Alter();

            _PflegeGrad1Kosten = kosten1;
            _PflegeGrad2Kosten = kosten2;
            _PflegeGrad3Kosten = kosten3;
            _PflegeGrad4Kosten = kosten4;
            _PflegeGrad5Kosten = kosten5;
        }

        /// <summary>
        /// Resets every cost to 0 and replaces every duration with a new Alter by writing the
        /// fields directly. No OnPropertyChanged is raised, so observers of the properties are not
        /// told of the reset.
        /// </summary>
        public void Clear()
        {
            _PflegeGrad1Kosten = 0;
            _PflegeGrad2Kosten = 0;
            _PflegeGrad3Kosten = 0;
            _PflegeGrad4Kosten = 0;
            _PflegeGrad5Kosten = 0;

            _PflegeGrad1Dauer = new Alter();
            _PflegeGrad2Dauer = new Alter();
            _PflegeGrad3Dauer = new Alter();
            _PflegeGrad4Dauer = new Alter();
            _PflegeGrad5Dauer = new Alter();

        }

        /// <summary>
        /// Copies only the five costs from other and leaves the durations unchanged. A null other
        /// leaves this instance as it is. The costs are assigned through the properties, so each
        /// cost that actually differs raises its own event; for example, if only grade 3 differs,
        /// one event fires, for PflegeGrad3Kosten.
        /// </summary>
        public void SetzteKosten(SVAngabenPflegeVorgaben other)
        {
            if (other == null)
                return;
            PflegeGrad1Kosten = other.PflegeGrad1Kosten;
            PflegeGrad2Kosten = other.PflegeGrad2Kosten;
            PflegeGrad3Kosten = other.PflegeGrad3Kosten;
            PflegeGrad4Kosten = other.PflegeGrad4Kosten;
            PflegeGrad5Kosten = other.PflegeGrad5Kosten;
        }

        /// <summary>
        /// Sums MonateGesamt over all five grades; costs play no part. For example, 12 months in
        /// grade 1 plus 6 in grade 3 and none elsewhere gives 18.
        /// </summary>
        public int GetGesamtDauerMonate()
        {
            return _PflegeGrad1Dauer.MonateGesamt
                + _PflegeGrad2Dauer.MonateGesamt
                + _PflegeGrad3Dauer.MonateGesamt
                + _PflegeGrad4Dauer.MonateGesamt
                + _PflegeGrad5Dauer.MonateGesamt;
        }


        /// <summary>
        /// True only when all five costs are exactly 0 and all five durations have MonateGesamt 0.
        /// The first nonzero value found returns false. The comparisons are exact, so a cost of
        /// 0.0001 already makes the instance non-empty.
        /// </summary>
        public override bool IsEmpty()
        {
            if (_PflegeGrad1Kosten != 0) return false;
            if (_PflegeGrad2Kosten != 0) return false;
            if (_PflegeGrad3Kosten != 0) return false;
            if (_PflegeGrad4Kosten != 0) return false;
            if (_PflegeGrad5Kosten != 0) return false;

            if (_PflegeGrad1Dauer.MonateGesamt != 0) return false;
            if (_PflegeGrad2Dauer.MonateGesamt != 0) return false;
            if (_PflegeGrad3Dauer.MonateGesamt != 0) return false;
            if (_PflegeGrad4Dauer.MonateGesamt != 0) return false;
            if (_PflegeGrad5Dauer.MonateGesamt != 0) return false;

            return true;
        }

        /// <summary>
        /// Maps the care-stage enum onto grade durations: Pflegestufe1 returns grade 2's duration,
        /// and every other ePflegeStufe value returns grade 3's. The caller gets a DeepCopy, so
        /// changing the returned Alter leaves the stored duration alone.
        /// </summary>
        public Alter GetDauer(ePflegeStufe pflegestufe)
        {
            if (pflegestufe == ePflegeStufe.Pflegestufe1)
                return _PflegeGrad2Dauer.DeepCopy();
            else
                return _PflegeGrad3Dauer.DeepCopy();
        }

        /// <summary>
        /// Chooses by grade, and any value other than grades 1 to 4 falls through to grade 5. For
        /// example, PflegeGrad4 returns a copy of _PflegeGrad4Dauer, never the stored instance
        /// itself.
        /// </summary>
        public Alter GetDauer(ePflegegrad pflegegrad)
        {
            if (pflegegrad == ePflegegrad.PflegeGrad1)
                return _PflegeGrad1Dauer.DeepCopy();
            else if (pflegegrad == ePflegegrad.PflegeGrad2)
                return _PflegeGrad2Dauer.DeepCopy();
            else if (pflegegrad == ePflegegrad.PflegeGrad3)
                return _PflegeGrad3Dauer.DeepCopy();
            else if (pflegegrad == ePflegegrad.PflegeGrad4)
                return _PflegeGrad4Dauer.DeepCopy();
            else
                return _PflegeGrad5Dauer.DeepCopy();
        }

        /// <summary>
        /// Builds a fresh instance and writes its fields directly. Each cost is copied, and
        /// DeepCopy is called on each Alter, so the two objects share no duration. The properties
        /// are bypassed, so the 100-year cap is not reapplied and no events fire.
        /// </summary>
        public SVAngabenPflegeVorgaben DeepCopy()
        {
            SVAngabenPflegeVorgaben tmp = new SVAngabenPflegeVorgaben();
            tmp._PflegeGrad1Kosten = this._PflegeGrad1Kosten;
            tmp._PflegeGrad2Kosten = this._PflegeGrad2Kosten;
            tmp._PflegeGrad3Kosten = this._PflegeGrad3Kosten;
            tmp._PflegeGrad4Kosten = this._PflegeGrad4Kosten;
            tmp._PflegeGrad5Kosten = this._PflegeGrad5Kosten;

            tmp._PflegeGrad1Dauer = this._PflegeGrad1Dauer.DeepCopy();
            tmp._PflegeGrad2Dauer = this._PflegeGrad2Dauer.DeepCopy();
            tmp._PflegeGrad3Dauer = this._PflegeGrad3Dauer.DeepCopy();
            tmp._PflegeGrad4Dauer = this._PflegeGrad4Dauer.DeepCopy();
            tmp._PflegeGrad5Dauer = this._PflegeGrad5Dauer.DeepCopy();
            return tmp;
        }

        [XMLParser(0, 1, "")]
        public Alter PflegeGrad1Dauer
        {
            get { return _PflegeGrad1Dauer; }
            set
            {
                // Caps the duration: a value with Jahre 120 is swapped for new Alter(100) before
                // the comparison. Each grade's setter repeats this rule. Reading value.Jahre means
                // the incoming value must not be null.
                if (value.Jahre > 100) value = new Alter(100);
                // The test uses whatever != Alter defines, and the change event fires only when
                // that reports a difference.
                if (_PflegeGrad1Dauer != value)
                {
                    _PflegeGrad1Dauer = value;
                    OnPropertyChanged("PflegeGrad1Dauer");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public Alter PflegeGrad2Dauer
        {
            get { return _PflegeGrad2Dauer; }
            set
            {
                if (value.Jahre > 100) value = new Alter(100);
                if (_PflegeGrad2Dauer != value)
                {
                    _PflegeGrad2Dauer = value;
                    OnPropertyChanged("PflegeGrad2Dauer");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public Alter PflegeGrad3Dauer
        {
            get { return _PflegeGrad3Dauer; }
            set
            {
                if (value.Jahre > 100) value = new Alter(100);
                if (_PflegeGrad3Dauer != value)
                {
                    _PflegeGrad3Dauer = value;
                    OnPropertyChanged("PflegeGrad3Dauer");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public Alter PflegeGrad4Dauer
        {
            get { return _PflegeGrad4Dauer; }
            set
            {
                if (value.Jahre > 100) value = new Alter(100);
                if (_PflegeGrad4Dauer != value)
                {
                    _PflegeGrad4Dauer = value;
                    OnPropertyChanged("PflegeGrad4Dauer");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public Alter PflegeGrad5Dauer
        {
            get { return _PflegeGrad5Dauer; }
            set
            {
                if (value.Jahre > 100) value = new Alter(100);
                if (_PflegeGrad5Dauer != value)
                {
                    _PflegeGrad5Dauer = value;
                    OnPropertyChanged("PflegeGrad5Dauer");
                }
            }
        }

        /// <summary>
        /// The cost setters have no cap and no sign check, unlike the duration setters, so any
        /// double is stored.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double PflegeGrad1Kosten
        {
            get { return _PflegeGrad1Kosten; }
            set
            {
                if (value != _PflegeGrad1Kosten)
                {
                    _PflegeGrad1Kosten = value;
                    OnPropertyChanged("PflegeGrad1Kosten");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double PflegeGrad2Kosten
        {
            get { return _PflegeGrad2Kosten; }
            set
            {
                if (value != _PflegeGrad2Kosten)
                {
                    _PflegeGrad2Kosten = value;
                    OnPropertyChanged("PflegeGrad2Kosten");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double PflegeGrad3Kosten
        {
            get { return _PflegeGrad3Kosten; }
            set
            {
                if (value != _PflegeGrad3Kosten)
                {
                    _PflegeGrad3Kosten = value;
                    OnPropertyChanged("PflegeGrad3Kosten");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double PflegeGrad4Kosten
        {
            get { return _PflegeGrad4Kosten; }
            set
            {
                if (value != _PflegeGrad4Kosten)
                {
                    _PflegeGrad4Kosten = value;
                    OnPropertyChanged("PflegeGrad4Kosten");
                }
            }
        }
        [XMLParser(0, 1, "")]
        public double PflegeGrad5Kosten
        {
            get { return _PflegeGrad5Kosten; }
            set
            {
                if (value != _PflegeGrad5Kosten)
                {
                    _PflegeGrad5Kosten = value;
                    OnPropertyChanged("PflegeGrad5Kosten");
                }
            }
        }
    }
}
