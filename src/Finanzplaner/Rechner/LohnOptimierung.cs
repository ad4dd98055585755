/*
 * Keeps the inputs of one payroll optimisation item as bindable state: amounts, quantity,
 * distance, month, costs, tax rule and several flags. The amount, quantity, distance and cost
 * setters first pass the incoming value by reference through MinMaxHelper.CheckMinMax. The
 * bindable setters raise a change notification only when the stored value actually differs; ID,
 * FP24ID, ExternalID and Ergebnisse are plain and never notify. Read-only queries such as GetWert,
 * PauschalSteuerAG, IsAusgewaehlt and IsEmpty derive their answers from the same backing fields.
 * Constructors, Clear and DeepCopy write those fields directly, so they skip both the bounds call
 * and notifications.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Rechner
{
    public sealed class LohnOptimierung : ViewModelBaseAskDelete, IDeepCopy<LohnOptimierung>, IListElement
    {
        private int _id;

        private string _externalID;

        /// <summary>
        /// Every instance gets a new GUID string here, including each one made by DeepCopy, because
        /// field initializers run before any constructor body.
        /// </summary>
        private string _fp24ID = Guid.NewGuid().ToString();

        private LohnOptimierungErgebnis _ergebnisse;

        private bool _aktiv = true;

        private string _beschreibung = string.Empty;

        private bool _ausBrutto = true;

        private bool _sachbezug;

        private double _betrag;

        private double _betrag2;

        private int _menge;

        private int _entfernung;

        private bool _agUebernimmtSV = true;

        private eMonat _monat;

        /// <summary>
        /// With this default a fresh instance yields 25 percent of Betrag in PauschalSteuerAG;
        /// Clear switches it to steuerfrei, after which PauschalSteuerAG returns 0.
        /// </summary>
        private eOptimierungSteuervorschrift _steuerVorschrift = eOptimierungSteuervorschrift.AGPauschStr25;

        private bool _geldkarte;

        private double _kosten;

        private double _kostenEuro;
        /// <summary>
        /// New items start as nach_aenderung, and Clear leaves this value unchanged.
        /// </summary>
        private eAktuellNachAenderung _aktuellOderNachAenderung = eAktuellNachAenderung.nach_aenderung;

        /// <summary>
        /// Field initializers already set Aktiv, AusBrutto and AGUebernimmtSV to true, so an item
        /// built this way is active before anything is entered.
        /// </summary>
        public LohnOptimierung()
        {
            Ergebnisse = new LohnOptimierungErgebnis();
        }

        /// <summary>
        /// Writes the fields directly, so menge and betrag skip the setters' MinMaxHelper call and
        /// raise no notification; a menge of 40 is stored unchanged here, whereas an assignment
        /// through Menge first goes through the helper with 31.
        /// </summary>
        public LohnOptimierung(bool aktiv, int menge, double betrag)
        {
            _aktiv = aktiv;
            _menge = menge;
            _betrag = betrag;

            Ergebnisse = new LohnOptimierungErgebnis();
        }

        /// <summary>
        /// Like the other overloads it leaves Aktiv at its initializer value true, while Menge,
        /// Entfernung and Monat stay at their defaults.
        /// </summary>
        public LohnOptimierung(string bescheibung, double beitrag, bool ausBrutto, eOptimierungSteuervorschrift steuervorschrift, bool geldkarte)
        {
            _beschreibung = bescheibung;
            _betrag = beitrag;
            _ausBrutto = ausBrutto;
            _steuerVorschrift = steuervorschrift;
            _geldkarte = geldkarte;

            Ergebnisse = new LohnOptimierungErgebnis();
        }

        /// <summary>
        /// Uses the same direct field writes; an item built with aktiv false reports IsAusgewaehlt
        /// false whatever beitrag is.
        /// </summary>
        public LohnOptimierung(bool aktiv, double beitrag)
        {
            _aktiv = aktiv;
            _betrag = beitrag;

            Ergebnisse = new LohnOptimierungErgebnis();
        }

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string FP24ID
        {
            get
            {
                return _fp24ID;
            }
            set
            {
                _fp24ID = value;
            }
        }

        public string ExternalID
        {
            get
            {
                return _externalID;
            }
            set
            {
                _externalID = value;
            }
        }

        /// <summary>
        /// Plain property without notification that every constructor sets to an empty result;
        /// DeepCopy gives the copy a new empty one rather than this instance's result.
        /// </summary>
        public LohnOptimierungErgebnis Ergebnisse
        {
            get
            {
                return _ergebnisse;
            }
            set
            {
                _ergebnisse = value;
            }
        }

        [XMLParser]
        public bool Aktiv
        {
            get
            {
                return _aktiv;
            }
            set
            {
                if (value != _aktiv)
                {
                    _aktiv = value;
                    OnPropertyChanged(nameof(Aktiv));
                }
            }
        }

        /// <summary>
        /// All three conditions are needed: Aktiv with Entfernung 20 and Menge 0 gives false, as
        /// does Menge 15 with Entfernung 0.
        /// </summary>
        public bool FahrtkostenBeruecksichtigen()
        {
            return Aktiv && Entfernung > 0 && Menge > 0;
        }

        /// <summary>
        /// Reads the fields, not the properties, and any non-zero Betrag counts, including a
        /// negative one. Aktiv with Betrag -50 returns true, while Betrag 0 or an inactive item
        /// returns false.
        /// </summary>
        public bool IsAusgewaehlt
        {
            get
            {
                if (_aktiv)
                {
                    if (_betrag != 0)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Checks the fields one at a time and returns false at the first one that holds input.
        /// Aktiv, Sachbezug, Geldkarte, KostenEuro, AGUebernimmtSV and Steuervorschrift are not
        /// consulted, so an item that differs only in these still counts as empty.
        /// </summary>
        public override bool IsEmpty()
        {
            // A null Beschreibung is not equal to the empty string, so null also makes the item
            // non-empty.
            if (Beschreibung != "")
            {
                return false;
            }

            if (Entfernung != 0)
            {
                return false;
            }

            if (Menge != 0)
            {
                return false;
            }

            // AusBrutto true is the default, so only the value false counts as input.
            if (!_ausBrutto)
            {
                return false;
            }

            if (Betrag != 0)
            {
                return false;
            }

            if (Betrag2 != 0)
            {
                return false;
            }

            if (Kosten != 0)
            {
                return false;
            }

            // eMonat has no AlleMonate; its first value Keine (no single month) stands for it.
            if (Monat != eMonat.Keine)
            {
                return false;
            }

            return true;
        }

        [XMLParser]
        public string Beschreibung
        {
            get
            {
                return _beschreibung;
            }
            set
            {
                if (value != _beschreibung)
                {
                    _beschreibung = value;
                    OnPropertyChanged(nameof(Beschreibung));
                }
            }
        }

        [XMLParser]
        public bool AusBrutto
        {
            get
            {
                return _ausBrutto;
            }
            set
            {
                if (value != _ausBrutto)
                {
                    _ausBrutto = value;
                    OnPropertyChanged(nameof(AusBrutto));
                }
            }
        }

        [XMLParser]
        public bool Sachbezug
        {
            get
            {
                return _sachbezug;
            }
            set
            {
                if (_sachbezug != value)
                {
                    _sachbezug = value;
                    OnPropertyChanged(nameof(Sachbezug));
                }
            }
        }

        [XMLParser]
        public double Betrag
        {
            get
            {
                return _betrag;
            }
            set
            {
                // The value is passed by reference with bounds 100000 and -100000 before the
                // comparison, so the equality check and the stored value both see whatever the
                // helper leaves in it.
                MinMaxHelper.CheckMinMax(ref value, 100000, -100000);
                // This is an exact double comparison, so assigning the same amount again raises no
                // notification.
                if (value != _betrag)
                {
                    _betrag = value;
                    OnPropertyChanged(nameof(Betrag));
                }
            }
        }

        [XMLParser]
        public double Betrag2
        {
            get
            {
                return _betrag2;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100000, -100000);
                if (value != _betrag2)
                {
                    _betrag2 = value;
                    OnPropertyChanged(nameof(Betrag2));
                }
            }
        }

        [XMLParser]
        public int Menge
        {
            get
            {
                return _menge;
            }
            set
            {
                // Menge is passed only the bound 31, Entfernung 400, Kosten 100000 and KostenEuro
                // 10000; none of these calls passes a second bound.
                MinMaxHelper.CheckMinMax(ref value, 31);

                if (value != _menge)
                {
                    _menge = value;
                    OnPropertyChanged(nameof(Menge));
                }
            }
        }

        [XMLParser(WriteIfDefaultValue = false)]
        public int Entfernung
        {
            get
            {
                return _entfernung;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 400);

                if (value != _entfernung)
                {
                    _entfernung = value;
                    OnPropertyChanged(nameof(Entfernung));
                }
            }
        }

        [XMLParser]
        public bool AGUebernimmtSV
        {
            get
            {
                return _agUebernimmtSV;
            }
            set
            {
                if (value != _agUebernimmtSV)
                {
                    _agUebernimmtSV = value;
                    OnPropertyChanged(nameof(AGUebernimmtSV));
                }
            }
        }

        [XMLParser(WriteIfDefaultValue = false)]
        public eMonat Monat
        {
            get
            {
                return _monat;
            }
            set
            {
                if (value != _monat)
                {
                    _monat = value;
                    OnPropertyChanged(nameof(Monat));
                }
            }
        }

        [XMLParser]
        public eOptimierungSteuervorschrift Steuervorschrift
        {
            get
            {
                return _steuerVorschrift;
            }
            set
            {
                if (value != _steuerVorschrift)
                {
                    _steuerVorschrift = value;
                    OnPropertyChanged(nameof(Steuervorschrift));
                }
            }
        }

        [XMLParser]
        public bool Geldkarte
        {
            get
            {
                return _geldkarte;
            }
            set
            {
                if (value != _geldkarte)
                {
                    _geldkarte = value;
                    OnPropertyChanged(nameof(Geldkarte));
                }
            }
        }

        [XMLParser(WriteIfDefaultValue = false)]
        public double Kosten
        {
            get
            {
                return _kosten;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100000);

                if (value != _kosten)
                {
                    _kosten = value;
                    OnPropertyChanged(nameof(Kosten));
                }
            }
        }

        [XMLParser(WriteIfDefaultValue = false)]
        public double KostenEuro
        {
            get
            {
                return _kostenEuro;
            }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 10000);

                if (value != _kostenEuro)
                {
                    _kostenEuro = value;
                    OnPropertyChanged(nameof(KostenEuro));
                }
            }
        }

        /// <summary>
        /// Monatlicher Wert eines Bausteins je Stück oder Tag: Betrag mal Menge.
        /// </summary>
        public double GetWert()
        {
            // For Betrag 7.5 and Menge 20 this gives 150; Menge 0 makes the value 0 whatever
            // Betrag is.
            return Betrag * Menge;
        }

        /// <summary>
        /// Returns a percentage of Betrag chosen by Steuervorschrift, and Menge plays no part, so
        /// Betrag 40 with Menge 10 under AGPauschStr25 gives 10. AGPauschStr30 and AGPauschStr30SV
        /// both use 30 percent.
        /// </summary>
        public double PauschalSteuerAG()
        {
            if (_steuerVorschrift == eOptimierungSteuervorschrift.AGPauschStr15)
            {
                return Betrag * .15;
            }
            else if (_steuerVorschrift == eOptimierungSteuervorschrift.AGPauschStr20)
            {
                return Betrag * .20;
            }
            else if (_steuerVorschrift == eOptimierungSteuervorschrift.AGPauschStr25)
            {
                return Betrag * .25;
            }
            else if (_steuerVorschrift == eOptimierungSteuervorschrift.AGPauschStr30 || _steuerVorschrift == eOptimierungSteuervorschrift.AGPauschStr30SV)
            {
                return Betrag * .30;
            }

            // Any other Steuervorschrift, such as steuerfrei, yields 0.
            return 0;
        }

        /// <summary>
        /// Resets the backing fields directly, so bound views get no change notification. Monat,
        /// Geldkarte, AGUebernimmtSV, Aktuell_oder_Nach_Aenderung and the identifiers keep their
        /// values.
        /// </summary>
        public void Clear()
        {
            // A new instance is active, but a cleared one is not, so IsAusgewaehlt and
            // FahrtkostenBeruecksichtigen return false afterwards.
            _aktiv = false;
            _beschreibung = "";
            _betrag = 0;
            _menge = 0;
            _entfernung = 0;
            _ausBrutto = true;
            _steuerVorschrift = eOptimierungSteuervorschrift.@steuerfrei;
            _sachbezug = false;
            _kosten = 0;
            _kostenEuro = 0;
            _betrag2 = 0;
        }

        /// <summary>
        /// Ob der Baustein schon vereinbart ist (aktuell) oder erst mit dem Nachtrag zum
        /// Arbeitsvertrag kommt (nach_aenderung); der Druck baut je Gruppe einen Nachtrag.
        /// </summary>
        [XMLParser]
        public eAktuellNachAenderung Aktuell_oder_Nach_Aenderung
        {
            get { return _aktuellOderNachAenderung; }
            set { if (value != _aktuellOderNachAenderung) { _aktuellOderNachAenderung = value; OnPropertyChanged(nameof(Aktuell_oder_Nach_Aenderung)); } }
        }

        /// <summary>
        /// Copies fifteen input fields into a new instance. ID and ExternalID stay at their
        /// defaults, FP24ID is a fresh GUID and Ergebnisse is a new empty object, so the copy is a
        /// separate item with the same inputs.
        /// </summary>
        public LohnOptimierung DeepCopy()
        {
            // The object initializer can set private fields because it runs inside the class. It
            // assigns them after the parameterless constructor, so the values go in without the
            // setters' helper calls or notifications.
            var lohnNeu = new LohnOptimierung()
            {
                _aktiv = _aktiv,
                _ausBrutto = _ausBrutto,
                _betrag = _betrag,
                _betrag2 = _betrag2,
                _aktuellOderNachAenderung = _aktuellOderNachAenderung,
                _beschreibung = _beschreibung,
                _entfernung = _entfernung,
                _geldkarte = _geldkarte,
                _kosten = _kosten,
                _kostenEuro = _kostenEuro,
                _menge = _menge,
                _monat = _monat,
                _sachbezug = _sachbezug,
                _agUebernimmtSV = _agUebernimmtSV,
                _steuerVorschrift = _steuerVorschrift
            };

            return lohnNeu;
        }
    }
}
