/*
 * Holds all the inputs of one loan for the financing calculator and reports each effective change
 * through OnPropertyChanged, so that bound views and calculations can react to it. Most setters
 * first pass the value through MinMaxHelper.CheckMinMax or minDate, then store it and notify only
 * if the result differs from the stored field. The Set... methods, reset and DeepCopy write fields
 * directly and raise no events. Special repayments (Sondertilgungen) live in an observed list, and
 * each element is tied to this loan by copying FP24ID into its DarlehenFP24ID. Tax inputs sit in a
 * nested SteuerEingaben whose change events are forwarded under their own property names. An
 * Anonymous mode masks the borrower-related texts when they are read and blocks writes to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Finanzplaner.Allgemein;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;


namespace Finanzplaner.Finanzierungsrechner
{    
    /// <summary>
    /// Eingaben für den Finanzierungsrechner, die aus der XML-Datei gelesen und auch darin gespeichert werden
    /// </summary>
    public sealed class FinanzierungsRechnerEingaben : ViewModelbaseObserveCollection, IDeepCopy<FinanzierungsRechnerEingaben>, IListElement, IListObject<FinanzierungsRechnerSondertilgung>
    {
        #region Variablen

        /// <summary>
        /// Plain numeric ID. Its setter stores the value without PropertyChanged, as do the setters
        /// of the three string IDs below.
        /// </summary>
        private int _nID;
        #region _fp24ID
        private string _fp24ID;
        #endregion _fp24ID

        #region DordeTecID
        private string _DordeTecID;
        #endregion DordeTecID

        #region ExternalID
        private string _externalID;
        #endregion ExternalID

        private string _beschreibung = string.Empty;
        /// <summary>
        /// Defaults to -1. reset leaves it untouched and DeepCopy copies it unchanged.
        /// </summary>
        private int _immobileinFinanzierungsRechnerID = -1;
        #region _immobileinFP24ID
        private string _immobileinFP24ID = "";
        #endregion _immobileinFP24ID

        private string _darlehensnummer = string.Empty;
        private string _darlehensnehmer = string.Empty;
        private string _darlehensgeber = string.Empty;
        private string _darlehenszweck = string.Empty;
        /// <summary>
        /// The single list of special repayments. The constructor and the Sondertilgungen setter
        /// register it with ObserveCollection, and AddItem, RemoveItemsByIDs, DeepCopy and the
        /// Anonymous setter all work on this one instance.
        /// </summary>
        private FpList<FinanzierungsRechnerSondertilgung> _Sondertilgungen = new FpList<FinanzierungsRechnerSondertilgung>(10);

        private DateTime _restschuldDatum = DateTime.MinValue;
        /// <summary>
        /// This initializer does not survive construction. reset sets the payout to the first of
        /// January of the current year and derives the first rate, interest closing, fee and tax
        /// dates from it.
        /// </summary>
        private DateTime _Datum_Kapitalauszahlung = DateTime.Today;
        private bool _AnsparvertragBeruecksichtigen = true;
        private double _RenditeAnsparung;
        private double _Ansparrate;
        private bool _AnsparrateVorgeben;
        private bool _Aktiv = true;
        private DateTime _Datum_Endfaelligkeit = DateTime.Today;
        private double _Darlehen;
        private double _RestSchuld;
        private double _SollZinssatz;
        private Alter _Dauer_der_Sollzinsbindung;
        /// <summary>
        /// DateTime.MinValue means no end is known. UpdateBasedOnDauer writes MinValue back
        /// whenever the payout date or the fixed-interest period is missing.
        /// </summary>
        private DateTime _Ende_der_Sollzinsbindungsdauer = DateTime.MinValue;
        private double _Sollzins_nach_Bindung;
        private bool _Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten = true;
        private double _Rate_nach_Ende_Sollzinsbindungsdauer;
        private bool _ratenAnpassungAktiv;
        private DateTime _ratenAnpassung1Ab = DateTime.MinValue;
        private DateTime _ratenAnpassung2Ab = DateTime.MinValue;
        private string _Notizen = string.Empty;
        private double _ratenAnpassung1Betrag = 0;
        private double _ratenAnpassung2Betrag = 0;
        private double _TilgungSatz = 0;
        private int _Laufzeit_in_Monaten = 0;
        private eVorgabeRückzahlung _Art_der_Rueckzahlung = eVorgabeRückzahlung.AnnuitaetischeTilgung;
        private double _Annuitaet = 0;
        private DateTime _Datum_erster_Ratenzahlung = DateTime.Today.AddMonths(1);
        private eZahlungsweise _Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
        private eZahlungsweise _Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
        private DateTime _Datum_erster_Zinsabschluss = DateTime.Today.AddMonths(1);
        private double _Disagio = 0;
        private double _Fixe_Gebuehren = 0;
        private DateTime _Datum_erster_Fixe_Gebuehrenverrechnung = DateTime.Today.AddMonths(1);
        private eZahlungsweise _Zahlungsweise_Fixe_Gebuehren = eZahlungsweise.Jahr;
        private double _Variable_Gebuehren = 0;
        private DateTime _Datum_erster_Gebuehrenverrechnung = DateTime.Today.AddMonths(1);
        private eZahlungsweise _Zahlungsweise_Gebuehren = eZahlungsweise.Jahr;
        private eDarlehenTyp _DarlehenTyp = eDarlehenTyp.AnnuitaetenDarlehen;
        private double _SteuerlichAnsetzbar = 0;
        /// <summary>
        /// Null until the constructor assigns a new SteuerEingaben through the Steuern setter.
        /// reset calls Clear on it, so it has to exist before reset runs.
        /// </summary>
        private SteuerEingaben _steuern;
        private DateTime _Datum_erster_Steuer_Verrechnung = DateTime.Today.AddYears(1);
        private double _InanspruchgenommenerDispositionskredit;
        private double _zugesagterDispositionskredit;
        private double _Buergschaft;
        private eZuordnung _Zuordnung = eZuordnung.Selbstgenutzt;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Konstruktor für ein Finanzierungsrechnerobjekt. Es wird in der ID eine neue GUID erzeugt
        /// </summary>
        public FinanzierungsRechnerEingaben()
        {
            // Gives each new loan its own GUID before anything else, so Sondertilgungen added
            // later can carry it in DarlehenFP24ID. DeepCopy overwrites this value with the
            // source's ID.
            FP24ID = Guid.NewGuid().ToString();
            // Must come before reset, which calls _steuern.Clear() and would throw on a null
            // field. Going through the setter also hooks the tax object's PropertyChanged into
            // HandleOtherObjectsPropertyChanged.
            Steuern = new SteuerEingaben();
            // reset writes the fields directly, so no PropertyChanged fires while the object is
            // being built. The list is then registered for change observation.
            reset();

            // Auf Änderungen an den einzelnen Telementen achten
            ObserveCollection(Sondertilgungen);
        }
        #endregion
        #region Eigenschaften

        /// <summary>
        /// The setter stores the value without the change check and without raising
        /// PropertyChanged.
        /// </summary>
        [XMLParser]
        public int ID
        {
            get { return _nID; }
            set
            {
                _nID = value;
            }
        }

        #region FP24ID
        /// <summary>
        ///     Fortlaufende ID - wird nur für Darlehen genutzt
        /// </summary>
        [XMLParser]
        public string FP24ID
        {
            get { return _fp24ID; }
            set
            {
                // Changing FP24ID later does not touch the DarlehenFP24ID of Sondertilgungen
                // already in the list. They are only restamped when the whole list is replaced
                // through the Sondertilgungen setter, or when an item is added through AddItem.
                _fp24ID = value;
            }
        }
        #endregion FP24ID

        #region DordeTecID
        /// <summary>
        /// ID zum Zuordnen von DordeTec-Objekten
        /// </summary>
        [XMLParser]
        public string DordeTecID
        {
            get { return _DordeTecID; }
            set
            {
                _DordeTecID = value;
            }
        }
        #endregion DordeTecID

        #region ExternalID
        /// <summary>
        /// ID die nicht verändert wird.
        /// Ermöglicht es immer wieder auf die selben Daten zugreifen zu können (z.B. für WebService).
        /// </summary>
        [XMLParser]
        public string ExternalID
        {
            get { return _externalID; }
            set
            {
                _externalID = value;
            }
        }
        #endregion ExternalID

        /// <summary>
        /// Datum nach dem andere Datums nicht gesetzt werden dürfen.
        /// </summary>
        private DateTime minDate(DateTime dValue)
        {
            // new DateTime(1, 1, 1) equals DateTime.MinValue, the "not set" marker used throughout
            // this class. It passes through unchanged and is not lifted to 1899.
            if (dValue != new DateTime(1, 1, 1))
            {
                // Every other date is clamped into the span from the start of 1899 to the start of
                // 2200. For example, a date in 1850 becomes the first of January 1899 and a date
                // in 2300 becomes the first of January 2200.
                if (dValue < new DateTime(1899, 1, 1)) return new DateTime(1899, 1, 1);
                if (dValue > new DateTime(2200, 1, 1)) return new DateTime(2200, 1, 1);
            }
            return dValue;
        }

        public void Anonymisieren()
        {
            // Unlike Anonymous mode, this overwrites the five stored texts themselves with the
            // result of StringHelper.GetAnonymousString, so the originals are no longer held. It
            // raises no PropertyChanged and leaves Notizen and the Sondertilgungen untouched.
            _beschreibung = StringHelper.GetAnonymousString(_beschreibung);
            _darlehensnummer = StringHelper.GetAnonymousString(_darlehensnummer);
            _darlehensgeber = StringHelper.GetAnonymousString(_darlehensgeber);
            _darlehenszweck = StringHelper.GetAnonymousString(_darlehenszweck);
            _darlehensnehmer = StringHelper.GetAnonymousString(_darlehensnehmer);
        }

        private bool _Anonymous;

        public bool Anonymous
        {
            get { return _Anonymous; }
            set
            {
                // The flag is passed on only when it really changes. Each Sondertilgung then
                // receives the same value, so the special repayments are masked and unmasked
                // together with the loan.
                if (_Anonymous != value)
                {
                    _Anonymous = value;
                    for (var iRate = 0; iRate < _Sondertilgungen.Count; iRate++)
                    {
                        (_Sondertilgungen[iRate]).Anonymous = value;
                    }
                }
            }
        }

        [XMLParser]
        public string Beschreibung
        {
            get
            {
                // Masking never changes the stored text. While Anonymous is true, each read
                // returns StringHelper.GetAnonymousString of it; once the flag is false again,
                // reads return the original.
                return _Anonymous ? StringHelper.GetAnonymousString(_beschreibung) : _beschreibung;
            }
            set
            {
                // In Anonymous mode a write is dropped silently and no PropertyChanged is raised.
                // A view showing the masked text therefore cannot write it back over the real
                // field.
                if (_Anonymous) return;

                if ((value != _beschreibung))
                {
                    _beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        #region DarlehenTyp
        /// <summary>
        ///     Darlehenstyp - Annuitätendarlehen, endfälliges Darlehen, ...
        /// </summary>
        [XMLParser]
        public eDarlehenTyp DarlehenTyp
        {
            get { return _DarlehenTyp; }
            set
            {
                if (value != _DarlehenTyp)
                {
                    _DarlehenTyp = value;
                    OnPropertyChanged("DarlehenTyp");
                }
            }
        }
        #endregion DarlehenTyp


        #region ImmobilienID

        /// <summary>
        /// The default of -1 also shows up as "-1" in StringImmobilienID.
        /// </summary>
        [XMLParser]
        public int ImmobilienID
        {
            get { return _immobileinFinanzierungsRechnerID; }
            set
            {
                if (value != _immobileinFinanzierungsRechnerID)
                {
                    _immobileinFinanzierungsRechnerID = value;
                    OnPropertyChanged("ImmobilienID");
                }
            }
        }
        #endregion ImmobilienID

        #region ImmobilienFP24ID
        [XMLParser]
        public string ImmobilienFP24ID
        {
            get { return _immobileinFP24ID; }
            set
            {
                if (value != _immobileinFP24ID)
                {
                    _immobileinFP24ID = value;
                    OnPropertyChanged("ImmobilienFP24ID");
                }
            }
        }
        #endregion ImmobilienFP24ID

        /// <summary>
        /// Darlehensnummer, Darlehensgeber, Darlehensnehmer and Darlehenszweck use the same masking
        /// on read and the same blocked write as Beschreibung.
        /// </summary>
        [XMLParser]
        public string Darlehensnummer
        {
            get
            {
                return _Anonymous ? StringHelper.GetAnonymousString(_darlehensnummer) : _darlehensnummer;
            }
            set
            {
                if (_Anonymous) return;

                if (_darlehensnummer != value)
                {
                    _darlehensnummer = value;
                    OnPropertyChanged("Darlehensnummer");
                }
            }
        }

        [XMLParser]
        public string Darlehensgeber
        {
            get
            {
                return _Anonymous ? StringHelper.GetAnonymousString(_darlehensgeber) : _darlehensgeber;
            }
            set
            {
                if (_Anonymous) return;

                if ((value != _darlehensgeber))
                {
                    _darlehensgeber = value;
                    OnPropertyChanged("Darlehensgeber");
                }
            }

        }

        [XMLParser]
        public string Darlehensnehmer
        {
            get
            {
                return _Anonymous ? StringHelper.GetAnonymousString(_darlehensnehmer) : _darlehensnehmer;
            }
            set
            {
                if (_Anonymous) return;

                if (_darlehensnehmer != value)
                {
                    _darlehensnehmer = value;
                    OnPropertyChanged("Darlehensnehmer");
                }
            }
        }
        [XMLParser]
        public string Darlehenszweck
        {
            get
            {
                return _Anonymous ? StringHelper.GetAnonymousString(_darlehenszweck) : _darlehenszweck;
            }
            set
            {
                if (_Anonymous) return;

                if ((value != _darlehenszweck))
                {
                    _darlehenszweck = value;
                    OnPropertyChanged("Darlehenszweck");
                }
            }
        }

        /// <summary>
        /// Overrides the base class hook. This class computes nothing here and only raises
        /// PropertyChanged for "Sondertilgungen", so listeners to that name learn that the list
        /// content may have changed.
        /// </summary>
        protected override void Calculate()
        {
            OnPropertyChanged("Sondertilgungen");
        }

        #region IsDirty
        private bool _isDirty;
        /// <summary>
        /// JsonIgnore keeps this flag out of Json.NET serialization. In this class only MarkClean
        /// writes it, to false.
        /// </summary>
        [JsonIgnore]
        public bool IsDirty { get => _isDirty; set => _isDirty = value; }
        #endregion IsDirty

        #region IsCalculating
        private bool _isCalculating;

        [JsonIgnore]
        public bool IsCalculating { get { return _isCalculating; } set { _isCalculating = value; } }
        #endregion IsCalculating

        /// <summary>
        /// Resets both transient flags together. No setter of this class writes either of them.
        /// </summary>
        public void MarkClean()
        {
            IsDirty = false;
            IsCalculating = false;
        }
        [XMLParser]
        public FpList<FinanzierungsRechnerSondertilgung> Sondertilgungen
        {
            get { return _Sondertilgungen; }
            set
            {
                // Assigning the list instance already held does nothing, so the list is not
                // observed twice and its items are not restamped.
                if (value != _Sondertilgungen)
                {

                    // Replacing the list stamps every element with this loan's FP24ID, so the
                    // elements point back to the loan that owns them. A null value throws, because
                    // ObserveCollection walks the list and lock does not accept null.
                    _Sondertilgungen = value;
                    ObserveCollection(_Sondertilgungen);
                    // RaiseCalculationNeeded comes from the base class. It runs after the new list
                    // is observed and before the items are stamped with this loan's ID.
                    RaiseCalculationNeeded();
                    // synchronisiere DarlehenFP24Ids
                    lock (_Sondertilgungen)
                    {
                        // Runs under a lock on the list object, so other code that locks the same
                        // list waits until every item carries the new DarlehenFP24ID.
                        synchronizeSonderShitFP24ids();
                    }
                    OnPropertyChanged("Sondertilgungen");
                }
            }
        }
        #region RestschuldDIN
        /// <summary>
        /// Stored and copied by DeepCopy. reset leaves this value and RestschuldDatum unchanged.
        /// </summary>
        private double _RestschuldDIN = 0;
        [XMLParser()]
        public double RestschuldDIN
        {
            get
            {
                return _RestschuldDIN;
            }
            set
            {
                if ((value != _RestschuldDIN))
                {
                    _RestschuldDIN = value;
                    OnPropertyChanged("RestschuldDIN");
                }
            }
        }
        #endregion RestschuldDIN

        #region restschuldDatum
        
        [XMLParser()]
        public DateTime RestschuldDatum
        {
            get
            {
                return _restschuldDatum;
            }
            set
            {
                if ((value != _restschuldDatum))
                {
                    _restschuldDatum = value;
                    OnPropertyChanged("RestschuldDatum");
                }
            }
        }
        #endregion restschuldDatum

        #endregion Eigenschaften

        #region Methoden
        /// <summary>
        ///     Werte zurücksetzen
        /// </summary>
        public void reset()
        {
            // reset writes fields directly and raises no events. Values not named here keep their
            // current state, among them Aktiv, Datum_Endfaelligkeit, EndeDerSollzinsbindung,
            // TilgungSatz, Laufzeit_in_Monaten, Notizen, Zuordnung, Objekt, the overdraft and
            // guarantee amounts, and the savings rate settings.
            _Sondertilgungen.Clear();
            _beschreibung = string.Empty;
            _darlehensgeber = string.Empty;
            _darlehensnehmer = string.Empty;
            _darlehenszweck = string.Empty;
            _darlehensnummer = string.Empty;

            // All the dates set below derive from this payout date, so it must be set first. A
            // payout on the first of January puts the first rate, the first interest closing and
            // both first fee dates on the first of February, and the first tax settlement one year
            // after the payout.
            _Datum_Kapitalauszahlung = new DateTime(DateTime.Today.Year, 1, 1);
            _Darlehen = 0;
            _RestSchuld = 0;
            _Art_der_Rueckzahlung = eVorgabeRückzahlung.AnnuitaetischeTilgung;
            _SollZinssatz = 0;
            _Dauer_der_Sollzinsbindung = new Alter(10);
            _Sollzins_nach_Bindung = 0;
            _Datum_erster_Ratenzahlung = _Datum_Kapitalauszahlung.AddMonths(1);
            _Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
            _Annuitaet = 0;
            _Datum_erster_Zinsabschluss = _Datum_Kapitalauszahlung.AddMonths(1);
            _Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
            _Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten = true;
            _Rate_nach_Ende_Sollzinsbindungsdauer = 0;
            _Disagio = 0;
            _Fixe_Gebuehren = 0;
            _Variable_Gebuehren = 0;
            _Datum_erster_Gebuehrenverrechnung = _Datum_Kapitalauszahlung.AddMonths(1);
            _Datum_erster_Fixe_Gebuehrenverrechnung = _Datum_Kapitalauszahlung.AddMonths(1);
            _Zahlungsweise_Fixe_Gebuehren = eZahlungsweise.Jahr;
            _Zahlungsweise_Gebuehren = eZahlungsweise.Jahr;
            _Datum_erster_Steuer_Verrechnung = _Datum_Kapitalauszahlung.AddYears(1);
            _ratenAnpassungAktiv = false;
            _ratenAnpassung1Ab = DateTime.MinValue;
            _ratenAnpassung1Betrag = 0;
            _ratenAnpassung2Ab = DateTime.MinValue;
            _ratenAnpassung2Betrag = 0;
            _RenditeAnsparung = 0;
            // Clears the existing tax object instead of replacing it, so the PropertyChanged
            // handler attached by the Steuern setter stays in place.
            _steuern.Clear();
        }
        #endregion Methoden
        #region Borrower
#region _Datum_Kapitalauszahlung
        /// <summary>
        /// Datum der Kapitalauszahlung
        /// </summary>
        [XMLParser()]
        public DateTime Datum_Kapitalauszahlung
        {
            get
            {
                return _Datum_Kapitalauszahlung;
            }
            set
            {
                // The change check compares the raw value before minDate clamps it. A clamped date
                // is therefore stored and notified even when it ends up equal to the old one.
                if (value != _Datum_Kapitalauszahlung)
                {
                    value = minDate(value);
                    _Datum_Kapitalauszahlung = value;
                    OnPropertyChanged("Datum_Kapitalauszahlung");


                    // Dates earlier than the new payout are pushed up to it through their setters,
                    // each of which raises its own PropertyChanged. Only the variable fee date is
                    // adjusted here; the fixed fee date is not.
                    if (_Datum_erster_Gebuehrenverrechnung < value) Datum_erster_Gebuehrenverrechnung = value;
                    if (_Datum_erster_Ratenzahlung < value) Datum_erster_Ratenzahlung = value;
                    if (_Datum_erster_Zinsabschluss < value) Datum_erster_Zinsabschluss = value;
                    
                    // First rate and first interest closing are always moved to one month after
                    // the payout, whatever they held before. A payout on the 15th puts both on the
                    // 15th of the next month.
                    Datum_erster_Ratenzahlung = value.AddMonths(1);
                    Datum_erster_Zinsabschluss = value.AddMonths(1);
                }
            }
        }
        #endregion _Datum_Kapitalauszahlung
        #region _AnsparvertragBeruecksichtigen
        /// <summary>
        /// True, wenn Ansparverträge berücksichtigt werden.
        /// </summary>
        [XMLParser()]
        public bool AnsparvertragBeruecksichtigen
        {
            get
            {
                return _AnsparvertragBeruecksichtigen;
            }
            set
            {
                if ((value != _AnsparvertragBeruecksichtigen))
                {
                    _AnsparvertragBeruecksichtigen = value;
                    OnPropertyChanged("AnsparvertragBeruecksichtigen");
                }
            }
        }
        #endregion _AnsparvertragBeruecksichtigen
        #region _RenditeAnsparung
        /// <summary>
        /// Rendite der Ansparung
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double RenditeAnsparung
        {
            get
            {
                return _RenditeAnsparung;
            }
            set
            {
                // CheckMinMax receives the value by reference with the upper limit 20, and the
                // value it leaves behind is what gets compared and stored. Most numeric setters
                // below follow this pattern with their own limits.
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if ((value != _RenditeAnsparung))
                {
                    _RenditeAnsparung = value;
                    OnPropertyChanged("RenditeAnsparung");
                }
            }
        }
        #endregion _RenditeAnsparung
        #region _AnsparrateVorgeben
        /// <summary>
        /// True, wenn die Ansparrate vorgegeben wird.
        /// </summary>
        [XMLParser()]
        public bool AnsparrateVorgeben
        {
            get
            {
                return _AnsparrateVorgeben;
            }
            set
            {
                if ((value != _AnsparrateVorgeben))
                {
                    _AnsparrateVorgeben = value;
                    OnPropertyChanged("AnsparrateVorgeben");
                }
            }
        }
        #endregion _AnsparrateVorgeben
        #region _Ansparrate
        /// <summary>
        /// Vorgegebene Ansparrate
        /// </summary>
        [XMLParser()]
        public double Ansparrate
        {
            get
            {
                return _Ansparrate;
            }
            set
            {
                // Same check as above, with 100000 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 100000d);
                if ((value != _Ansparrate))
                {
                    _Ansparrate = value;
                    OnPropertyChanged("Ansparrate");
                }
            }
        }
        #endregion _Ansparrate
        #region _Aktiv
        /// <summary>
        /// True, wenn das Ansparkonto aktiv ist.
        /// </summary>
        [XMLParser()]
        public bool Aktiv
        {
            get
            {
                return _Aktiv;
            }
            set
            {
                if ((value != _Aktiv))
                {
                    _Aktiv = value;
                    OnPropertyChanged("Aktiv");
                }
            }
        }

        /// <summary>
        /// Writes the flag without the change check and without PropertyChanged, so neither bound
        /// views nor calculations are notified.
        /// </summary>
        public void SetzeAktiv(bool value)
        {
            _Aktiv = value;
        }
        #endregion _Aktiv
        #region _Datum_Endfaelligkeit
        /// <summary>
        /// Im Allgemeinen die Dauer der Sollzinsbindung.
        /// </summary>
        [XMLParser()]
        public DateTime Datum_Endfaelligkeit
        {
            get
            {
                return _Datum_Endfaelligkeit;
            }
            set
            {
                if ((value != _Datum_Endfaelligkeit))
                {
                    // As with the payout date, the date is clamped by minDate only after the
                    // change check.
                    value = minDate(value);
                    _Datum_Endfaelligkeit = value;
                    OnPropertyChanged("Datum_Endfaelligkeit");
                }
            }
        }
        #endregion _Datum_Endfaelligkeit
        #region _Steuern
        [XMLParser()]
        public SteuerEingaben Steuern
        {
            get
            {
                return _steuern;
            }
            set
            {
                // A different object is accepted and its PropertyChanged is forwarded through
                // HandleOtherObjectsPropertyChanged. No PropertyChanged for "Steuern" itself is
                // raised. A null value throws at the subscription.
                if ((value != _steuern))
                {
                    _steuern = value;
                    value.PropertyChanged += HandleOtherObjectsPropertyChanged;
                }
            }
        }


        #endregion _Steuern
        #region _Darlehen
        /// <summary>
        /// Darlehen in Euros
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double Darlehen
        {
            get
            {
                return _Darlehen;
            }
            set
            {
                // Same check as above, with 1000000000 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 1000000000d);
                if ((value != _Darlehen))
                {
                    _Darlehen = value;
                    OnPropertyChanged("Darlehen");
                }
            }
        }
        #endregion _Darlehen
        #region _zugesagterDispositionskredite
        /// <summary>
        /// zugesagter Dispositionskredite in Euros
        /// </summary>
        [XMLParser()]
        public double zugesagterDispositionskredite
        {
            get
            {
                return _zugesagterDispositionskredit;
            }
            set
            {
                // Same check as above, with 2000000 as the limit. This setter raises the event
                // under the name written here.
                MinMaxHelper.CheckMinMax(ref value, 2000000d);
                if ((value != _zugesagterDispositionskredit))
                {
                    _zugesagterDispositionskredit = value;
                    OnPropertyChanged("zugesagterDispositionskredit");
                }
            }
        }
        #endregion _zugesagterDispositionskredit
        #region _InanspruchgenommenerDispositionskredit
        /// <summary>
        /// Inanspruchgenommenen Dispositionskredit in Euros
        /// </summary>
        [XMLParser()]
        public double InanspruchgenommenerDispositionskredit
        {
            get
            {
                return _InanspruchgenommenerDispositionskredit;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 2000000d);
                // The drawn overdraft is cut to the promised amount held at the moment of setting.
                // With zugesagterDispositionskredite at 5000, setting 8000 stores 5000. If the
                // promised amount is set only afterwards, the earlier value has already been cut
                // to the old promise.
                if (value > _zugesagterDispositionskredit)
                {
                    value = _zugesagterDispositionskredit;
                }
                if ((value != _InanspruchgenommenerDispositionskredit))
                {
                    _InanspruchgenommenerDispositionskredit = value;
                    OnPropertyChanged("InanspruchgenommenerDispositionskredit");
                }
            }
        }
        #endregion _InanspruchgenommenerDispositionskredit

        #region _Buergschaft
        /// <summary>
        /// Bürgschaft in Euros
        /// </summary>
        [XMLParser()]
        public double Buergschaft
        {
            get
            {
                return _Buergschaft;
            }
            set
            {
                // Same check as above, with 10000000 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 10000000d);
                if ((value != _Buergschaft))
                {
                    _Buergschaft = value;
                    OnPropertyChanged("Buergschaft");
                }
            }
        }
#endregion _Buergschaft
        #region _RestSchuld
        /// <summary>
        /// RestSchuld, wenn nicht 0, wird sie anstatt des Kredit-Wertes genutzt
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double RestSchuld
        {
            get
            {
                return _RestSchuld;
            }
            set
            {
                // Same check as above, with 1000000000 as the limit, the same as for Darlehen.
                MinMaxHelper.CheckMinMax(ref value, 1000000000d);
                if ((value != _RestSchuld))
                {
                    _RestSchuld = value;
                    OnPropertyChanged("RestSchuld");
                }
            }
        }
        #endregion _RestSchuld
        #region _SollZinssatz
        /// <summary>
        /// Sollzinssatz in Prozent
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double SollZinssatz
        {
            get
            {
                return _SollZinssatz;
            }
            set
            {
                // Same check as above, with 20 as the limit, the same as for
                // Sollzins_nach_Bindung.
                MinMaxHelper.CheckMinMax(ref value, 20d);
                if ((value != _SollZinssatz))
                {
                    _SollZinssatz = value;
                    OnPropertyChanged("SollZinssatz");
                    // While no post-binding rate has been entered (it is still 0), the new rate is
                    // copied into Sollzins_nach_Bindung through its setter, which raises its own
                    // event. Setting 3.5 with Sollzins_nach_Bindung at 0 sets both to 3.5. A later
                    // change to 4 leaves 3.5 in place, because the copy is then no longer 0.
                    if (_Sollzins_nach_Bindung == 0) Sollzins_nach_Bindung = value;
                }
            }
        }
        #endregion _SollZinssatz
        #region _Dauer_der_Sollzinsbindung
        [XMLParser()]
        public Alter Dauer_der_Sollzinsbindung
        {
            get
            {
                return _Dauer_der_Sollzinsbindung;
            }
            set
            {
                // Uses CheckMinMax with new Alter(50) as the limit, then stores and notifies only
                // when the result differs.
                MinMaxHelper.CheckMinMax(ref value, new Alter(50));
                if ((value != _Dauer_der_Sollzinsbindung))
                {
                    _Dauer_der_Sollzinsbindung = value;
                    OnPropertyChanged("Dauer_der_Sollzinsbindung");
                }
            }
        }
        #endregion _Dauer_der_Sollzinsbindung
        #region _Ende_der_Sollzinsbindungsdauer
        /// <summary>
        /// Ende der Sollzinsbindungsdauer - Ist durch Datum_Kapitalauszahlung + Dauer_der_Sollzinsbindung definiert. 
        /// Durch setzen kann diese Werte auch ohne Dauer_der_Sollzinsbindung geändert werden. Nach Veränderung von Dauer_der_Sollzinsbindung geht der zugewiesene Wert jedoch verloren.
        /// </summary>
        [XMLParser()]
        public DateTime EndeDerSollzinsbindung
        {
            get
            {
                return _Ende_der_Sollzinsbindungsdauer;
            }
            set
            {
                if ((value != _Ende_der_Sollzinsbindungsdauer))
                {
                    // Stored without minDate, unlike the payout, due and first-rate dates. Within
                    // this class, UpdateBasedOnDauer is what derives this value from the payout
                    // date and the period.
                    _Ende_der_Sollzinsbindungsdauer = value;
                    OnPropertyChanged("EndeDerSollzinsbindung");
                }
            }
        }
        #endregion _Ende_der_Sollzinsbindungsdauer
        #region _Sollzins_nach_Bindung
        /// <summary>
        /// Zinssatz nach Sollzinsbindung 
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double Sollzins_nach_Bindung
        {
            get
            {
                return _Sollzins_nach_Bindung;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 20d);
                if ((value != _Sollzins_nach_Bindung))
                {
                    _Sollzins_nach_Bindung = value;
                    OnPropertyChanged("Sollzins_nach_Bindung");
                }
            }
        }
        #endregion _Sollzins_nach_Bindung
        #region _Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten
        /// <summary>
        /// Wenn True wird die Rate nach Ende der Sollzinsbindung beibehalten, wenn sie doch nicht beibehalten wird, dann wird se auf die definierte Rate_nach_Ende_Sollzinsbindung gesetzt.
        /// </summary>
        [XMLParser()]
        public bool Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten
        {
            get
            {
                return _Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten;
            }
            set
            {
                if ((value != _Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten))
                {
                    _Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten = value;
                    OnPropertyChanged("Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten");
                }
            }
        }
        #endregion _Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten
        #region _Rate_nach_Ende_Sollzinsbindungsdauer
        /// <summary>
        /// Rate nach Ende der Sollzinsbindungsdauer in Euro
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double Rate_nach_Ende_Sollzinsbindungsdauer
        {
            get
            {
                return _Rate_nach_Ende_Sollzinsbindungsdauer;
            }
            set
            {
                // Same check as above, with 1000000 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 1000000d);
                if ((value != _Rate_nach_Ende_Sollzinsbindungsdauer))
                {
                    _Rate_nach_Ende_Sollzinsbindungsdauer = value;
                    OnPropertyChanged("Rate_nach_Ende_Sollzinsbindungsdauer");
                }
            }
        }

        /// <summary>
        /// True, wenn es eine zweitweise Ratenanpassung geben soll
        /// </summary>
        [XMLParser()]
        public bool RateAnpassen
        {
            get
            {
                return _ratenAnpassungAktiv;
            }
            set
            {
                if ((value != _ratenAnpassungAktiv))
                {
                    _ratenAnpassungAktiv = value;
                    OnPropertyChanged(nameof(RateAnpassen));
                }
            }
        }
        /// <summary>
        /// Datum der 1. Ratenanpassung
        /// </summary>
        [XMLParser()]
        public DateTime RatenAnpassung1Ab
        {
            get
            {
                return _ratenAnpassung1Ab;
            }
            set
            {
                if ((value != _ratenAnpassung1Ab))
                {
                    // Both adjustment dates are stored as given, without minDate. reset sets them
                    // back to DateTime.MinValue.
                    _ratenAnpassung1Ab = value;
                    OnPropertyChanged(nameof(RatenAnpassung1Ab));
                }
            }
        }
        /// <summary>
        /// Datum der 2. Ratenanpassung
        /// </summary>
        [XMLParser()]
        public DateTime RatenAnpassung2Ab
        {
            get
            {
                return _ratenAnpassung2Ab;
            }
            set
            {
                if ((value != _ratenAnpassung2Ab))
                {
                    _ratenAnpassung2Ab = value;
                    OnPropertyChanged(nameof(RatenAnpassung2Ab));
                }
            }
        }
        /// <summary>
        /// 1. Anpassungsvariante: Wert der Ratenanpassung/Mehrzahlung
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double RatenAnpassung1Betrag
        {
            get
            {
                return _ratenAnpassung1Betrag;
            }
            set
            {
                // Both adjustment amounts accept any value, negative ones included, because no
                // CheckMinMax call is made.
                if ((value != _ratenAnpassung1Betrag))
                {
                    _ratenAnpassung1Betrag = value;
                    OnPropertyChanged(nameof(RatenAnpassung1Betrag));
                }
            }
        }
        /// <summary>
        /// 2. Anpassungsvariante: Wert der Ratenanpassung/Mehrzahlung
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double RatenAnpassung2Betrag
        {
            get
            {
                return _ratenAnpassung2Betrag;
            }
            set
            {
                if ((value != _ratenAnpassung2Betrag))
                {
                    _ratenAnpassung2Betrag = value;
                    OnPropertyChanged(nameof(RatenAnpassung2Betrag));
                }
            }
        }
        #endregion _Rate_nach_Ende_Sollzinsbindungsdauer
        #region _TilgungSatz
        /// <summary>
        /// Tilgungssatz wird anhant von Restschuld und Annuität berechnet
        /// </summary>
        public void SetTilgungSatz(double value)
        {
            // Stores the rate without the limit of 100 and without PropertyChanged, so writing a
            // computed value here gives listeners no event to react to.
            _TilgungSatz = value;
        }
        [XMLParser(WriteIfDefaultValue=false)]
        public double TilgungSatz
        {
            get
            {
                return _TilgungSatz;
            }
            set
            {
                // Same check as above, with 100 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 100.0);
                if ((value != _TilgungSatz))
                {
                    _TilgungSatz = value;
                    // es soll in diesem Fall trotzdem gerechnet werden!
                    OnPropertyChanged("TilgungSatz");
                }
            }
        }
        #endregion _TilgungSatz
        #region _Notizen
        /// <summary>
        /// Notizen
        /// </summary>
        [XMLParser()]
        public string Notizen
        {
            get
            {
                return _Notizen;
            }
            set
            {
                if ((value != _Notizen))
                {
                    _Notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }
        #endregion _Notizen
        #region _Laufzeit_in_Monaten
        /// <summary>
        /// Laufzeit in Monaten - wird benötigt wenn Art_der_Rueckzahlung = AnnuitaetischeTilgung
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public int Laufzeit_in_Monaten
        {
            get
            {
                return _Laufzeit_in_Monaten;
            }
            set
            {
                // Uses the int overload of CheckMinMax with 1200 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 1200);
                if ((value != _Laufzeit_in_Monaten))
                {
                    _Laufzeit_in_Monaten = value;
                    OnPropertyChanged("Laufzeit_in_Monaten");
                }
            }
        }
        #endregion _Laufzeit_in_Monaten
        #region _Art_der_Rueckzahlung
        /// <summary>
        /// Annuität oder TilgungsSatz wird vorgegeben
        /// </summary>
        [XMLParser()]
        public eVorgabeRückzahlung Art_der_Rueckzahlung
        {
            get
            {
                return _Art_der_Rueckzahlung;
            }
            set
            {
                if ((value != _Art_der_Rueckzahlung))
                {
                    _Art_der_Rueckzahlung = value;
                    OnPropertyChanged("Art_der_Rueckzahlung");
                }
            }
        }
        #endregion _Art_der_Rueckzahlung
        #region _Annuitaet
        /// <summary>
        /// Wert wird direkt gesetzt
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double Annuitaet
        {
            get
            {
                return _Annuitaet;
            }
            set
            {
                // Same check as above, with 20000000 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 20000000d);
                if ((value != _Annuitaet))
                {
                    _Annuitaet = value;
                    OnPropertyChanged("Annuitaet");
                }
            }
        }

        /// <summary>
        /// Setze Annuität, so das kein Event ausgelöst wird.
        /// </summary>
        public void SetAnnuitaet(double wert)
        {
            // Also skips the 20000000 limit and the change check of the Annuitaet setter.
            _Annuitaet = wert;
        }
        #endregion _Annuitaet
        #region _Datum_erster_Ratenzahlung
        /// <summary>
        /// Fälligkeitsdatum der ersten Rate
        /// </summary>
        [XMLParser()]
        public DateTime Datum_erster_Ratenzahlung
        {
            get
            {
                return _Datum_erster_Ratenzahlung;
            }
            set
            {
                if ((value != _Datum_erster_Ratenzahlung))
                {
                    // The date is clamped by minDate after the change check, as in the payout
                    // setter.
                    value = minDate(value);
                    _Datum_erster_Ratenzahlung = value;
                    OnPropertyChanged("Datum_erster_Ratenzahlung");
                }
            }
        }
        #endregion _Datum_erster_Ratenzahlung
        #region _Zahlungsweise_Annuitaet
        /// <summary>
        /// Zahlungsweise der Ratenzahlungen
        /// </summary>
        [XMLParser()]
        public eZahlungsweise Zahlungsweise_Annuitaet
        {
            get
            {
                return _Zahlungsweise_Annuitaet;
            }
            set
            {
                // Annuitäten können nicht Beitragsfrei sein...
                if (value == eZahlungsweise.None || value == eZahlungsweise.Beitragsfrei)
                {
                    // None is treated like Beitragsfrei; both become Monat, the default that reset
                    // also uses.
                    value = eZahlungsweise.Monat;
                }
                if ((value != _Zahlungsweise_Annuitaet))
                {
                    _Zahlungsweise_Annuitaet = value;
                    OnPropertyChanged("Zahlungsweise_Annuitaet");
                }
            }
        }
        #endregion _Zahlungsweise_Annuitaet
        #region _Zahlungsweise_Zinsabschluesse
        /// <summary>
        /// Zahlungsweise der Zinsabschlüsse
        /// </summary>
        [XMLParser()]
        public eZahlungsweise Zahlungsweise_Zinsabschluesse
        {
            get
            {
                return _Zahlungsweise_Zinsabschluesse;
            }
            set
            {
                // Zinsabschlüsse können nicht Beitragsfrei sein...
                if (value == eZahlungsweise.None || value == eZahlungsweise.Beitragsfrei)
                {
                    // None and Beitragsfrei both fall back to Monat, the reset default for
                    // interest closings.
                    value = eZahlungsweise.Monat;
                }
                if ((value != _Zahlungsweise_Zinsabschluesse))
                {
                    _Zahlungsweise_Zinsabschluesse = value;
                    OnPropertyChanged("Zahlungsweise_Zinsabschluesse");
                }
            }
        }
        #endregion _Zahlungsweise_Zinsabschluesse
        #region _Datum_erster_Zinsabschluss
        /// <summary>
        /// Fälligkeitsdatum des ersten Zinsabschlusses
        /// </summary>
        [XMLParser()]
        public DateTime Datum_erster_Zinsabschluss
        {
            get
            {
                return _Datum_erster_Zinsabschluss;
            }
            set
            {
                if ((value != _Datum_erster_Zinsabschluss))
                {
                    // Unlike Datum_erster_Ratenzahlung, this date is stored without minDate.
                    _Datum_erster_Zinsabschluss = value;
                    OnPropertyChanged("Datum_erster_Zinsabschluss");
                }
            }
        }
        #endregion _Datum_erster_Zinsabschluss
        #region _Disagio
        /// <summary>
        /// Prozentualer Wert vom Darlehensbetrag
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double Disagio
        {
            get
            {
                return _Disagio;
            }
            set
            {
                // Same check as above, with 20 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 20.0);
                if ((value != _Disagio))
                {
                    _Disagio = value;
                    OnPropertyChanged("Disagio");
                }
            }
        }
        #endregion _Disagio
        #region _Fixe_Gebuehren
        /// <summary>
        /// Fixe Gebühren in € pro Jahr
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double Fixe_Gebuehren
        {
            get
            {
                return _Fixe_Gebuehren;
            }
            set
            {
                // No limit is applied to the fixed fee amount; any value different from the stored
                // one is taken.
                if ((value != _Fixe_Gebuehren))
                {
                    _Fixe_Gebuehren = value;
                    OnPropertyChanged("Fixe_Gebuehren");
                }
            }
        }
        #endregion _Fixe_Gebuehren
        #region _Datum_erster_Fixe_Gebuehrenverrechnung
        /// <summary>
        /// Datum der ersten fixen Gebührenverrechnung
        /// </summary>
        [XMLParser()]
        public DateTime Datum_erster_Fixe_Gebuehrenverrechnung
        {
            get
            {
                return _Datum_erster_Fixe_Gebuehrenverrechnung;
            }
            set
            {
                if ((value != _Datum_erster_Fixe_Gebuehrenverrechnung))
                {
                    // The date is clamped by minDate after the change check.
                    value = minDate(value);
                    _Datum_erster_Fixe_Gebuehrenverrechnung = value;
                    OnPropertyChanged("Datum_erster_Fixe_Gebuehrenverrechnung");
                }
            }
        }
        #endregion _Datum_erster_Fixe_Gebuehrenverrechnung

        /// <summary>
        /// Fixe Gebühren
        /// </summary>
        /// <value>Die Zahlungsweise.</value>
        [XMLParser()]
        public eZahlungsweise Zahlungsweise_Fixe_Gebuehren
        {
            get { return _Zahlungsweise_Fixe_Gebuehren; }
            set
            {
                // Zahlungsweise_Fixe_Gebuehren können nicht Beitragsfrei sein...
                if (value == eZahlungsweise.None || value == eZahlungsweise.Beitragsfrei)
                {
                    // None and Beitragsfrei fall back to Jahr, the reset default for fixed fees.
                    // The other payment schedules fall back to Monat instead.
                    value = eZahlungsweise.Jahr;
                }
                if (value != _Zahlungsweise_Fixe_Gebuehren)
                {
                    _Zahlungsweise_Fixe_Gebuehren = value;
                    OnPropertyChanged("Zahlungsweise_Fixe_Gebuehren");
                }
            }
        }


        #region _Variable_Gebuehren
        /// <summary>
        /// Prozentsatz des Restdarlehensbetrags pro Jahr
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double Variable_Gebuehren
        {
            get
            {
                return _Variable_Gebuehren;
            }
            set
            {
                // Same check as above, with 5 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 5.0);
                if ((value != _Variable_Gebuehren))
                {
                    _Variable_Gebuehren = value;
                    OnPropertyChanged("Variable_Gebuehren");
                }
            }
        }
        #endregion _Variable_Gebuehren
        #region _Datum_erster_Gebuehrenverrechnung
        /// <summary>
        /// Datum_erster_Gebuehrenverrechnung
        /// </summary>
        [XMLParser()]
        public DateTime Datum_erster_Gebuehrenverrechnung
        {
            get
            {
                return _Datum_erster_Gebuehrenverrechnung;
            }
            set
            {
                if (value != _Datum_erster_Gebuehrenverrechnung)
                {
                    // The date is clamped by minDate after the change check.
                    value = minDate(value);
                    _Datum_erster_Gebuehrenverrechnung = value;
                    OnPropertyChanged("Datum_erster_Gebuehrenverrechnung");
                }
            }
        }
        #endregion _Datum_erster_Gebuehrenverrechnung
        #region _Zahlungsweise_Gebuehren
        /// <summary>
        /// Zahlungsweise der variablen Gebühren 
        /// </summary>
        [XMLParser()]
        public eZahlungsweise Zahlungsweise_Gebuehren
        {
            get
            {
                return _Zahlungsweise_Gebuehren;
            }
            set
            {
                //variablen gebühren können nicht Beitragsfrei sein...
                if (value == eZahlungsweise.None || value == eZahlungsweise.Beitragsfrei)
                {
                    // Falls back to Monat, although reset sets this schedule to Jahr.
                    value = eZahlungsweise.Monat;
                }
                if ((value != _Zahlungsweise_Gebuehren))
                {
                    _Zahlungsweise_Gebuehren = value;
                    OnPropertyChanged("Zahlungsweise_Gebuehren");
                }
            }
        }
        #endregion _Zahlungsweise_Gebuehren
        #region _SteuerlichAnsetzbar
        /// <summary>
        /// Prozentzahl der steuerlich ansetzbaren Zinsen. Bei 100 % sind alle Zinsen steuerlich ansetzbar.
        /// </summary>
        [XMLParser(WriteIfDefaultValue=false)]
        public double SteuerlichAnsetzbar
        {
            get
            {
                return _SteuerlichAnsetzbar;
            }
            set
            {
                // Same check as above, with 100 as the limit.
                MinMaxHelper.CheckMinMax(ref value, 100.0);
                if ((value != _SteuerlichAnsetzbar))
                {
                    _SteuerlichAnsetzbar = value;
                    OnPropertyChanged("SteuerlichAnsetzbar");
                }
            }
        }
        #endregion _SteuerlichAnsetzbar
        #region _Zuordnung
         /// <summary>
        /// Zuordnung des Darlehens. 
        /// </summary>
        [XMLParser()]
        public eZuordnung Zuordnung
        {
            get
            {
                return _Zuordnung;
            }
            set
            {
                if ((value != _Zuordnung))
                {
                    _Zuordnung = value;
                    OnPropertyChanged("Zuordnung");
                }
            }
        }
        #endregion _Zuordnung
        #region _Objekt
        /// <summary>
        /// Defaults to -1. reset leaves it unchanged and DeepCopy copies it.
        /// </summary>
        private int _iObjekt = -1;
        [XMLParser()]
        public int Objekt
        {
            get { return _iObjekt; }
            set
            {
                if ((value != _iObjekt))
                {
                    _iObjekt = value;
                    OnPropertyChanged("Objekt");
                }
            }
        }
        #endregion _Objekt
        #region _Datum_erster_Steuer_Verrechnung
        /// <summary>
        /// Datum der ersten Steuerverrechnung.
        /// </summary>
        [XMLParser()]
        public DateTime Datum_erster_Steuer_Verrechnung
        {
            get
            {
                return _Datum_erster_Steuer_Verrechnung;
            }
            set
            {
                if ((value != _Datum_erster_Steuer_Verrechnung))
                {
                    // Stored as given, without minDate. reset places it one year after the payout
                    // date.
                    _Datum_erster_Steuer_Verrechnung = value;
                    OnPropertyChanged("Datum_erster_Steuer_Verrechnung");
                }
            }
        }
        #endregion _Datum_erster_Steuer_Verrechnung
        #endregion
        #region Copy

        /// <summary>
        ///     Macht einen DeepCopy des Finanzierungsrechners.
        /// </summary>
        public FinanzierungsRechnerEingaben DeepCopy()
        {
            // The constructor gives the copy a fresh GUID, a new tax object and an empty list. The
            // lines below replace these with this object's FP24ID and state, writing fields
            // directly so that no PropertyChanged fires.
            var newFinanzierungsRechnerEingaben = new FinanzierungsRechnerEingaben();

            //Einfache Variablen
            newFinanzierungsRechnerEingaben.FP24ID = FP24ID;
            newFinanzierungsRechnerEingaben._Aktiv = _Aktiv;
            newFinanzierungsRechnerEingaben._Ansparrate = _Ansparrate;
            newFinanzierungsRechnerEingaben._AnsparrateVorgeben = _AnsparrateVorgeben;
            newFinanzierungsRechnerEingaben._Ende_der_Sollzinsbindungsdauer = _Ende_der_Sollzinsbindungsdauer;
            newFinanzierungsRechnerEingaben._Laufzeit_in_Monaten = _Laufzeit_in_Monaten;
            // Copying the flag together with the raw texts keeps the copy masked in the same way,
            // while it still holds the unmasked originals.
            newFinanzierungsRechnerEingaben._Anonymous = _Anonymous;
            newFinanzierungsRechnerEingaben._beschreibung = _beschreibung;
            newFinanzierungsRechnerEingaben._darlehensnehmer = _darlehensnehmer;
            newFinanzierungsRechnerEingaben._darlehensgeber = _darlehensgeber;
            newFinanzierungsRechnerEingaben._darlehensnummer = _darlehensnummer;
            newFinanzierungsRechnerEingaben._darlehenszweck = _darlehenszweck;
            newFinanzierungsRechnerEingaben._Datum_Kapitalauszahlung = _Datum_Kapitalauszahlung;
            newFinanzierungsRechnerEingaben._Darlehen = _Darlehen;
            newFinanzierungsRechnerEingaben._RestSchuld = _RestSchuld;
            newFinanzierungsRechnerEingaben._Art_der_Rueckzahlung = _Art_der_Rueckzahlung;
            newFinanzierungsRechnerEingaben._Datum_Endfaelligkeit = _Datum_Endfaelligkeit;
            newFinanzierungsRechnerEingaben._SollZinssatz = _SollZinssatz;
            newFinanzierungsRechnerEingaben._Dauer_der_Sollzinsbindung = _Dauer_der_Sollzinsbindung;
            newFinanzierungsRechnerEingaben._Sollzins_nach_Bindung = _Sollzins_nach_Bindung;
            newFinanzierungsRechnerEingaben._Datum_erster_Ratenzahlung = _Datum_erster_Ratenzahlung;
            newFinanzierungsRechnerEingaben._Zahlungsweise_Annuitaet = _Zahlungsweise_Annuitaet;
            newFinanzierungsRechnerEingaben._Annuitaet = _Annuitaet;
            newFinanzierungsRechnerEingaben._TilgungSatz = _TilgungSatz;
            newFinanzierungsRechnerEingaben._Datum_erster_Zinsabschluss = _Datum_erster_Zinsabschluss;
            newFinanzierungsRechnerEingaben._Zahlungsweise_Zinsabschluesse = _Zahlungsweise_Zinsabschluesse;
            newFinanzierungsRechnerEingaben._Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten = _Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten;
            newFinanzierungsRechnerEingaben._Rate_nach_Ende_Sollzinsbindungsdauer = _Rate_nach_Ende_Sollzinsbindungsdauer;
            newFinanzierungsRechnerEingaben._Disagio = _Disagio;
            newFinanzierungsRechnerEingaben._Fixe_Gebuehren = _Fixe_Gebuehren;
            newFinanzierungsRechnerEingaben._Variable_Gebuehren = _Variable_Gebuehren;
            newFinanzierungsRechnerEingaben._Datum_erster_Gebuehrenverrechnung = _Datum_erster_Gebuehrenverrechnung;
            newFinanzierungsRechnerEingaben._Datum_erster_Fixe_Gebuehrenverrechnung = _Datum_erster_Fixe_Gebuehrenverrechnung;
            newFinanzierungsRechnerEingaben._Zahlungsweise_Fixe_Gebuehren = _Zahlungsweise_Fixe_Gebuehren;
            newFinanzierungsRechnerEingaben._Zahlungsweise_Gebuehren = _Zahlungsweise_Gebuehren;
            newFinanzierungsRechnerEingaben._DarlehenTyp = _DarlehenTyp;
            newFinanzierungsRechnerEingaben._immobileinFinanzierungsRechnerID = _immobileinFinanzierungsRechnerID;
            newFinanzierungsRechnerEingaben._immobileinFP24ID = _immobileinFP24ID;
            newFinanzierungsRechnerEingaben._Datum_erster_Steuer_Verrechnung = _Datum_erster_Steuer_Verrechnung;
            newFinanzierungsRechnerEingaben._ratenAnpassungAktiv = _ratenAnpassungAktiv;
            newFinanzierungsRechnerEingaben._ratenAnpassung1Ab = _ratenAnpassung1Ab;
            newFinanzierungsRechnerEingaben._ratenAnpassung1Betrag = _ratenAnpassung1Betrag;
            newFinanzierungsRechnerEingaben._ratenAnpassung2Ab = _ratenAnpassung2Ab;
            newFinanzierungsRechnerEingaben._ratenAnpassung2Betrag = _ratenAnpassung2Betrag;
            newFinanzierungsRechnerEingaben._AnsparvertragBeruecksichtigen = _AnsparvertragBeruecksichtigen;
            newFinanzierungsRechnerEingaben._RenditeAnsparung = _RenditeAnsparung;
            newFinanzierungsRechnerEingaben._SteuerlichAnsetzbar = _SteuerlichAnsetzbar;
            newFinanzierungsRechnerEingaben._RestschuldDIN = _RestschuldDIN;
            newFinanzierungsRechnerEingaben._restschuldDatum = _restschuldDatum;
            newFinanzierungsRechnerEingaben._InanspruchgenommenerDispositionskredit = _InanspruchgenommenerDispositionskredit;
            newFinanzierungsRechnerEingaben._zugesagterDispositionskredit = _zugesagterDispositionskredit;
            newFinanzierungsRechnerEingaben._Buergschaft = _Buergschaft;
            newFinanzierungsRechnerEingaben._Zuordnung = _Zuordnung;
            newFinanzierungsRechnerEingaben._Notizen = _Notizen;
            newFinanzierungsRechnerEingaben._iObjekt = _iObjekt;

            //Listen und Komplexe Variablen
            for (var i = 0; i < _Sondertilgungen.Count; i++)
            {
                // Items go in through Add on the copy's observed list rather than AddItem, so no
                // new GUID or DarlehenFP24ID is assigned here.
                newFinanzierungsRechnerEingaben.Sondertilgungen.Add(_Sondertilgungen[i].DeepCopy());
            }

            // Replaces the shared Alter reference assigned earlier with a separate copy, so a
            // later change to the copy's period does not affect this object.
            newFinanzierungsRechnerEingaben._Dauer_der_Sollzinsbindung = _Dauer_der_Sollzinsbindung.DeepCopy();
            // The tax inputs are assigned through the Steuern setter, which attaches the
            // PropertyChanged handler to the copied SteuerEingaben.
            newFinanzierungsRechnerEingaben.Steuern = _steuern.DeepCopy();
            return newFinanzierungsRechnerEingaben;
        }

        #endregion Copy
        #region Standardfunktionen und Events
        /// <summary>
        /// Stamps every item with this loan's FP24ID, including items that already carry it. The
        /// Sondertilgungen setter calls this under a lock on the list.
        /// </summary>
        private void synchronizeSonderShitFP24ids()
        {
            foreach (var st in _Sondertilgungen)
            {
                st.DarlehenFP24ID = FP24ID;
            }
        }

        public FinanzierungsRechnerSondertilgung AddItem(FinanzierungsRechnerSondertilgung item = null)
        {
            // A passed item is used as is, not copied, and its FP24ID is always replaced with a
            // new GUID. With null, a new Sondertilgung is created instead.
            var add = item ?? new FinanzierungsRechnerSondertilgung();
            add.FP24ID = Guid.NewGuid().ToString();
            add.DarlehenFP24ID = FP24ID; // eigene ID setzen
            _Sondertilgungen.Add(add);
            // Returns the same instance that was added, with both of its IDs set.
            return add;
        }

        public bool RemoveItemByID(string fp24Id)
        {
            var numRemoved = RemoveItemsByIDs(new List<string>() { fp24Id });
            // Returns true only when exactly one item had the ID. No match gives false, and two
            // items sharing the ID are both removed yet the result is still false.
            return numRemoved == 1;
        }

        /// <summary>
        /// Each element is checked with List.Contains, so the work grows with list length times the
        /// number of IDs. IDs that are not found are ignored, and the result is the number of items
        /// removed.
        /// </summary>
        public int RemoveItemsByIDs(List<string> listOfIds)
        {
            // Wird die ID in der Übergebenen Liste von IDs gefunden, dann wird dieses Element aus der Liste der Objekte gelöscht.
            return _Sondertilgungen.RemoveAll(SondertilgungsObjekt => listOfIds.Contains(SondertilgungsObjekt.FP24ID));
        }

        private void HandleOtherObjectsPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises the nested object's property name as if it were one of this object's own,
            // so changes in the tax inputs reach listeners of the loan.
            OnPropertyChanged(e.PropertyName);
        }
        #endregion Standardfunktionen und Events

        /// <summary>
        /// ImmobilienID als Text; ältere Dateien verknüpfen das Darlehen darüber mit der Immobilie
        /// (Immobilie.StringId).
        /// </summary>
        public string StringImmobilienID
        {
            // Recomputed on each read from ImmobilienID and raises no event of its own.
            get { return ImmobilienID.ToString(); }
        }

        /// <summary>
        /// Brings the dates that follow from the fixed-interest period up to date after it was set,
        /// e.g. from an imported contract: dauer, when given, replaces Dauer_der_Sollzinsbindung;
        /// EndeDerSollzinsbindung becomes Datum_Kapitalauszahlung plus that period, so no earlier
        /// stored end outlives the new period; Datum_Endfaelligkeit is the contract's end when
        /// details names one, else the end of the fixed-interest period.
        /// </summary>
        public void UpdateBasedOnDauer(MiddlewareModel.Vertragsdaten.VertragsDetails.VertragsDetails details, Alter dauer)
        {
            if (dauer != null)
            {
                // A null dauer keeps the current period. A given one passes through the
                // Dauer_der_Sollzinsbindung setter, with its limit and its event.
                Dauer_der_Sollzinsbindung = dauer;
            }
            // A missing payout date, a missing period, or a period of zero months or less each
            // clear the end to DateTime.MinValue.
            if (Datum_Kapitalauszahlung == DateTime.MinValue || Dauer_der_Sollzinsbindung == null || Dauer_der_Sollzinsbindung.MonateGesamt <= 0)
            {
                EndeDerSollzinsbindung = DateTime.MinValue;
            }
            else
            {
                // Example: a payout on the first of March with a MonateGesamt of 120 gives an end
                // on the first of March ten years later. The setter raises EndeDerSollzinsbindung.
                EndeDerSollzinsbindung = Datum_Kapitalauszahlung.AddMonths(Dauer_der_Sollzinsbindung.MonateGesamt);
            }
            if (details != null && details.Vertragsende != DateTime.MinValue)
            {
                // The contract end from details takes precedence and passes through minDate in the
                // Datum_Endfaelligkeit setter.
                Datum_Endfaelligkeit = details.Vertragsende;
            }
            else if (EndeDerSollzinsbindung != DateTime.MinValue)
            {
                // If there is neither a contract end nor a computed end, Datum_Endfaelligkeit
                // keeps its previous value.
                Datum_Endfaelligkeit = EndeDerSollzinsbindung;
            }
        }
    }
}
