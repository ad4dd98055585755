using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Eine Zeile eines eigenen Unfall-Progressionstarifs: bis zum Invaliditätsgrad bis (in %) steigt
    /// die Leistung alle LeistungJe Grade um Schrittweite Prozentpunkte; beim bis kommt die
    /// Mehrleistung (Prozentpunkte) hinzu (siehe UnfallTarifEingaben.Leistung).
    /// </summary>
    public sealed class UnfallTarifEingabenZeile : ViewModelBase, IDeepCopy<UnfallTarifEingabenZeile>
    {
        private double _Schrittweite;
        private int _LeistungJe;
        private int _bis;
        private double _Mehrleistung;

        public double Schrittweite
        {
            get { return _Schrittweite; }
            set { if (value != _Schrittweite) { _Schrittweite = value; OnPropertyChanged("Schrittweite"); } }
        }

        public int LeistungJe
        {
            get { return _LeistungJe; }
            set { if (value != _LeistungJe) { _LeistungJe = value; OnPropertyChanged("LeistungJe"); } }
        }

        public int bis
        {
            get { return _bis; }
            set { MinMaxHelper.CheckMinMax(ref value, 100); if (value != _bis) { _bis = value; OnPropertyChanged("bis"); } }
        }

        public double Mehrleistung
        {
            get { return _Mehrleistung; }
            set { if (value != _Mehrleistung) { _Mehrleistung = value; OnPropertyChanged("Mehrleistung"); } }
        }

        public UnfallTarifEingabenZeile DeepCopy()
        {
            var kopie = (UnfallTarifEingabenZeile)MemberwiseClone();
            kopie.ClearEventHandlers();
            return kopie;
        }
    }
}
