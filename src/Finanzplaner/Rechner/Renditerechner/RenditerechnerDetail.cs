using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
using Finanzplaner.Rechner.TabellenRechner;

namespace Finanzplaner.Rechner.Renditerechner
{
    /// <summary>
    /// One investment of the return calculator: one-off amount and savings rate with their durations,
    /// the costs (front loads, closing, fixed and running costs), the expected payout before taxes,
    /// the taxes and the inflation. Renditerechner.Berechnen fills Ergebnisse.
    /// </summary>
    public sealed class RenditerechnerDetail : ViewModelBase, IDeepCopy<RenditerechnerDetail>
    {
        private string _Beschreibung = "";
        private double _EinmalanlageBrutto;
        private double _AusgabekostenEinmal;
        private double _SparrrateBrutto;
        private double _AusgabekostenSpar;
        private double _KostenAufGebildetesKapital;
        private double _Fixkosten;
        private double _Abschlusskosten;
        private int _AbschkusskostenDauer = 5;
        private double _AbschlusskostenEuro;
        private int _AbschkusskostenEuroDauer = 5;
        private double _TER;
        private double _SonstigeKosten;
        private double _VerwaltungskostenAnfangskapital;
        private double _VerwaltungskostenSparrate;
        private double _Dynamik;
        private int _DynamikJahre = 1;
        private eZahlungsweise _Zahlungen_pa = eZahlungsweise.Monat;
        private double _ErwarteteAuszahlungVorSteuern;
        private double _Inflationsrate = 2.0;
        private Alter _Einzahlungsdauer;
        private Alter _Anlagedauer;
        private SteuerEingaben _SteuerEingaben;

        public RenditerechnerDetail()
        {
            Einzahlungsdauer = new Alter(10);
            Anlagedauer = new Alter(10);
            SteuerEingaben = new SteuerEingaben();
            Ergebnisse = new RenditerechnerDetailErgebnis();
            SteuerListe = SteuerartConverter.EnumsItems5;
        }

        [XMLParser]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            set
            {
                if (_Beschreibung != value)
                {
                    _Beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        /// <summary>
        /// One-off investment at the start, costs included.
        /// </summary>
        [XMLParser]
        public double EinmalanlageBrutto
        {
            get { return _EinmalanlageBrutto; }
            set
            {
                if (_EinmalanlageBrutto != value)
                {
                    _EinmalanlageBrutto = value;
                    OnPropertyChanged("EinmalanlageBrutto");
                }
            }
        }

        /// <summary>
        /// Front load on the one-off investment in percent.
        /// </summary>
        [XMLParser]
        public double AusgabekostenEinmal
        {
            get { return _AusgabekostenEinmal; }
            set
            {
                if (_AusgabekostenEinmal != value)
                {
                    _AusgabekostenEinmal = value;
                    OnPropertyChanged("AusgabekostenEinmal");
                }
            }
        }

        /// <summary>
        /// Savings rate per payment, costs included.
        /// </summary>
        [XMLParser]
        public double SparrrateBrutto
        {
            get { return _SparrrateBrutto; }
            set
            {
                if (_SparrrateBrutto != value)
                {
                    _SparrrateBrutto = value;
                    OnPropertyChanged("SparrrateBrutto");
                }
            }
        }

        /// <summary>
        /// Front load on each savings rate in percent.
        /// </summary>
        [XMLParser]
        public double AusgabekostenSpar
        {
            get { return _AusgabekostenSpar; }
            set
            {
                if (_AusgabekostenSpar != value)
                {
                    _AusgabekostenSpar = value;
                    OnPropertyChanged("AusgabekostenSpar");
                }
            }
        }

        /// <summary>
        /// Yearly costs in percent of the capital built up.
        /// </summary>
        [XMLParser]
        public double KostenAufGebildetesKapital
        {
            get { return _KostenAufGebildetesKapital; }
            set
            {
                if (_KostenAufGebildetesKapital != value)
                {
                    _KostenAufGebildetesKapital = value;
                    OnPropertyChanged("KostenAufGebildetesKapital");
                }
            }
        }

        /// <summary>
        /// Fixed costs per year in euro.
        /// </summary>
        [XMLParser]
        public double Fixkosten
        {
            get { return _Fixkosten; }
            set
            {
                if (_Fixkosten != value)
                {
                    _Fixkosten = value;
                    OnPropertyChanged("Fixkosten");
                }
            }
        }

        /// <summary>
        /// Closing costs in percent of the sum of all savings rates.
        /// </summary>
        [XMLParser]
        public double Abschlusskosten
        {
            get { return _Abschlusskosten; }
            set
            {
                if (_Abschlusskosten != value)
                {
                    _Abschlusskosten = value;
                    OnPropertyChanged("Abschlusskosten");
                }
            }
        }

        /// <summary>
        /// Years over which the closing costs in percent are charged.
        /// </summary>
        [XMLParser]
        public int AbschkusskostenDauer
        {
            get { return _AbschkusskostenDauer; }
            set
            {
                if (_AbschkusskostenDauer != value)
                {
                    _AbschkusskostenDauer = value;
                    OnPropertyChanged("AbschkusskostenDauer");
                }
            }
        }

        /// <summary>
        /// Closing costs in euro.
        /// </summary>
        [XMLParser]
        public double AbschlusskostenEuro
        {
            get { return _AbschlusskostenEuro; }
            set
            {
                if (_AbschlusskostenEuro != value)
                {
                    _AbschlusskostenEuro = value;
                    OnPropertyChanged("AbschlusskostenEuro");
                }
            }
        }

        /// <summary>
        /// Years over which the closing costs in euro are charged.
        /// </summary>
        [XMLParser]
        public int AbschkusskostenEuroDauer
        {
            get { return _AbschkusskostenEuroDauer; }
            set
            {
                if (_AbschkusskostenEuroDauer != value)
                {
                    _AbschkusskostenEuroDauer = value;
                    OnPropertyChanged("AbschkusskostenEuroDauer");
                }
            }
        }

        /// <summary>
        /// Total expense ratio of the fund in percent p. a.
        /// </summary>
        [XMLParser]
        public double TER
        {
            get { return _TER; }
            set
            {
                if (_TER != value)
                {
                    _TER = value;
                    OnPropertyChanged("TER");
                }
            }
        }

        /// <summary>
        /// Other costs in percent p. a. of the capital.
        /// </summary>
        [XMLParser]
        public double SonstigeKosten
        {
            get { return _SonstigeKosten; }
            set
            {
                if (_SonstigeKosten != value)
                {
                    _SonstigeKosten = value;
                    OnPropertyChanged("SonstigeKosten");
                }
            }
        }

        /// <summary>
        /// Administration costs in percent p. a. of the one-off investment.
        /// </summary>
        [XMLParser]
        public double VerwaltungskostenAnfangskapital
        {
            get { return _VerwaltungskostenAnfangskapital; }
            set
            {
                if (_VerwaltungskostenAnfangskapital != value)
                {
                    _VerwaltungskostenAnfangskapital = value;
                    OnPropertyChanged("VerwaltungskostenAnfangskapital");
                }
            }
        }

        /// <summary>
        /// Administration costs in percent of each savings rate.
        /// </summary>
        [XMLParser]
        public double VerwaltungskostenSparrate
        {
            get { return _VerwaltungskostenSparrate; }
            set
            {
                if (_VerwaltungskostenSparrate != value)
                {
                    _VerwaltungskostenSparrate = value;
                    OnPropertyChanged("VerwaltungskostenSparrate");
                }
            }
        }

        /// <summary>
        /// Increase of the savings rate in percent.
        /// </summary>
        [XMLParser]
        public double Dynamik
        {
            get { return _Dynamik; }
            set
            {
                if (_Dynamik != value)
                {
                    _Dynamik = value;
                    OnPropertyChanged("Dynamik");
                }
            }
        }

        /// <summary>
        /// Years between two increases.
        /// </summary>
        [XMLParser]
        public int DynamikJahre
        {
            get { return _DynamikJahre; }
            set
            {
                if (_DynamikJahre != value)
                {
                    _DynamikJahre = value;
                    OnPropertyChanged("DynamikJahre");
                }
            }
        }

        [XMLParser]
        public eZahlungsweise Zahlungen_pa
        {
            get { return _Zahlungen_pa; }
            set
            {
                if (_Zahlungen_pa != value)
                {
                    _Zahlungen_pa = value;
                    OnPropertyChanged("Zahlungen_pa");
                }
            }
        }

        /// <summary>
        /// Payout expected at the end of the investment, before taxes.
        /// </summary>
        [XMLParser]
        public double ErwarteteAuszahlungVorSteuern
        {
            get { return _ErwarteteAuszahlungVorSteuern; }
            set
            {
                if (_ErwarteteAuszahlungVorSteuern != value)
                {
                    _ErwarteteAuszahlungVorSteuern = value;
                    OnPropertyChanged("ErwarteteAuszahlungVorSteuern");
                }
            }
        }

        [XMLParser]
        public double Inflationsrate
        {
            get { return _Inflationsrate; }
            set
            {
                if (_Inflationsrate != value)
                {
                    _Inflationsrate = value;
                    OnPropertyChanged("Inflationsrate");
                }
            }
        }

        /// <summary>
        /// Time over which the savings rate is paid.
        /// </summary>
        [XMLParser]
        public Alter Einzahlungsdauer
        {
            get { return _Einzahlungsdauer; }
            set
            {
                _Einzahlungsdauer = value;
                if (value != null) value.PropertyChanged += Unterobjekt_PropertyChanged;
                OnPropertyChanged("Einzahlungsdauer");
            }
        }

        /// <summary>
        /// Time from the start to the payout.
        /// </summary>
        [XMLParser]
        public Alter Anlagedauer
        {
            get { return _Anlagedauer; }
            set
            {
                _Anlagedauer = value;
                if (value != null) value.PropertyChanged += Unterobjekt_PropertyChanged;
                OnPropertyChanged("Anlagedauer");
            }
        }

        [XMLParser]
        public SteuerEingaben SteuerEingaben
        {
            get { return _SteuerEingaben; }
            set
            {
                _SteuerEingaben = value;
                if (value != null) value.PropertyChanged += Unterobjekt_PropertyChanged;
                OnPropertyChanged("SteuerEingaben");
            }
        }

        /// <summary>
        /// A change inside a sub-object is passed on, so that the view model recalculates.
        /// </summary>
        private void Unterobjekt_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        public RenditerechnerDetail DeepCopy()
        {
            var copy = (RenditerechnerDetail)MemberwiseClone();
            copy.ClearEventHandlers();
            copy.Einzahlungsdauer = Einzahlungsdauer.DeepCopy();
            copy.Anlagedauer = Anlagedauer.DeepCopy();
            copy.SteuerEingaben = SteuerEingaben.DeepCopy();
            copy.Ergebnisse = new RenditerechnerDetailErgebnis();
            copy.SteuerListe = new List<string>(SteuerListe);
            return copy;
        }

        /// <summary>
        /// Results of the last calculation.
        /// </summary>
        public RenditerechnerDetailErgebnis Ergebnisse { get; set; }

        /// <summary>
        /// Kinds of taxation offered in the tax dialog of this investment.
        /// </summary>
        public List<string> SteuerListe { get; set; }
    }
}
