/*
 * Holds one person of a family tree as a bindable view model. It stores name, Geschlecht,
 * Geburtsdatum, death, Gueterstand and related flags, plus the int lists Eltern, VollGeschwister,
 * Kinder, Ehepartner and the two Lebenspartner lists. The per-person result data lives in a
 * separate StammbaumPersonErgebnis held in Ergebnis. This class keeps Ergebnis.VollerName in step
 * with the name by rewriting it whenever Vorname, Nachname or the Anonymus switch changes, so
 * Ergebnis has to exist before any name is assigned. A change of Gueterstand is handed to an
 * optional callback before the property notification is raised.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class StammbaumPerson : ViewModelBase
    {
        int _ID = 0;
        bool _Anonymus = false;
        string _Vorname = "";
        string _Nachname = "";
        eGeschlecht _Geschlecht;
        DateTime _Geburtsdatum = DateTime.MinValue;
        /// <summary>
        /// Writing this public field directly bypasses the Verstorben setter and its change
        /// notification.
        /// </summary>
        public bool _Verstorben = false;

        /// <summary>
        /// Null by default; when set, the Gueterstand setter invokes it with this person and the
        /// new value.
        /// </summary>
        Action<StammbaumPerson, eGueterstand> _GueterstandChangedAction;

        eGueterstand _Gueterstand = eGueterstand.Zugewinngemeinschaft;
        bool _BerlinerTestamentVorhanden = false;
        bool _ErbeAusgeschlagen = false;

        StammbaumPersonErgebnis _Ergebnis;

        /// <summary>
        /// Declared as List&lt;StammbaumPerson&gt; but created as FpList&lt;StammbaumPerson&gt; by
        /// the field initializer, so every instance starts with an empty list.
        /// </summary>
        public List<StammbaumPerson> Erblasser = new FpList<StammbaumPerson>();
        public List<List<int>> Erbpfad = new List<List<int>>();

        /// <summary>
        /// Backing fields of the relationship lists; both constructors replace them with new empty
        /// lists.
        /// </summary>
        List<int> _Eltern;
        List<int> _VollGeschwister;
        List<int> _Kinder;
        List<int> _Ehepartner;
        List<int> _EingetrageneLebenspartner;
        List<int> _NichtEingetrageneLebenspartner;

        public StammbaumPerson()
        {
            // Created first because the Vorname and Nachname setters call AnonymenNameUebernehmen,
            // which writes Ergebnis.VollerName and would throw on a null Ergebnis.
            this.Ergebnis = new StammbaumPersonErgebnis();
            // ID, Vorname, Nachname, Geburtsdatum and Verstorben receive values equal to their
            // field defaults, so their setters see no change and raise nothing.
            this.ID = 0;
            this.Vorname = string.Empty;
            this.Nachname = string.Empty;
            this.Geburtsdatum = DateTime.MinValue;
            this.Verstorben = false;
            this.Eltern = new List<int>();
            this.VollGeschwister = new List<int>();
            this.Kinder = new List<int>();
            this.Ehepartner = new List<int>();
            this.EingetrageneLebenspartner = new List<int>();
            this.NichtEingetrageneLebenspartner = new List<int>();
        }

        public StammbaumPerson(int id, string vorname, string nachname, eGeschlecht geschlecht)
        {
            this.Ergebnis = new StammbaumPersonErgebnis();
            this.ID = id;
            // With vorname "A" and nachname "B", this assignment sets VollerName to "A " and the
            // next one completes it to "A B".
            this.Vorname = vorname;
            this.Nachname = nachname;
            this.Geschlecht = geschlecht;

            // Geburtsdatum and Verstorben are not assigned in this constructor and keep their
            // field defaults, DateTime.MinValue and false.
            this.Eltern = new List<int>();
            this.VollGeschwister = new List<int>();
            this.Kinder = new List<int>();
            this.Ehepartner = new List<int>();
            this.EingetrageneLebenspartner = new List<int>();
            this.NichtEingetrageneLebenspartner = new List<int>();
        }


        [XMLParser()]
        public int ID
        {
            get { return _ID; }
            set
            {
                if (value != _ID)
                {
                    _ID = value;
                    OnPropertyChanged(nameof(ID));
                }
            }
        }

        /// <summary>
        /// Switching the flag only rebuilds Ergebnis.VollerName, which then reflects the anonymised
        /// or the plain getters.
        /// </summary>
        public bool Anonymus
        {
            get => _Anonymus;
            set
            {
                if (value != _Anonymus)
                {
                    _Anonymus = value;
                    AnonymenNameUebernehmen();
                }
            }
        }

        /// <summary>
        /// Reads the public getters, so while Anonymus is set the display name is built from the
        /// two StringHelper.GetAnonymousString results.
        /// </summary>
        void AnonymenNameUebernehmen()
        {
            Ergebnis.VollerName = Vorname + " " + Nachname;
        }

        #region Copy

        /// <summary>
        /// Copies only Vorname, Nachname, ErbeAusgeschlagen, Verstorben and a deep copy of
        /// Ergebnis; ID, Geschlecht, Geburtsdatum, Gueterstand, the callback and the relationship
        /// lists keep the parameterless constructor's defaults. The name setters first write
        /// VollerName into the copy's own Ergebnis, and the later Ergebnis assignment then replaces
        /// it with the copied one. Names are read through the getters, so an anonymous source hands
        /// its anonymised strings to a copy whose Anonymus is off.
        /// </summary>
        public StammbaumPerson DeepCopy()
        {
            return new StammbaumPerson()
            {
                Vorname = this.Vorname,
                Nachname = this.Nachname,
                ErbeAusgeschlagen = this.ErbeAusgeschlagen,
                Verstorben = this.Verstorben,
                Ergebnis = this.Ergebnis.DeepCopy()
            };
        }

        #endregion Copy

        #region Properties

        /// <summary>
        /// While Anonymus is set, reads return the anonymised form and writes are dropped without
        /// effect; the stored _Vorname is left unchanged either way.
        /// </summary>
        [XMLParser()]
        public string Vorname
        {
            get
            {
                if (_Anonymus)
                    return StringHelper.GetAnonymousString(_Vorname);
                else
                    return _Vorname;
            }
            set
            {
                if (_Anonymus)
                    return;

                if (value != _Vorname)
                {
                    _Vorname = value;
                    OnPropertyChanged(nameof(Vorname));
                    AnonymenNameUebernehmen();
                }
            }
        }

        /// <summary>
        /// Same anonymity rules as Vorname.
        /// </summary>
        [XMLParser()]
        public string Nachname
        {
            get
            {
                if (_Anonymus)
                    return StringHelper.GetAnonymousString(_Nachname);
                else
                    return _Nachname;
            }
            set
            {
                if (_Anonymus)
                    return;

                if (value != _Nachname)
                {
                    _Nachname = value;
                    OnPropertyChanged(nameof(Nachname));
                    AnonymenNameUebernehmen();
                }
            }
        }

        [XMLParser()]
        public eGeschlecht Geschlecht
        {
            get { return _Geschlecht; }
            set
            {
                if (value != _Geschlecht)
                {
                    _Geschlecht = value;
                    OnPropertyChanged(nameof(Geschlecht));
                }
            }
        }

        [XMLParser()]
        public DateTime Geburtsdatum
        {
            get { return _Geburtsdatum; }
            set
            {
                if (value != _Geburtsdatum)
                {
                    _Geburtsdatum = value;
                    OnPropertyChanged(nameof(Geburtsdatum));
                }
            }
        }

        [XMLParser()]
        public bool Verstorben
        {
            get { return _Verstorben; }
            set
            {
                if (value != _Verstorben)
                {
                    _Verstorben = value;
                    OnPropertyChanged(nameof(Verstorben));
                }
            }
        }

        /// <summary>
        /// Computed from the current Ehepartner list; true once it has at least one entry.
        /// </summary>
        public bool GueterstandVisible
        {
            get { return Ehepartner.Count > 0; }
        }

        public Action<StammbaumPerson, eGueterstand> GueterstandChangedAction
        {
            get { return _GueterstandChangedAction; }
            set { _GueterstandChangedAction = value; }
        }
        [XMLParser()]
        public eGueterstand Gueterstand
        {
            get { return _Gueterstand; }
            set
            {
                if (value != _Gueterstand)
                {
                    _Gueterstand = value;
                    // The callback runs before PropertyChanged and only on an actual change, so
                    // assigning the current value again does not reach it.
                    if (GueterstandChangedAction != null)
                        GueterstandChangedAction(this, _Gueterstand);
                    OnPropertyChanged(nameof(Gueterstand));
                }
            }
        }

        [XMLParser()]
        public bool BerlinerTestamentVorhanden
        {
            get { return _BerlinerTestamentVorhanden; }
            set
            {
                if (value != _BerlinerTestamentVorhanden)
                {
                    _BerlinerTestamentVorhanden = value;
                    OnPropertyChanged(nameof(BerlinerTestamentVorhanden));
                }
            }
        }

        [XMLParser()]
        public bool ErbeAusgeschlagen
        {
            get { return _ErbeAusgeschlagen; }
            set
            {
                if (value != _ErbeAusgeschlagen)
                {
                    _ErbeAusgeschlagen = value;
                    OnPropertyChanged(nameof(ErbeAusgeschlagen));
                }
            }
        }

        public StammbaumPersonErgebnis Ergebnis
        {
            get { return _Ergebnis; }
            set
            {
                if (value != _Ergebnis)
                {
                    _Ergebnis = value;
                    OnPropertyChanged(nameof(Ergebnis));
                }
            }
        }

        /// <summary>
        /// The list setters replace the reference without raising a notification.
        /// </summary>
        public List<int> Eltern
        {
            get { return _Eltern; }
            set
            {
                _Eltern = value;
            }
        }

        public List<int> Kinder
        {
            get { return _Kinder; }
            set { _Kinder = value; }
        }

        public List<int> VollGeschwister
        {
            get { return _VollGeschwister; }
            set { _VollGeschwister = value; }
        }

        public List<int> Ehepartner
        {
            get { return _Ehepartner; }
            set { _Ehepartner = value; }
        }

        public List<int> EingetrageneLebenspartner
        {
            get { return _EingetrageneLebenspartner; }
            set { _EingetrageneLebenspartner = value; }
        }

        public List<int> NichtEingetrageneLebenspartner
        {
            get { return _NichtEingetrageneLebenspartner; }
            set { _NichtEingetrageneLebenspartner = value; }
        }

        #endregion Properties

        #region Helfer

        /// <summary>
        /// Empties four relationship lists in place rather than replacing them, so any other holder
        /// of the same list objects sees them emptied too. EingetrageneLebenspartner and
        /// NichtEingetrageneLebenspartner keep their entries.
        /// </summary>
        internal void Initialise()
        {
            this.Eltern.Clear();
            this.VollGeschwister.Clear();
            this.Kinder.Clear();
            this.Ehepartner.Clear();
        }

        #endregion Helfer
    }
}
