using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using Finanzplaner.Ressourcen;

#if WPF
using Finanzplaner.WPF.Controls.Charts;
using Finanzplaner.WPF.MVVM;
#endif

namespace Finanzplaner.Rechner
{
    public class PflegeHelperErgebnis
    {
        public bool IsEmpty { get; set; }
        public string LeistungenPflegeStationaerText { get; set; }
        public string LeistungenPflegeAmbulantText { get; set; }
        public double LeistungStationaerPG1 { get; set; }
        public double LeistungStationaerPG2 { get; set; }
        public double LeistungStationaerPG3 { get; set; }
        public double LeistungStationaerPG4 { get; set; }
        public double LeistungStationaerPG5 { get; set; }
        public double LeistungAmbulantPG1 { get; set; }
        public double LeistungAmbulantPG2 { get; set; }
        public double LeistungAmbulantPG3 { get; set; }
        public double LeistungAmbulantPG4 { get; set; }
        public double LeistungAmbulantPG5 { get; set; }

        public PflegeHelperErgebnis()
        {
            IsEmpty = false;
            LeistungenPflegeStationaerText = "";
            LeistungenPflegeAmbulantText = "";
        }
    }

    public class PflegekostenEingaben : ViewModelBase
    {
        private double _EigenanteilPG1;
        [XMLParser(0, 1, "")]
        public double EigenanteilPG1
        {
            get
            {
                return _EigenanteilPG1;
            }
            set
            {
                if (value != _EigenanteilPG1)
                {
                    _EigenanteilPG1 = value;
                    this.OnPropertyChanged("EigenanteilPG1");
                }
            }
        }

        double _EigenanteilPG2;
        [XMLParser(0, 1, "")]
        public double EigenanteilPG2
        {
            get
            {
                return _EigenanteilPG2;
            }
            set
            {
                if (value != _EigenanteilPG2)
                {
                    _EigenanteilPG2 = value;
                    this.OnPropertyChanged("EigenanteilPG2");

                    if (_EigenanteilPG3 == 0)
                        EigenanteilPG3 = _EigenanteilPG2;

                    if (_EigenanteilPG4 == 0)
                        EigenanteilPG4 = _EigenanteilPG2;

                    if (_EigenanteilPG5 == 0)
                        EigenanteilPG5 = _EigenanteilPG2;
                }
            }
        }

        private double _EigenanteilPG3;
        [XMLParser(0, 1, "")]
        public double EigenanteilPG3
        {
            get
            {
                return _EigenanteilPG3;
            }
            set
            {
                if (value != _EigenanteilPG3)
                {
                    _EigenanteilPG3 = value;
                    this.OnPropertyChanged("EigenanteilPG3");
                }
            }
        }

        public double _EigenanteilPG4;
        [XMLParser(0, 1, "")]
        public double EigenanteilPG4
        {
            get
            {
                return _EigenanteilPG4;
            }
            set
            {
                if (value != _EigenanteilPG4)
                {
                    _EigenanteilPG4 = value;
                    this.OnPropertyChanged("EigenanteilPG4");
                }
            }
        }

        private double _EigenanteilPG5;
        [XMLParser(0, 1, "")]
        public double EigenanteilPG5
        {
            get
            {
                return _EigenanteilPG5;
            }
            set
            {
                if (value != _EigenanteilPG5)
                {
                    _EigenanteilPG5 = value;
                    this.OnPropertyChanged("EigenanteilPG5");
                }
            }
        }

        public PflegekostenEingaben()
        {

        }

        public PflegekostenEingaben DeepCopy()
        {
            return new PflegekostenEingaben
            {
                _EigenanteilPG1 = this._EigenanteilPG1,
                _EigenanteilPG2 = this._EigenanteilPG2,
                _EigenanteilPG3 = this._EigenanteilPG3,
                _EigenanteilPG4 = this._EigenanteilPG4,
                _EigenanteilPG5 = this._EigenanteilPG5
            };
        }
    }

    #region Ergebnisse

    public sealed class ErwerbsminderungsRenteErgebnisseVerlauf
    {
        #region public
        public BarChartDescription Diagramm
        {
            get;
            set;
        }
        public double GesamtSumme
        {
            get
            {
                return this.MaximalesRisiko + this.SummeGesetzlich + this.SummePrivat + this.SummeWeitereEinnahmen + this.SummeVorschlaege;
            }
        }
        public double MaximalesRisiko
        {
            get;
            set;
        }
        public double MaximalesRisikoPos
        {
            get
            {
                return Math.Abs(this.MaximalesRisiko);
            }
        }
        public double SummeGesetzlich
        {
            get;
            set;
        }
        public eVisibility ZeigeGesetzlich
        {
            get
            {
                if (this.SummeGesetzlich != 0d)
                {
                    return eVisibility.Visible;
                }

                return eVisibility.Collapsed;
            }
        }
        public double SummePrivat
        {
            get;
            set;
        }
        public eVisibility ZeigePrivat
        {
            get
            {
                if (this.SummePrivat != 0d)
                {
                    return eVisibility.Visible;
                }

                return eVisibility.Collapsed;
            }
        }
        public double SummeVorschlaege
        {
            get;
            set;
        }
        public eVisibility ZeigeVorschlaege
        {
            get
            {
                if (this.SummeVorschlaege != 0d)
                {
                    return eVisibility.Visible;
                }

                return eVisibility.Collapsed;
            }
        }
        public double SummeWeitereEinnahmen
        {
            get;
            set;
        }
        public eVisibility ZeigeWeitereEinnahmen
        {
            get
            {
                if (this.SummeWeitereEinnahmen != 0d)
                {
                    return eVisibility.Visible;
                }

                return eVisibility.Collapsed;
            }
        }
        #endregion
    }
    #endregion
}
