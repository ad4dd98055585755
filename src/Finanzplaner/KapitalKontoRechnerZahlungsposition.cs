using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// One input line of the capital-account calculator: a one-off payment or a series of
    /// payments from Zahlungsbeginn to Zahlungsende in a payment mode, rising by Dynamik percent
    /// after every full year. Deposits enter the account positive, withdrawals negative.
    /// Berechnen updates the number of payments and their total.
    /// </summary>
    public sealed class KapitalKontoRechnerZahlungsposition : ViewModelBase
    {
        private string _Beschreibung = string.Empty;
        private eZahlungstyp _Zahlungstyp = eZahlungstyp.Einzahlung;
        private double _Betrag;
        private eZahlungsweise _Zahlungsweise = eZahlungsweise.Einmal;
        private double _Dynamik;
        private DateTime _Zahlungsbeginn = new DateTime(DateTime.Today.Year, 1, 1);
        private DateTime _Zahlungsende = new DateTime(DateTime.Today.Year, 1, 1);
        private bool _Aktiv = true;
        private int _Raten;
        private double _ZahlungenGesamt;

        public KapitalKontoRechnerZahlungsposition()
        {
            Berechnen();
        }

        public KapitalKontoRechnerZahlungsposition(string beschreibung, eZahlungstyp zahlungstyp, double betrag, eZahlungsweise zahlungsweise, double dynamik, DateTime zahlungsbeginn, DateTime zahlungsende)
        {
            _Beschreibung = beschreibung;
            _Zahlungstyp = zahlungstyp;
            _Betrag = betrag;
            _Zahlungsweise = zahlungsweise;
            _Dynamik = dynamik;
            _Zahlungsbeginn = zahlungsbeginn;
            _Zahlungsende = zahlungsende;
            Berechnen();
        }

        [XMLParser]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            set { if (_Beschreibung != value) { _Beschreibung = value; OnPropertyChanged("Beschreibung"); } }
        }

        [XMLParser]
        public eZahlungstyp Zahlungstyp
        {
            get { return _Zahlungstyp; }
            set { if (_Zahlungstyp != value) { _Zahlungstyp = value; Berechnen(); OnPropertyChanged("Zahlungstyp"); } }
        }

        /// <summary>
        /// Amount of one payment (always entered positive; the type gives the direction).
        /// </summary>
        [XMLParser]
        public double Betrag
        {
            get { return _Betrag; }
            set { if (_Betrag != value) { _Betrag = value; Berechnen(); OnPropertyChanged("Betrag"); } }
        }

        [XMLParser]
        public eZahlungsweise Zahlungsweise
        {
            get { return _Zahlungsweise; }
            set { if (_Zahlungsweise != value) { _Zahlungsweise = value; Berechnen(); OnPropertyChanged("Zahlungsweise"); } }
        }

        /// <summary>
        /// Yearly increase of the payment in percent.
        /// </summary>
        [XMLParser]
        public double Dynamik
        {
            get { return _Dynamik; }
            set { if (_Dynamik != value) { _Dynamik = value; Berechnen(); OnPropertyChanged("Dynamik"); } }
        }

        [XMLParser]
        public DateTime Zahlungsbeginn
        {
            get { return _Zahlungsbeginn; }
            set { if (_Zahlungsbeginn != value) { _Zahlungsbeginn = value; Berechnen(); OnPropertyChanged("Zahlungsbeginn"); } }
        }

        [XMLParser]
        public DateTime Zahlungsende
        {
            get { return _Zahlungsende; }
            set { if (_Zahlungsende != value) { _Zahlungsende = value; Berechnen(); OnPropertyChanged("Zahlungsende"); } }
        }

        /// <summary>
        /// Only active positions enter the calculation.
        /// </summary>
        [XMLParser]
        public bool Aktiv
        {
            get { return _Aktiv; }
            set { if (_Aktiv != value) { _Aktiv = value; OnPropertyChanged("Aktiv"); } }
        }

        /// <summary>
        /// Number of payments of the position.
        /// </summary>
        public int Raten
        {
            get { return _Raten; }
        }

        /// <summary>
        /// Sum of all payments of the position, dynamics included.
        /// </summary>
        public double ZahlungenGesamt
        {
            get { return _ZahlungenGesamt; }
        }

        /// <summary>
        /// Recounts the payments and their total.
        /// </summary>
        public void Berechnen()
        {
            int raten = 0;
            double summe = 0.0;
            foreach (Tuple<DateTime, double> zahlung in Zahlungen())
            {
                raten++;
                summe += zahlung.Item2;
            }
            _Raten = raten;
            _ZahlungenGesamt = summe;
            OnPropertyChanged("Raten");
            OnPropertyChanged("ZahlungenGesamt");
        }

        /// <summary>
        /// Books the payments of the position into the account (deposits positive, withdrawals
        /// negative).
        /// </summary>
        internal void Buchen(Kapitalkonto kapitalkonto)
        {
            double vorzeichen = _Zahlungstyp == eZahlungstyp.Auszahlung ? -1.0 : 1.0;
            foreach (Tuple<DateTime, double> zahlung in Zahlungen())
            {
                kapitalkonto.AddZahlung(new Date(zahlung.Item1), vorzeichen * zahlung.Item2, _Beschreibung);
            }
        }

        /// <summary>
        /// Dates and amounts of the payments: one payment for a one-off position, else one per
        /// period up to Zahlungsende (at most 100 years).
        /// </summary>
        private System.Collections.Generic.IEnumerable<Tuple<DateTime, double>> Zahlungen()
        {
            int monate;
            switch (_Zahlungsweise)
            {
                case eZahlungsweise.Monat: monate = 1; break;
                case eZahlungsweise.ZweiMonate: monate = 2; break;
                case eZahlungsweise.Quartal: monate = 3; break;
                case eZahlungsweise.Halbjahr: monate = 6; break;
                case eZahlungsweise.Jahr: monate = 12; break;
                case eZahlungsweise.Zweijahr: monate = 24; break;
                case eZahlungsweise.Dreijahr: monate = 36; break;
                case eZahlungsweise.Woche: monate = -1; break;
                case eZahlungsweise.Beitragsfrei: yield break;
                default: monate = 0; break;
            }
            DateTime grenze = _Zahlungsbeginn.AddYears(100);
            for (int i = 0; ; i++)
            {
                DateTime datum = monate < 0 ? _Zahlungsbeginn.AddDays(7 * i) : _Zahlungsbeginn.AddMonths(monate * i);
                if (i > 0 && (monate == 0 || datum > _Zahlungsende || datum > grenze))
                {
                    yield break;
                }
                int jahre = (datum.Year - _Zahlungsbeginn.Year) * 12 + datum.Month - _Zahlungsbeginn.Month;
                yield return Tuple.Create(datum, _Betrag * Math.Pow(1.0 + _Dynamik / 100.0, (jahre - (datum.Day < _Zahlungsbeginn.Day ? 1 : 0)) / 12));
            }
        }

        public KapitalKontoRechnerZahlungsposition DeepCopy()
        {
            var kopie = new KapitalKontoRechnerZahlungsposition(_Beschreibung, _Zahlungstyp, _Betrag, _Zahlungsweise, _Dynamik, _Zahlungsbeginn, _Zahlungsende);
            kopie._Aktiv = _Aktiv;
            return kopie;
        }
    }
}
