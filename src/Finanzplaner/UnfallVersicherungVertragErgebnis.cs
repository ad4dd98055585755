/*
 * Holds the computed results of one insurance contract: payout, pensions, benefit rate, assumed
 * invalidity grade, visibility switches for optional sections and a pension duration. Every
 * property setter raises a change notification only when the value actually changes. DeepCopy
 * produces a copy that does not share its Alter with the source.
 */
using Finanzplaner.Ressourcen;
using Finanzplaner.Data;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class UnfallVersicherungVertragErgebnis : ViewModelBase, IDeepCopy<UnfallVersicherungVertragErgebnis>
    {
        double _MaximaleLeistung;
        public double MaximaleLeistung
        {
            get { return _MaximaleLeistung; }
            // The double comparison is exact, so any tiny difference notifies. NaN never equals
            // itself, so assigning NaN raises the event on every set.
            set { if (value != _MaximaleLeistung) { _MaximaleLeistung = value; OnPropertyChanged("MaximaleLeistung"); } }
        }

        /// <summary>
        /// Verrentungsdauer starts as a fresh Alter so DeepCopy can copy it without a null check.
        /// Setting it to null later would make DeepCopy throw.
        /// </summary>
        public UnfallVersicherungVertragErgebnis()
        {
            RenteTTT = string.Empty;
            Verrentungsdauer = new Alter();
        }

        /// <summary>
        /// Four of the five visibility switches start as Collapsed; ZeigeInvaliditaetsgradErgebnis
        /// starts at eVisibility's default value.
        /// </summary>
        eVisibility _ZeigeZeitRenteDauer = eVisibility.Collapsed;
        public eVisibility ZeigeZeitRenteDauer
        {
            get { return _ZeigeZeitRenteDauer; }
            set { if (value != _ZeigeZeitRenteDauer) { _ZeigeZeitRenteDauer = value; OnPropertyChanged("ZeigeZeitRenteDauer"); } }
        }
        eVisibility _ZeigeRentenAusrechnung = eVisibility.Collapsed;
        public eVisibility ZeigeRentenAusrechnung
        {
            get { return _ZeigeRentenAusrechnung; }
            set { if (value != _ZeigeRentenAusrechnung) { _ZeigeRentenAusrechnung = value; OnPropertyChanged("ZeigeRentenAusrechnung"); } }
        }

        Alter _Verrentungsdauer;
        public Alter Verrentungsdauer
        {
            get { return _Verrentungsdauer; }
            set { if (value != _Verrentungsdauer) { _Verrentungsdauer = value; OnPropertyChanged("Verrentungsdauer"); } }
        }

        eVisibility _ZeigeVerrentungBisAlter = eVisibility.Collapsed;
        public eVisibility ZeigeVerrentungBisAlter
        {
            get { return _ZeigeVerrentungBisAlter; }
            set { if (value != _ZeigeVerrentungBisAlter) { _ZeigeVerrentungBisAlter = value; OnPropertyChanged("ZeigeVerrentungBisAlter"); } }
        }

        double _AngenommenerInvaliditaetsgrad;
        public double AngenommenerInvaliditaetsgrad
        {
            get { return _AngenommenerInvaliditaetsgrad; }
            set { if (value != _AngenommenerInvaliditaetsgrad) { _AngenommenerInvaliditaetsgrad = value; OnPropertyChanged("AngenommenerInvaliditaetsgrad"); } }
        }


        eVisibility _ZeigeInvaliditaetsgradEingabe = eVisibility.Collapsed;
        public eVisibility ZeigeInvaliditaetsgradEingabe
        {
            get { return _ZeigeInvaliditaetsgradEingabe; }
            set 
            { 
                if (_ZeigeInvaliditaetsgradEingabe != value)
                {
                    _ZeigeInvaliditaetsgradEingabe = value;
                    OnPropertyChanged("ZeigeInvaliditaetsgradEingabe");
                }
            }
        }

        eVisibility _ZeigeInvaliditaetsgradErgebnis;
        public eVisibility ZeigeInvaliditaetsgradErgebnis
        {
            get { return _ZeigeInvaliditaetsgradErgebnis; }
            set 
            { 
                if (_ZeigeInvaliditaetsgradErgebnis != value)
                {
                    _ZeigeInvaliditaetsgradErgebnis = value;
                    OnPropertyChanged("ZeigeInvaliditaetsgradErgebnis");
                }
            }
        }

        /// <summary>
        /// The notification string must match the property name exactly, including the ä, or
        /// listeners watching that name miss the change.
        /// </summary>
        private bool _InvaliditätsgradEnabled;
        public bool InvaliditätsgradEnabled
        {
            get { return _InvaliditätsgradEnabled; }
            set
            {
                if (_InvaliditätsgradEnabled != value)
                {
                    _InvaliditätsgradEnabled = value;
                    OnPropertyChanged("InvaliditätsgradEnabled");
                }
            }
        }

        double _LeistungsSatz;
        public double LeistungsSatz
        {
            get { return _LeistungsSatz; }
            set { if (value != _LeistungsSatz) { _LeistungsSatz = value; OnPropertyChanged("LeistungsSatz"); } }
        }

        double _Auszahlung;
        public double Auszahlung
        {
            get { return _Auszahlung; }
            set { if (value != _Auszahlung) { _Auszahlung = value; OnPropertyChanged("Auszahlung"); } }
        }
        double _Rente;
        public double Rente
        {
            get { return _Rente; }
            set { if (value != _Rente) { _Rente = value; OnPropertyChanged("Rente"); } }
        }
        double _UnfallRente;
        public double UnfallRente
        {
            get { return _UnfallRente; }
            set { if (value != _UnfallRente) { _UnfallRente = value; OnPropertyChanged("UnfallRente"); } }
        }
        /// <summary>
        /// Compared by string value, so assigning an equal but different string object raises no
        /// notification.
        /// </summary>
        string _RenteTTT;
        public string RenteTTT
        {
            get { return _RenteTTT; }
            set { if (value != _RenteTTT) { _RenteTTT = value; OnPropertyChanged("RenteTTT"); } }
        }

        /// <summary>
        /// MemberwiseClone copies the numbers, switches and the immutable RenteTTT string.
        /// Verrentungsdauer is then replaced by its own DeepCopy so the two objects do not share
        /// one Alter. Writing the field directly skips the setter, so no change event fires while
        /// the copy is built.
        /// </summary>
        public UnfallVersicherungVertragErgebnis DeepCopy()
        {
            UnfallVersicherungVertragErgebnis rv = (UnfallVersicherungVertragErgebnis)this.MemberwiseClone();
            rv.ClearEventHandlers();
            rv.RemoveEventHandlers();
            rv._Verrentungsdauer = this._Verrentungsdauer.DeepCopy();
            return rv;
        }
    }
}
