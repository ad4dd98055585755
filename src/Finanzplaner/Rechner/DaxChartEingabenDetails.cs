using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of one index series of the DAX/Gold/REX chart: whether it is shown, and the one-off
    /// amount and monthly savings rate invested in it.
    /// </summary>
    public sealed class DaxChartEingabenDetails : ViewModelBase, IDeepCopy<DaxChartEingabenDetails>
    {
        private bool _Aktiv = true;
        private double _AnlageBetrag = 10000.0;
        private double _Sparrate;

        public DaxChartEingabenDetails()
        {
        }

        /// <summary>
        /// Shows the series in the chart and the comparison.
        /// </summary>
        [XMLParser]
        public bool Aktiv
        {
            get { return _Aktiv; }
            set
            {
                if (_Aktiv != value)
                {
                    _Aktiv = value;
                    OnPropertyChanged("Aktiv");
                }
            }
        }

        /// <summary>
        /// One-off amount invested at the start of the period.
        /// </summary>
        [XMLParser]
        public double AnlageBetrag
        {
            get { return _AnlageBetrag; }
            set
            {
                if (_AnlageBetrag != value)
                {
                    _AnlageBetrag = value;
                    OnPropertyChanged("AnlageBetrag");
                }
            }
        }

        /// <summary>
        /// Monthly savings rate.
        /// </summary>
        [XMLParser]
        public double Sparrate
        {
            get { return _Sparrate; }
            set
            {
                if (_Sparrate != value)
                {
                    _Sparrate = value;
                    OnPropertyChanged("Sparrate");
                }
            }
        }

        public DaxChartEingabenDetails DeepCopy()
        {
            var copy = (DaxChartEingabenDetails)MemberwiseClone();
            copy.ClearEventHandlers();
            return copy;
        }

        /// <summary>
        /// Takes the amounts of another series (used while all series share their inputs); the
        /// setters skip unchanged values, so the series that changed is not raised again.
        /// </summary>
        public void SetzeBeitraege(DaxChartEingabenDetails det)
        {
            AnlageBetrag = det.AnlageBetrag;
            Sparrate = det.Sparrate;
        }

        /// <summary>
        /// Sets the one-off amount and the savings rate to 0.
        /// </summary>
        public void ClearAnlage()
        {
            AnlageBetrag = 0.0;
            Sparrate = 0.0;
        }
    }
}
