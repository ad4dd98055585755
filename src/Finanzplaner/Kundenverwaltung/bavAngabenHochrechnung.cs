/*
 * Holds four amounts, Ablaufleistung, GeschaetzteRente, GarantieAblaufleistung and Garantierente,
 * as a bindable view model. Each amount is stored with a change notification and marked with an
 * XMLParser attribute. IsEmpty reports whether all four are still zero, and DeepCopy gives a
 * memberwise clone.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;


namespace Finanzplaner.Kundenverwaltung
{
    public sealed class bavAngabenHochrechnung : ViewModelBase, IDeepCopy<bavAngabenHochrechnung>
    {
        private double _Ablaufleistung;
        private double _GeschätzteRente;
        private double _GarantieAblaufleistung;
        private double _Garantierente;

        /// <summary>
        /// True only when all four amounts are exactly 0. For example, Garantierente 0 with
        /// Ablaufleistung 50000 gives false.
        /// </summary>
        public override bool IsEmpty()
        {
            if (_Garantierente != 0) return false;
            if (_GarantieAblaufleistung != 0) return false;
            if (_Ablaufleistung != 0) return false;
            if (_GeschätzteRente != 0) return false;
            return true;
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Ablaufleistung
        {
            get { return _Ablaufleistung; }
            set { if (_Ablaufleistung != value) { _Ablaufleistung = value; OnPropertyChanged("Ablaufleistung"); } }
        }
        /// <summary>
        /// The property is spelled GeschaetzteRente while its field keeps the umlaut. The name
        /// passed to OnPropertyChanged matches the property, not the field.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double GeschaetzteRente
        {
            get { return _GeschätzteRente; }
            set { if (value != _GeschätzteRente) { _GeschätzteRente = value; OnPropertyChanged("GeschaetzteRente"); } }
        }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double GarantieAblaufleistung
        {
            get { return _GarantieAblaufleistung; }
            set { if (value != _GarantieAblaufleistung) { _GarantieAblaufleistung = value; OnPropertyChanged("GarantieAblaufleistung"); } }
        }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Garantierente
        {
            get { return _Garantierente; }
            set { if (value != _Garantierente) { _Garantierente = value; OnPropertyChanged("Garantierente"); } }
        }

        /// <summary>
        /// All four fields are doubles, so the clone holds its own copies of the amounts.
        /// ClearEventHandlers then runs on the clone only.
        /// </summary>
        public bavAngabenHochrechnung DeepCopy()
        {
            bavAngabenHochrechnung tmp = (bavAngabenHochrechnung)this.MemberwiseClone();
            tmp.ClearEventHandlers();
            return tmp;
        }
    }
}
