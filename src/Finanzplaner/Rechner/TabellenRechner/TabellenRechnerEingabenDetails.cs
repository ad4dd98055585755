using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.TabellenRechner
{
    /// <summary>
    /// Inputs of one investment variant (one column) of the table calculators: its name, its
    /// return, its taxes and its costs. Mirrors TabellenRechnerErgebnisseDetails.
    /// </summary>
    public sealed class TabellenRechnerEingabenDetails : ViewModelBase
    {
        private string _Bezeichnung;
        private double _Rendite;
        private SteuerEingaben _Steuern;
        private KostenEingaben _Kosten;

        public TabellenRechnerEingabenDetails() : this("", 0.0)
        {
        }

        public TabellenRechnerEingabenDetails(string bezeichnung, double rendite)
        {
            _Bezeichnung = bezeichnung;
            _Rendite = rendite;
            Steuern = new SteuerEingaben();
            Kosten = new KostenEingaben();
        }

        /// <summary>
        /// Name of the variant; an empty name makes the calculators show their default label.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Bezeichnung
        {
            get { return _Bezeichnung; }
            set
            {
                if (_Bezeichnung != value)
                {
                    _Bezeichnung = value;
                    OnPropertyChanged("Bezeichnung");
                }
            }
        }

        /// <summary>
        /// Return p. a. in percent.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Rendite
        {
            get { return _Rendite; }
            set
            {
                if (_Rendite != value)
                {
                    _Rendite = value;
                    OnPropertyChanged("Rendite");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public SteuerEingaben Steuern
        {
            get { return _Steuern; }
            set
            {
                _Steuern = value;
                value.PropertyChanged += Unterobjekt_PropertyChanged;
            }
        }

        [XMLParser(0, 1, "")]
        public KostenEingaben Kosten
        {
            get { return _Kosten; }
            set
            {
                _Kosten = value;
                value.PropertyChanged += Unterobjekt_PropertyChanged;
            }
        }

        public override bool IsEmpty()
        {
            return _Rendite == 0.0 && _Steuern.IsEmpty() && _Kosten.IsEmpty();
        }

        /// <summary>
        /// Resets return, taxes and costs; the name is kept.
        /// </summary>
        public void Clear()
        {
            Rendite = 0.0;
            Steuern.Clear();
            Kosten.Clear();
        }

        public TabellenRechnerEingabenDetails DeepCopy()
        {
            var copy = new TabellenRechnerEingabenDetails(_Bezeichnung, _Rendite);
            copy.Steuern = _Steuern.DeepCopy();
            copy.Kosten.Abschlusskosten = _Kosten.Abschlusskosten;
            copy.Kosten.AbschkusskostenDauer = _Kosten.AbschkusskostenDauer;
            copy.Kosten.AbschlusskostenEuro = _Kosten.AbschlusskostenEuro;
            copy.Kosten.AbschkusskostenEuroDauer = _Kosten.AbschkusskostenEuroDauer;
            copy.Kosten.KostenAufAnfangskapital = _Kosten.KostenAufAnfangskapital;
            copy.Kosten.KostenAufSparrate = _Kosten.KostenAufSparrate;
            copy.Kosten.KostenAufGebildetesKapital = _Kosten.KostenAufGebildetesKapital;
            copy.Kosten.Fixkosten = _Kosten.Fixkosten;
            copy.Kosten.AusgabekostenEinmal = _Kosten.AusgabekostenEinmal;
            copy.Kosten.AusgabekostenSpar = _Kosten.AusgabekostenSpar;
            copy.Kosten.TER = _Kosten.TER;
            copy.Kosten.VerwaltungskostenAnfangskapital = _Kosten.VerwaltungskostenAnfangskapital;
            copy.Kosten.VerwaltungskostenSparrate = _Kosten.VerwaltungskostenSparrate;
            copy.Kosten.SonstigeKosten = _Kosten.SonstigeKosten;
            return copy;
        }

        /// <summary>
        /// A change of the taxes or costs is passed on as a change of this variant, so that the
        /// calculator recalculates.
        /// </summary>
        private void Unterobjekt_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
    }
}
