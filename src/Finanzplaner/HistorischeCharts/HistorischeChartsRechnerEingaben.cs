using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.HistorischeCharts
{
    /// <summary>
    /// Inputs of the historical charts: the scenario (lump sum, savings plan or withdrawal plan) and
    /// the length of the period looked back on.
    /// </summary>
    public sealed class HistorischeChartsRechnerEingaben : ViewModelBase, IDeepCopy<HistorischeChartsRechnerEingaben>
    {
        private eTyp _Typ;
        private eZeitraum _Zeitraum = eZeitraum._20_Jahre;

        public HistorischeChartsRechnerEingaben()
        {
        }

        /// <summary>
        /// Scenario whose development is shown.
        /// </summary>
        [XMLParser]
        public eTyp Typ
        {
            get { return _Typ; }
            set
            {
                if (_Typ != value)
                {
                    _Typ = value;
                    OnPropertyChanged("Typ");
                }
            }
        }

        /// <summary>
        /// Period up to the last month with data; value times 5 plus 5 gives the years.
        /// </summary>
        [XMLParser]
        public eZeitraum Zeitraum
        {
            get { return _Zeitraum; }
            set
            {
                if (_Zeitraum != value)
                {
                    _Zeitraum = value;
                    OnPropertyChanged("Zeitraum");
                }
            }
        }

        public HistorischeChartsRechnerEingaben DeepCopy()
        {
            var copy = (HistorischeChartsRechnerEingaben)MemberwiseClone();
            copy.ClearEventHandlers();
            return copy;
        }

        /// <summary>
        /// Years of the chosen period, e.g. 20 for _20_Jahre.
        /// </summary>
        public int Jahre
        {
            get { return (int)_Zeitraum * 5 + 5; }
        }
    }
}
