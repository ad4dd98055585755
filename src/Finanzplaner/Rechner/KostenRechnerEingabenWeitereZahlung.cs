using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One extra payment (Zuzahlung) of a cost calculation, entered in the payments window: the
    /// amount paid in and when it falls (Jahr as an offset from the start, Monat 1 to 12), in the
    /// same shape as the payment rows of the results (KostenRechnerErgebnisseZahlung).
    /// </summary>
    public sealed class KostenRechnerEingabenWeitereZahlung : ViewModelBase, IDeepCopy<KostenRechnerEingabenWeitereZahlung>
    {
        private int _jahr;

        [XMLParser(0, 1, "")]
        public int Jahr
        {
            get { return _jahr; }
            set
            {
                if (value != _jahr)
                {
                    _jahr = value;
                    OnPropertyChanged("Jahr");
                }
            }
        }

        private int _monat = 1;

        [XMLParser(0, 1, "")]
        public int Monat
        {
            get { return _monat; }
            set
            {
                if (value != _monat)
                {
                    _monat = value;
                    OnPropertyChanged("Monat");
                }
            }
        }

        private double _betrag;

        [XMLParser(0, 1, "")]
        public double Betrag
        {
            get { return _betrag; }
            set
            {
                if (value != _betrag)
                {
                    _betrag = value;
                    OnPropertyChanged("Betrag");
                }
            }
        }

        public KostenRechnerEingabenWeitereZahlung DeepCopy()
        {
            KostenRechnerEingabenWeitereZahlung copy = (KostenRechnerEingabenWeitereZahlung)MemberwiseClone();
            copy.ClearEventHandlers();
            return copy;
        }
    }
}
