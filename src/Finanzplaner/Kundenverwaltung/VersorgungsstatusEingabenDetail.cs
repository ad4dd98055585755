/*
 * Holds one line of a coverage-status entry: a description, an active flag, the desired protection
 * level, and amounts for contribution, pension benefit and deviating desired or statutory
 * provision. Most setters raise OnPropertyChanged only when the value actually changes.
 * Beschreibung and MaximalesRisiko are plain properties with no notification and no XMLParser
 * marking. Clear resets the input state that IsEmpty checks for, and DeepCopy builds a separate
 * instance through the IDeepCopy interface.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class VersorgungsstatusEingabenDetail : ViewModelBase, IDeepCopy<VersorgungsstatusEingabenDetail>
    {
        #region Felder
        string _Beschreibung;
        /// <summary>
        /// Entries start active, which matches the state that Clear restores and that IsEmpty
        /// treats as empty.
        /// </summary>
        bool _Aktiv = true;
        eAbsicherung _AbsicherungGewuenscht;
        double _Beitrag;
        double _LeistungRente;
        double _AbweichendeGewuenschteVersorgung;
        double _AbweichendeGesetzlicheVersorgung;
        double _MaximalesRisiko;
        #endregion Felder

        #region Eigenschaften
        public string Beschreibung { get => _Beschreibung; set => _Beschreibung = value; }
        [XMLParser()]
        public bool Aktiv
        {
            get => _Aktiv;
            set
            {
                // Comparing before assigning stops repeated writes of the same value from raising
                // PropertyChanged again.
                if (value != _Aktiv)
                {
                    _Aktiv = value;
                    OnPropertyChanged(nameof(Aktiv));
                }
            }
        }
        [XMLParser()]
        public eAbsicherung AbsicherungGewuenscht
        {
            get => _AbsicherungGewuenscht;
            set
            {
                if (value != _AbsicherungGewuenscht)
                {
                    _AbsicherungGewuenscht = value;
                    OnPropertyChanged(nameof(AbsicherungGewuenscht));
                }
            }
        }
        [XMLParser()]
        public double Beitrag
        {
            get => _Beitrag;
            set
            {
                if (value != _Beitrag)
                {
                    _Beitrag = value;
                    OnPropertyChanged(nameof(Beitrag));
                }
            }
        }
        [XMLParser()]
        public double LeistungRente
        {
            get => _LeistungRente;
            set
            {
                if (value != _LeistungRente)
                {
                    _LeistungRente = value;
                    OnPropertyChanged(nameof(LeistungRente));
                }
            }
        }
        [XMLParser()]
        public double AbweichendeGewuenschteVersorgung
        {
            get => _AbweichendeGewuenschteVersorgung;
            set
            {
                if (value != _AbweichendeGewuenschteVersorgung)
                {
                    _AbweichendeGewuenschteVersorgung = value;
                    OnPropertyChanged(nameof(AbweichendeGewuenschteVersorgung));
                }
            }
        }
        [XMLParser()]
        public double AbweichendeGesetzlicheVersorgung
        {
            get => _AbweichendeGesetzlicheVersorgung;
            set
            {
                if (value != _AbweichendeGesetzlicheVersorgung)
                {
                    _AbweichendeGesetzlicheVersorgung = value;
                    OnPropertyChanged(nameof(AbweichendeGesetzlicheVersorgung));
                }
            }
        }
        public double MaximalesRisiko { get => _MaximalesRisiko; set => _MaximalesRisiko = value; }
        #endregion Eigenschaften
        /// <summary>
        /// Goes through the property setters, so each value that actually changes raises its own
        /// notification. Beschreibung and MaximalesRisiko keep their current values.
        /// </summary>
        public void Clear()
        {
            Aktiv = true;

            AbweichendeGesetzlicheVersorgung = 0;
            AbweichendeGewuenschteVersorgung = 0;
            Beitrag = 0;
            LeistungRente = 0;
            AbsicherungGewuenscht = eAbsicherung.nein;
        }

        public override bool IsEmpty()
        {
            // An entry counts as empty only in exactly the state Clear produces: active, all four
            // amounts exactly zero, and AbsicherungGewuenscht set to nein. For example, Beitrag
            // 0.01 or Aktiv false makes it non-empty.
            if (Aktiv && AbweichendeGesetzlicheVersorgung == 0 && AbweichendeGewuenschteVersorgung == 0 && Beitrag == 0 && LeistungRente == 0 && AbsicherungGewuenscht == eAbsicherung.nein)
            {
                return true;
            }
            return false;
        }

        public VersorgungsstatusEingabenDetail DeepCopy()
        {
            // The initializer writes the backing fields directly, so building the copy raises no
            // PropertyChanged events.
            var kopie = new VersorgungsstatusEingabenDetail()
            {
                _Aktiv = this._Aktiv,
                _AbweichendeGewuenschteVersorgung = this._AbweichendeGewuenschteVersorgung,
                _AbweichendeGesetzlicheVersorgung = this._AbweichendeGesetzlicheVersorgung,
                _Beitrag = this._Beitrag,
                _LeistungRente = this._LeistungRente,
            };
            kopie.Beschreibung = this.Beschreibung;
            kopie._AbsicherungGewuenscht = this._AbsicherungGewuenscht;

            return kopie;
        }

        public VersorgungsstatusEingabenDetail() { }

        /// <summary>
        /// Sets only the description; every other field keeps its default, with Aktiv true.
        /// </summary>
        public VersorgungsstatusEingabenDetail(string beschreibung)
        {
            _Beschreibung = beschreibung;
        }
    }
}
