using System.Collections.Generic;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// What the input row of one cost entry shows: the payment frequencies allowed for its
    /// Kostenart, which amount fields and the charging choice are editable, whether the period is
    /// editable, whether the row is expanded, and the HTML tooltip. KostenRechnerEingabenKosteneintrag
    /// recomputes all of it whenever Kostenart, KostenVerechnung, Zahlweise or GesamteLaufzeit change.
    /// </summary>
    public sealed class KostenRechnerEingabenKosteneintragErgebnisse : ViewModelBase, IDeepCopy<KostenRechnerEingabenKosteneintragErgebnisse>
    {
        private List<string> _zahlweisen = new List<string>();
        private bool _vonbisEnabled = false;
        private bool _kostenverrechnungEnabled = false;
        private bool _betragEuroEnabled = false;
        private bool _betragProzentEnabled = true;
        private eVisibility _zeigeEingaben = eVisibility.Collapsed;
        private string _ttt = string.Empty;

        /// <summary>
        /// The frequencies offered in the drop-down, as converted texts.
        /// </summary>
        public List<string> Zahlweisen
        {
            get { return _zahlweisen; }
            set
            {
                _zahlweisen = value;
                OnPropertyChanged("Zahlweisen");
            }
        }

        public bool vonbisEnabled
        {
            get { return _vonbisEnabled; }
            set
            {
                if (value != _vonbisEnabled)
                {
                    _vonbisEnabled = value;
                    OnPropertyChanged("vonbisEnabled");
                }
            }
        }

        public bool KostenverrechnungEnabled
        {
            get { return _kostenverrechnungEnabled; }
            set
            {
                if (value != _kostenverrechnungEnabled)
                {
                    _kostenverrechnungEnabled = value;
                    OnPropertyChanged("KostenverrechnungEnabled");
                }
            }
        }

        public bool BetragEuroEnabled
        {
            get { return _betragEuroEnabled; }
            set
            {
                if (value != _betragEuroEnabled)
                {
                    _betragEuroEnabled = value;
                    OnPropertyChanged("BetragEuroEnabled");
                }
            }
        }

        public bool BetragProzentEnabled
        {
            get { return _betragProzentEnabled; }
            set
            {
                if (value != _betragProzentEnabled)
                {
                    _betragProzentEnabled = value;
                    OnPropertyChanged("BetragProzentEnabled");
                }
            }
        }

        public eVisibility ZeigeEingaben
        {
            get { return _zeigeEingaben; }
            set
            {
                if (value != _zeigeEingaben)
                {
                    _zeigeEingaben = value;
                    OnPropertyChanged("ZeigeEingaben");
                }
            }
        }

        /// <summary>
        /// Tooltip text of the entry, an HTML fragment.
        /// </summary>
        public string TTT
        {
            get { return _ttt; }
            set
            {
                if (value != _ttt)
                {
                    _ttt = value;
                    OnPropertyChanged("TTT");
                }
            }
        }

        /// <summary>
        /// The frequency list gets its own instance; everything else is a value or immutable.
        /// </summary>
        public KostenRechnerEingabenKosteneintragErgebnisse DeepCopy()
        {
            KostenRechnerEingabenKosteneintragErgebnisse copy = (KostenRechnerEingabenKosteneintragErgebnisse)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._zahlweisen = new List<string>(_zahlweisen);
            return copy;
        }
    }
}
