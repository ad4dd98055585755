/*
 * Collects the figures and enable flags that LVCheckEingabenZahlungDetail computes, so a view can
 * bind to them. Each setter raises a change notification only when the value actually changes,
 * except DynamikIntervallEnabled, which notifies on every assignment.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class LVCheckEingabenZahlungDetailErgebnis : ViewModelBase
    {
        public LVCheckEingabenZahlungDetailErgebnis()
        {
        }

        /// <summary>
        /// Starts true, which matches the default monthly mode; the input class sets it false for
        /// one-off payments.
        /// </summary>
        bool _BisEnabled = true;

        public bool BisEnabled
        {
            get
            {
                return _BisEnabled;
            }
            set
            {
                if (value != _BisEnabled)
                {
                    _BisEnabled = value;
                    OnPropertyChanged("BisEnabled");
                }
            }
        }

        /// <summary>
        /// Starts false, which matches the input's default Dynamik of 0.
        /// </summary>
        bool _DynamikIntervallEnabled = false;

        public bool DynamikIntervallEnabled
        {
            get
            {
                return _DynamikIntervallEnabled;
            }
            set
            {
                _DynamikIntervallEnabled = value;
                OnPropertyChanged("DynamikIntervallEnabled");
            }
        }

        double _BetragDM = 0;

        [XMLParser()]
        public double BetragDM
        {
            get
            {
                return _BetragDM;
            }
            set
            {
                if (value != _BetragDM)
                {
                    _BetragDM = value;
                    OnPropertyChanged("BetragDM");
                }
            }
        }

        /// <summary>
        /// Amount of the final installment after all growth steps. For an inactive line it keeps
        /// the last value computed while the line was active.
        /// </summary>
        double _LetzterWertNachDynamik = 0;

        public double LetzterWertNachDynamik
        {
            get
            {
                return _LetzterWertNachDynamik;
            }
            set
            {
                if (value != _LetzterWertNachDynamik)
                {
                    _LetzterWertNachDynamik = value;
                    OnPropertyChanged("LetzterWertNachDynamik");
                }
            }
        }

        /// <summary>
        /// Sum of all installments, or 0 when the line is inactive.
        /// </summary>
        double _ZahlungenGesamt = 0;

        public double ZahlungenGesamt
        {
            get
            {
                return _ZahlungenGesamt;
            }
            set
            {
                if (value != _ZahlungenGesamt)
                {
                    _ZahlungenGesamt = value;
                    OnPropertyChanged("ZahlungenGesamt");
                }
            }
        }
    }
}
