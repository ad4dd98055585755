/*
 * Holds one editable set of inputs: a description, an active flag, a gross pension and two return
 * rates. Each property carries the XMLParser attribute. Through ViewModelBase, a setter raises a
 * property-change notification only when the stored value actually changes. The constructors and
 * DeepCopy write the backing fields directly, so they raise no notifications.
 */
#region


using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

#endregion

namespace Finanzplaner.Rechner
{
    public sealed class FoerderAnaylseRechnereingabenDetails : ViewModelBase
    {
        #region Variablen

        /// <summary>
        /// Starts as an empty string rather than null, so Beschreibung reads non-null until a
        /// caller assigns null.
        /// </summary>
        private string _beschreibung = "";

        /// <summary>
        /// New instances start active, and DeepCopy carries the flag over.
        /// </summary>
        private bool _aktiv = true;

        private double _bruttoRente;

        private double _renditeAnsparphase;

        private double _renditeVerrentungsphase;

        #endregion

        #region Eigenschaften

        [XMLParser()]
        public string Beschreibung
        {
            get
            {
                return _beschreibung;
            }
            set
            {
                // An equal value returns early, so listeners are not notified when nothing
                // changed.
                if (_beschreibung == value)
                {
                    return;
                }

                _beschreibung = value;

                OnPropertyChanged(nameof(this.Beschreibung));
            }
        }

        [XMLParser()]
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
                    this.OnPropertyChanged(nameof(this.Aktiv));
                }
            }
        }

        [XMLParser()]
        public double BruttoRente
        {
            get
            {
                return _bruttoRente;
            }
            set
            {
                // A negative input is clamped to 0 before the comparison, so setting -500 stores
                // 0, and if the field already holds 0, no notification is raised.
                if (value < 0)
                {
                    value = 0;
                }

                if (value != _bruttoRente)
                {
                    _bruttoRente = value;
                    this.OnPropertyChanged(nameof(this.BruttoRente));
                }
            }
        }

        [XMLParser()]
        public double RenditeAnsparphase
        {
            get
            {
                return _renditeAnsparphase;
            }
            set
            {
                // Unlike BruttoRente, there is no range check here, so negative or zero rates are
                // stored as given.
                if (value != _renditeAnsparphase)
                {
                    _renditeAnsparphase = value;
                    this.OnPropertyChanged(nameof(this.RenditeAnsparphase));
                }
            }
        }

        [XMLParser()]
        public double RenditeVerrentungsphase
        {
            get
            {
                return _renditeVerrentungsphase;
            }
            set
            {
                if (value != _renditeVerrentungsphase)
                {
                    _renditeVerrentungsphase = value;
                    this.OnPropertyChanged(nameof(this.RenditeVerrentungsphase));
                }
            }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Leaves every field at its initializer: an empty description, active, and the pension and
        /// both rates at 0.
        /// </summary>
        public FoerderAnaylseRechnereingabenDetails()
        {
        }

        /// <summary>
        /// Sets only the two rates, by writing the backing fields so no PropertyChanged fires
        /// during construction. BruttoRente stays 0, Beschreibung stays empty and Aktiv stays true.
        /// </summary>
        public FoerderAnaylseRechnereingabenDetails( double renditeansparphase, double renditeverrentungsphase)
        {
            _renditeAnsparphase = renditeansparphase;
            _renditeVerrentungsphase = renditeverrentungsphase;
        }

        #endregion

        #region Member-Methoden

        public FoerderAnaylseRechnereingabenDetails DeepCopy()
        {
            // Each field is assigned on the new object without going through its setter, so the
            // copy raises no notifications and BruttoRente keeps its stored value as is. All five
            // values are value types or immutable strings, so the copy shares no mutable state
            // with the original.
            FoerderAnaylseRechnereingabenDetails temp = new FoerderAnaylseRechnereingabenDetails();

            temp._aktiv = this._aktiv;
            temp._bruttoRente = this._bruttoRente;
            temp._renditeAnsparphase = this._renditeAnsparphase;
            temp._renditeVerrentungsphase = this._renditeVerrentungsphase;
            temp._beschreibung = this._beschreibung;

            return temp;
        }

        #endregion
    }
}
