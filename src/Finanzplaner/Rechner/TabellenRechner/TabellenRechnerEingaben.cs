using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.TabellenRechner
{
    /// <summary>
    /// Inputs of the table calculators (Kapitalverrentung, Kapitalbedarf, erforderliche Sparrate
    /// and Einmalanlage, Sparplan, Inflation, Zinsentnahme): the common amounts and durations
    /// plus five investment variants Details1 to Details5. Mirrors TabellenRechnerErgebnisse.
    /// </summary>
    public sealed class TabellenRechnerEingaben : ViewModelBase, IDeepCopy<TabellenRechnerEingaben>
    {
        private double _Anfangkapital = 0.0;
        private double _Restkapital = 0.0;
        private double _Sparziel = 0.0;
        private double _Sparrate = 0.0;
        private double _Dynamik = 0.0;
        private int _DynamikIntervall = 1;
        private double _Entnahme = 0.0;
        private double _Entnahmeerhoehung = 0.0;
        private eZahlungsweise _Zahlungsweise = eZahlungsweise.Monat;
        private int _MaxJahre = 30;
        private int _AuswahlSpalte = 1;
        private int _AuswahlZeile = 0;
        private TabellenRechnerEingabenDetails _Details1;
        private TabellenRechnerEingabenDetails _Details2;
        private TabellenRechnerEingabenDetails _Details3;
        private TabellenRechnerEingabenDetails _Details4;
        private TabellenRechnerEingabenDetails _Details5;
        private bool _Anonymous;

        public TabellenRechnerEingaben()
        {
            Details1 = new TabellenRechnerEingabenDetails();
            Details2 = new TabellenRechnerEingabenDetails();
            Details3 = new TabellenRechnerEingabenDetails();
            Details4 = new TabellenRechnerEingabenDetails();
            Details5 = new TabellenRechnerEingabenDetails();
        }

        /// <summary>
        /// Start capital of the payout and capital tables.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Anfangkapital
        {
            get { return _Anfangkapital; }
            set
            {
                if (_Anfangkapital != value)
                {
                    _Anfangkapital = value;
                    OnPropertyChanged("Anfangkapital");
                }
            }
        }

        /// <summary>
        /// Capital that is to remain at the end of a payout.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Restkapital
        {
            get { return _Restkapital; }
            set
            {
                if (_Restkapital != value)
                {
                    _Restkapital = value;
                    OnPropertyChanged("Restkapital");
                }
            }
        }

        /// <summary>
        /// Target capital of the savings tables.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Sparziel
        {
            get { return _Sparziel; }
            set
            {
                if (_Sparziel != value)
                {
                    _Sparziel = value;
                    OnPropertyChanged("Sparziel");
                }
            }
        }

        /// <summary>
        /// Rate paid in addition to the start capital.
        /// </summary>
        [XMLParser(0, 1, "")]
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

        /// <summary>
        /// Yearly increase of the rate in percent.
        /// </summary>
        [XMLParser(0, 1, "")]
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
        /// Years between two increases of the rate.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int DynamikIntervall
        {
            get { return _DynamikIntervall; }
            set
            {
                if (_DynamikIntervall != value)
                {
                    _DynamikIntervall = value;
                    OnPropertyChanged("DynamikIntervall");
                }
            }
        }

        /// <summary>
        /// Monthly withdrawal of the capital-need table.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Entnahme
        {
            get { return _Entnahme; }
            set
            {
                if (_Entnahme != value)
                {
                    _Entnahme = value;
                    OnPropertyChanged("Entnahme");
                }
            }
        }

        /// <summary>
        /// Yearly increase of the withdrawal in percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Entnahmeerhoehung
        {
            get { return _Entnahmeerhoehung; }
            set
            {
                if (_Entnahmeerhoehung != value)
                {
                    _Entnahmeerhoehung = value;
                    OnPropertyChanged("Entnahmeerhoehung");
                }
            }
        }

        /// <summary>
        /// Payment mode of the rate.
        /// </summary>
        [XMLParser(0, 1, "")]
        public eZahlungsweise Zahlungsweise
        {
            get { return _Zahlungsweise; }
            set
            {
                if (_Zahlungsweise != value)
                {
                    _Zahlungsweise = value;
                    OnPropertyChanged("Zahlungsweise");
                }
            }
        }

        /// <summary>
        /// Number of year rows of the table.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int MaxJahre
        {
            get { return _MaxJahre; }
            set
            {
                if (_MaxJahre != value)
                {
                    _MaxJahre = value;
                    OnPropertyChanged("MaxJahre");
                }
            }
        }

        /// <summary>
        /// Variant (1 to 5) whose figures the summary text describes.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int AuswahlSpalte
        {
            get { return _AuswahlSpalte; }
            set
            {
                if (_AuswahlSpalte != value)
                {
                    _AuswahlSpalte = value;
                    OnPropertyChanged("AuswahlSpalte");
                }
            }
        }

        /// <summary>
        /// Zero-based year row that the summary text describes.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int AuswahlZeile
        {
            get { return _AuswahlZeile; }
            set
            {
                if (_AuswahlZeile != value)
                {
                    _AuswahlZeile = value;
                    OnPropertyChanged("AuswahlZeile");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public TabellenRechnerEingabenDetails Details1
        {
            get { return _Details1; }
            set
            {
                _Details1 = value;
                value.PropertyChanged += Details_PropertyChanged;
            }
        }

        [XMLParser(0, 1, "")]
        public TabellenRechnerEingabenDetails Details2
        {
            get { return _Details2; }
            set
            {
                _Details2 = value;
                value.PropertyChanged += Details_PropertyChanged;
            }
        }

        [XMLParser(0, 1, "")]
        public TabellenRechnerEingabenDetails Details3
        {
            get { return _Details3; }
            set
            {
                _Details3 = value;
                value.PropertyChanged += Details_PropertyChanged;
            }
        }

        [XMLParser(0, 1, "")]
        public TabellenRechnerEingabenDetails Details4
        {
            get { return _Details4; }
            set
            {
                _Details4 = value;
                value.PropertyChanged += Details_PropertyChanged;
            }
        }

        [XMLParser(0, 1, "")]
        public TabellenRechnerEingabenDetails Details5
        {
            get { return _Details5; }
            set
            {
                _Details5 = value;
                value.PropertyChanged += Details_PropertyChanged;
            }
        }

        /// <summary>
        /// Masks the variant names in print and display; the stored names stay unchanged.
        /// </summary>
        public bool Anonymous
        {
            get { return _Anonymous; }
            set { _Anonymous = value; }
        }

        /// <summary>
        /// Overwrites the variant names with their anonymous form.
        /// </summary>
        public void Anonymisieren()
        {
            Details1.Bezeichnung = StringHelper.GetAnonymousString(Details1.Bezeichnung);
            Details2.Bezeichnung = StringHelper.GetAnonymousString(Details2.Bezeichnung);
            Details3.Bezeichnung = StringHelper.GetAnonymousString(Details3.Bezeichnung);
            Details4.Bezeichnung = StringHelper.GetAnonymousString(Details4.Bezeichnung);
            Details5.Bezeichnung = StringHelper.GetAnonymousString(Details5.Bezeichnung);
        }

        public override bool IsEmpty()
        {
            return _Anfangkapital == 0.0 && _Entnahme == 0.0 && _Restkapital == 0.0 && _Sparziel == 0.0 && _Sparrate == 0.0
                && Details1.IsEmpty() && Details2.IsEmpty() && Details3.IsEmpty() && Details4.IsEmpty() && Details5.IsEmpty();
        }

        /// <summary>
        /// Resets the amounts, the dynamics and the five variants through the setters, so every
        /// change is notified. The table size, the selected cell and the variant names stay.
        /// </summary>
        public void Clear()
        {
            Anfangkapital = 0.0;
            Restkapital = 0.0;
            Sparziel = 0.0;
            Sparrate = 0.0;
            Dynamik = 0.0;
            DynamikIntervall = 1;
            Entnahme = 0.0;
            Entnahmeerhoehung = 0.0;
            Zahlungsweise = eZahlungsweise.Monat;
            Details1.Clear();
            Details2.Clear();
            Details3.Clear();
            Details4.Clear();
            Details5.Clear();
        }

        public TabellenRechnerEingaben DeepCopy()
        {
            var copy = new TabellenRechnerEingaben();
            copy._Anfangkapital = _Anfangkapital;
            copy._Restkapital = _Restkapital;
            copy._Sparziel = _Sparziel;
            copy._Sparrate = _Sparrate;
            copy._Dynamik = _Dynamik;
            copy._DynamikIntervall = _DynamikIntervall;
            copy._Entnahme = _Entnahme;
            copy._Entnahmeerhoehung = _Entnahmeerhoehung;
            copy._Zahlungsweise = _Zahlungsweise;
            copy._MaxJahre = _MaxJahre;
            copy._AuswahlSpalte = _AuswahlSpalte;
            copy._AuswahlZeile = _AuswahlZeile;
            copy.Details1 = Details1.DeepCopy();
            copy.Details2 = Details2.DeepCopy();
            copy.Details3 = Details3.DeepCopy();
            copy.Details4 = Details4.DeepCopy();
            copy.Details5 = Details5.DeepCopy();
            copy._Anonymous = _Anonymous;
            return copy;
        }

        /// <summary>
        /// A change inside a variant is passed on, so that the view model recalculates.
        /// </summary>
        private void Details_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
    }
}
