/*
 * Inputs for the guarantee simulation, as bindable properties that raise a change notification on
 * every set. The simulation reads VorgabeAnlagemix to choose between the index mix (the six Aktiv
 * flags, RebalancingVerwenden) and the assumed Rendite. It turns Anlagedauer into months and
 * places the term with von or bis. It runs each of the two variants on the same index path.
 * DeepCopy builds an independent copy, including both variants.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of the guarantee simulation: the index mix or an assumed return, the period from von
    /// to bis, and two variants (Berechnung1, Berechnung2) that differ in contributions and
    /// guarantee level.
    /// </summary>
    public sealed class GarantieSimulationEingaben : ViewModelBase
    {
        public GarantieSimulationEingaben()
        {
            // Both variants are created here so that the simulation and DeepCopy can use them
            // without a null check; DeepCopy calls their own DeepCopy and expects both to be
            // non-null.
            Berechnung1 = new GarantieSimulationEingabenBerechnung();
            Berechnung2 = new GarantieSimulationEingabenBerechnung();
        }

        private bool _zeigeChartBeitrag;
        [XMLParser(0, 1)]
        public bool ZeigeChartBeitrag
        {
            get => _zeigeChartBeitrag;
            set
            {
                _zeigeChartBeitrag = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True makes the free investment follow the chosen indices; false makes it follow Rendite.
        /// </summary>
        private bool _vorgabeAnlagemix;
        [XMLParser(0, 1)]
        public bool VorgabeAnlagemix
        {
            get => _vorgabeAnlagemix;
            set
            {
                _vorgabeAnlagemix = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Percent per year, credited monthly as (1 + Rendite/100)^(1/12): 6 gives about 1.00487 a
        /// month, and 1.06 after twelve months.
        /// </summary>
        private double _rendite;
        [XMLParser(0, 1)]
        public double Rendite
        {
            get => _rendite;
            set
            {
                _rendite = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each of these flags is read through the simulation's index table; with the mix chosen
        /// and every flag false, the result holds only the conclusion that no index is chosen.
        /// </summary>
        private bool _daxAktiv;
        [XMLParser(0, 1)]
        public bool DaxAktiv
        {
            get => _daxAktiv;
            set
            {
                _daxAktiv = value;
                OnPropertyChanged();
            }
        }

        private bool _rexAktiv;
        [XMLParser(0, 1)]
        public bool RexAktiv
        {
            get => _rexAktiv;
            set
            {
                _rexAktiv = value;
                OnPropertyChanged();
            }
        }

        private bool _goldAktiv;
        [XMLParser(0, 1)]
        public bool GoldAktiv
        {
            get => _goldAktiv;
            set
            {
                _goldAktiv = value;
                OnPropertyChanged();
            }
        }

        private bool _dowJonesAktiv;
        [XMLParser(0, 1)]
        public bool DowJonesAktiv
        {
            get => _dowJonesAktiv;
            set
            {
                _dowJonesAktiv = value;
                OnPropertyChanged();
            }
        }

        private bool _sP500Aktiv;
        [XMLParser(0, 1)]
        public bool SP500Aktiv
        {
            get => _sP500Aktiv;
            set
            {
                _sP500Aktiv = value;
                OnPropertyChanged();
            }
        }

        private bool _eUROSTOXX50Aktiv;
        [XMLParser(0, 1)]
        public bool EUROSTOXX50Aktiv
        {
            get => _eUROSTOXX50Aktiv;
            set
            {
                _eUROSTOXX50Aktiv = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Years; the simulation runs Anlagedauer * 12 months, and zero or less yields only a
        /// conclusion text.
        /// </summary>
        private int _anlagedauer;
        [XMLParser(0, 1)]
        public int Anlagedauer
        {
            get => _anlagedauer;
            set
            {
                _anlagedauer = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Rebalancing resets the parts to equal shares at every twelfth month counted from the
        /// start of the term, not at calendar year ends.
        /// </summary>
        private bool _rebalancingVerwenden;
        [XMLParser(0, 1)]
        public bool RebalancingVerwenden
        {
            get => _rebalancingVerwenden;
            set
            {
                _rebalancingVerwenden = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A date counts as set only when it is later than DateTime.MinValue; then the term starts
        /// in its month and bis is ignored.
        /// </summary>
        private DateTime _von;
        [XMLParser(0, 1)]
        public DateTime von
        {
            get => _von;
            set
            {
                _von = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Used only when von is unset: with bis in December 2020 and 10 years, the first month is
        /// December 2010, the months shown run to November 2020, and the index value of December
        /// 2020 is the final value.
        /// </summary>
        private DateTime _bis;
        [XMLParser(0, 1)]
        public DateTime bis
        {
            get => _bis;
            set
            {
                _bis = value;
                OnPropertyChanged();
            }
        }

        private double _einmalanlage;
        [XMLParser(0, 1)]
        public double Einmalanlage
        {
            get => _einmalanlage;
            set
            {
                _einmalanlage = value;
                OnPropertyChanged();
            }
        }

        private double _sparbeitrag;
        [XMLParser(0, 1)]
        public double Sparbeitrag
        {
            get => _sparbeitrag;
            set
            {
                _sparbeitrag = value;
                OnPropertyChanged();
            }
        }

        private double _garantiezinssatz;
        [XMLParser(0, 1)]
        public double Garantiezinssatz
        {
            get => _garantiezinssatz;
            set
            {
                _garantiezinssatz = value;
                OnPropertyChanged();
            }
        }

        private string _notizen;
        [XMLParser(0, 1)]
        public string Notizen
        {
            get => _notizen;
            set
            {
                _notizen = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each variant carries its own payments, guarantee level, risk-free rate and description;
        /// a blank description becomes "Variante 1" or "Variante 2".
        /// </summary>
        [XMLParser(0, 1)]
        public GarantieSimulationEingabenBerechnung Berechnung1 { get; set; }

        [XMLParser(0, 1)]
        public GarantieSimulationEingabenBerechnung Berechnung2 { get; set; }

        /// <summary>
        /// Value fields are copied as they are; each variant gets its own copy.
        /// </summary>
        public GarantieSimulationEingaben DeepCopy()
        {
            // The object initializer writes the backing fields directly, so the copy raises no
            // change notifications while it is built.
            return new GarantieSimulationEingaben
            {
                _zeigeChartBeitrag = _zeigeChartBeitrag,
                _vorgabeAnlagemix = _vorgabeAnlagemix,
                _rendite = _rendite,
                _daxAktiv = _daxAktiv,
                _rexAktiv = _rexAktiv,
                _goldAktiv = _goldAktiv,
                _dowJonesAktiv = _dowJonesAktiv,
                _sP500Aktiv = _sP500Aktiv,
                _eUROSTOXX50Aktiv = _eUROSTOXX50Aktiv,
                _anlagedauer = _anlagedauer,
                _rebalancingVerwenden = _rebalancingVerwenden,
                _von = _von,
                _bis = _bis,
                _einmalanlage = _einmalanlage,
                _sparbeitrag = _sparbeitrag,
                _garantiezinssatz = _garantiezinssatz,
                _notizen = _notizen,
                Berechnung1 = Berechnung1.DeepCopy(),
                Berechnung2 = Berechnung2.DeepCopy()
            };
        }
    }
}
