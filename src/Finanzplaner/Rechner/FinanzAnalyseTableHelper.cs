/*
 * Holds one row of a financial-analysis table: a label, an eWertangabe value, a main value with
 * WertUS and WertOS companions, two text fields and a flag. Every property is a plain get/set over
 * its own field with no validation, so unset strings stay null, numbers 0.0 and the flag false.
 */
namespace Finanzplaner.Rechner
{
    public sealed class FinanzAnalyseTableHelper
    {
        public FinanzAnalyseTableHelper()
        {

        }
        string _beschriftung;
        public string Beschriftung
        {
            get { return _beschriftung; }
            set { _beschriftung = value; }
        }

        eWertangabe _wertangabe;
        public eWertangabe Wertangabe
        {
            get { return _wertangabe; }
            set { _wertangabe = value; }
        }

        double _wert;
        public double Wert
        {
            get { return _wert; }
            set { _wert = value; }
        }

        double _uswert;
        public double WertUS
        {
            get { return _uswert; }
            set { _uswert = value; }
        }
        double _oswert;
        public double WertOS
        {
            get { return _oswert; }
            set { _oswert = value; }
        }

        string _hochrechnungText;
        public string WertHochrechnungen
        {
            get { return _hochrechnungText; }
            set { _hochrechnungText = value; }
        }

        /// <summary>
        /// The backing field is named _personText although the property is WertText; both always
        /// hold the same value.
        /// </summary>
        string _personText;
        public string WertText
        {
            get { return _personText; }
            set { _personText = value; }
        }
        bool _uDeckung;
        public bool unbegrenzteDeckung
        {
            get { return _uDeckung; }
            set { _uDeckung = value; }
        }
    }
}
