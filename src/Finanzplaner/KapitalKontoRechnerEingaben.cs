using System;
using System.Collections.Specialized;
using System.ComponentModel;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Inputs of the capital-account calculator: the payment positions, what is calculated
    /// (effective rate or payout at a given return) and by which interest method. A change of a
    /// position or of the list is passed on as a change of the inputs, so the screen recalculates.
    /// </summary>
    public sealed class KapitalKontoRechnerEingaben : ViewModelBase, IDeepCopy<KapitalKontoRechnerEingaben>
    {
        private FpList<KapitalKontoRechnerZahlungsposition> _Zahlungspositionen;
        private eKapitalkontoBerechnungsmodus _Berechnungsmodus = eKapitalkontoBerechnungsmodus.Effektivzins;
        private eZinsmethode _Zinsmethode = eZinsmethode.EU_3042_365;
        private double _Rendite;
        private string _Beschreibung = string.Empty;
        private string _Notizen = string.Empty;
        private bool _Anonymous;

        public KapitalKontoRechnerEingaben()
        {
            Zahlungspositionen = new FpList<KapitalKontoRechnerZahlungsposition>();
        }

        [XMLParser]
        public FpList<KapitalKontoRechnerZahlungsposition> Zahlungspositionen
        {
            get { return _Zahlungspositionen; }
            set
            {
                if (_Zahlungspositionen != null)
                {
                    _Zahlungspositionen.CollectionChanged -= Zahlungspositionen_CollectionChanged;
                }
                _Zahlungspositionen = value;
                _Zahlungspositionen.CollectionChanged += Zahlungspositionen_CollectionChanged;
                foreach (KapitalKontoRechnerZahlungsposition position in _Zahlungspositionen)
                {
                    position.PropertyChanged += Position_PropertyChanged;
                }
            }
        }

        [XMLParser]
        public eKapitalkontoBerechnungsmodus Berechnungsmodus
        {
            get { return _Berechnungsmodus; }
            set { if (_Berechnungsmodus != value) { _Berechnungsmodus = value; OnPropertyChanged("Berechnungsmodus"); } }
        }

        [XMLParser]
        public eZinsmethode Zinsmethode
        {
            get { return _Zinsmethode; }
            set { if (_Zinsmethode != value) { _Zinsmethode = value; OnPropertyChanged("Zinsmethode"); } }
        }

        /// <summary>
        /// Return p. a. in percent for the payout mode.
        /// </summary>
        [XMLParser]
        public double Rendite
        {
            get { return _Rendite; }
            set { if (_Rendite != value) { _Rendite = value; OnPropertyChanged("Rendite"); } }
        }

        [XMLParser]
        public string Beschreibung
        {
            get { return _Anonymous ? StringHelper.GetAnonymousString(_Beschreibung) : _Beschreibung; }
            set { if (_Beschreibung != value) { _Beschreibung = value; OnPropertyChanged("Beschreibung"); } }
        }

        [XMLParser]
        public string Notizen
        {
            get { return _Anonymous ? StringHelper.GetAnonymousString(_Notizen) : _Notizen; }
            set { if (_Notizen != value) { _Notizen = value; OnPropertyChanged("Notizen"); } }
        }

        /// <summary>
        /// Masks description and notes in the getters; the stored texts stay.
        /// </summary>
        public bool Anonymous
        {
            get { return _Anonymous; }
            set { _Anonymous = value; }
        }

        /// <summary>
        /// Adds an empty deposit position dated 1 January of the current year and returns it.
        /// </summary>
        public KapitalKontoRechnerZahlungsposition AddZahlungsposition()
        {
            var position = new KapitalKontoRechnerZahlungsposition("", eZahlungstyp.Einzahlung, 0.0, eZahlungsweise.Einmal, 0.0, new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 1, 1));
            Zahlungspositionen.Add(position);
            return position;
        }

        /// <summary>
        /// Switches every position on or off.
        /// </summary>
        public void SetAktiv(bool aktiv)
        {
            foreach (KapitalKontoRechnerZahlungsposition position in Zahlungspositionen)
            {
                position.Aktiv = aktiv;
            }
        }

        /// <summary>
        /// True when all positions are active, false when none is, null when they differ.
        /// </summary>
        public bool? GetAktivStatus()
        {
            bool? status = null;
            for (int i = 0; i < Zahlungspositionen.Count; i++)
            {
                if (i == 0)
                {
                    status = Zahlungspositionen[i].Aktiv;
                }
                else if (status != Zahlungspositionen[i].Aktiv)
                {
                    return null;
                }
            }
            return status;
        }

        /// <summary>
        /// Example: 10,000 invested at the start of this year, 100 a month for ten years and a
        /// payout of 30,000 after ten years; effective rate by the EU method.
        /// </summary>
        public void SetzeBeispiel()
        {
            int jahr = DateTime.Today.Year;
            Zahlungspositionen.Clear();
            Zahlungspositionen.Add(new KapitalKontoRechnerZahlungsposition("Einmalanlage", eZahlungstyp.Einzahlung, 10000.0, eZahlungsweise.Einmal, 0.0, new DateTime(jahr, 1, 1), new DateTime(jahr, 1, 1)));
            Zahlungspositionen.Add(new KapitalKontoRechnerZahlungsposition("Sparrate", eZahlungstyp.Einzahlung, 100.0, eZahlungsweise.Monat, 0.0, new DateTime(jahr, 1, 1), new DateTime(jahr + 9, 12, 1)));
            Zahlungspositionen.Add(new KapitalKontoRechnerZahlungsposition("Auszahlung", eZahlungstyp.Auszahlung, 30000.0, eZahlungsweise.Einmal, 0.0, new DateTime(jahr + 10, 1, 1), new DateTime(jahr + 10, 1, 1)));
            Berechnungsmodus = eKapitalkontoBerechnungsmodus.Effektivzins;
            Zinsmethode = eZinsmethode.EU_3042_365;
            Rendite = 3.0;
        }

        public override bool IsEmpty()
        {
            return Zahlungspositionen.Count == 0;
        }

        public KapitalKontoRechnerEingaben DeepCopy()
        {
            var kopie = new KapitalKontoRechnerEingaben();
            foreach (KapitalKontoRechnerZahlungsposition position in Zahlungspositionen)
            {
                kopie.Zahlungspositionen.Add(position.DeepCopy());
            }
            kopie._Berechnungsmodus = _Berechnungsmodus;
            kopie._Zinsmethode = _Zinsmethode;
            kopie._Rendite = _Rendite;
            kopie._Beschreibung = _Beschreibung;
            kopie._Notizen = _Notizen;
            kopie._Anonymous = _Anonymous;
            return kopie;
        }

        private void Zahlungspositionen_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (KapitalKontoRechnerZahlungsposition position in e.NewItems)
                {
                    position.PropertyChanged -= Position_PropertyChanged;
                    position.PropertyChanged += Position_PropertyChanged;
                }
            }
            OnPropertyChanged("Zahlungspositionen");
        }

        private void Position_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("Zahlungspositionen");
        }
    }
}
