/*
 * Describes one row of a table of framework parameters: a label, its value, how it was calculated,
 * and a source with link text. A flag marks the row as a heading. Every field is a string or bool
 * that the caller assigns, and the sealed class holds no logic.
 */
namespace Finanzplaner.Rechner
{
    public sealed class FinanzanalyseNorm_Rahmenparameter
    {
        private bool _isUeberschrift;
        public bool isUeberschrift { get { return _isUeberschrift; } set { _isUeberschrift = value; } }

        private string _Rahmenparameter;

        public string Rahmenparameter
        {
            get { return _Rahmenparameter; }
            set { _Rahmenparameter = value; }
        }

        /// <summary>
        /// Wert is kept as text, so any number formatting happens before it is stored.
        /// </summary>
        private string _Wert;

        public string Wert
        {
            get { return _Wert; }
            set { _Wert = value; }
        }

        private string _Berechnungsmethode;

        public string Berechnungsmethode
        {
            get { return _Berechnungsmethode; }
            set { _Berechnungsmethode = value; }
        }

        private string _QuelleURL;

        public string QuelleURL
        {
            get { return _QuelleURL; }
            set { _QuelleURL = value; }
        }
        private string _QuelleBeschriftung;

        public string QuelleBeschriftung
        {
            get { return _QuelleBeschriftung; }
            set { _QuelleBeschriftung = value; }
        }

    }
}
