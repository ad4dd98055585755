using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Death benefits of a contract: the lump sum (guaranteed and surplus), a survivor's pension
    /// and who receives them.
    /// </summary>
    public sealed class LeistungenTodesfall : ViewModelBase, IDeepCopy<LeistungenTodesfall>
    {
        private double _todesfallleistungGarantiert;
        private double _todesfallleistungUeberschuss;
        private double _todesfallrenteGarantiert;
        private double _todesfallrenteUeberschuss;
        private eZuordnung _bezugsberechtigter;
        private eZahlungsweise _zahlungsweise = eZahlungsweise.Einmal;
        private bool _flipper;
        private LeistungenTodesfallErgebnisse _ergebnis = new LeistungenTodesfallErgebnisse();
        private BarChartDescription _diagramm;

        public LeistungenTodesfall()
        {
        }

        [XMLParser(0, 1, "")]
        public double TodesfallleistungGarantiert
        {
            get => this._todesfallleistungGarantiert;
            set
            {
                if (value.Equals(this._todesfallleistungGarantiert))
                    return;
                this._todesfallleistungGarantiert = value;
                OnPropertyChanged(nameof(TodesfallleistungGarantiert));
            }
        }

        [XMLParser(0, 1, "")]
        public double TodesfallleistungUeberschuss
        {
            get => this._todesfallleistungUeberschuss;
            set
            {
                if (value.Equals(this._todesfallleistungUeberschuss))
                    return;
                this._todesfallleistungUeberschuss = value;
                OnPropertyChanged(nameof(TodesfallleistungUeberschuss));
            }
        }

        [XMLParser(0, 1, "")]
        public double TodesfallrenteGarantiert
        {
            get => this._todesfallrenteGarantiert;
            set
            {
                if (value.Equals(this._todesfallrenteGarantiert))
                    return;
                this._todesfallrenteGarantiert = value;
                OnPropertyChanged(nameof(TodesfallrenteGarantiert));
            }
        }

        [XMLParser(0, 1, "")]
        public double TodesfallrenteUeberschuss
        {
            get => this._todesfallrenteUeberschuss;
            set
            {
                if (value.Equals(this._todesfallrenteUeberschuss))
                    return;
                this._todesfallrenteUeberschuss = value;
                OnPropertyChanged(nameof(TodesfallrenteUeberschuss));
            }
        }

        [XMLParser(0, 1, "")]
        public eZuordnung Bezugsberechtigter
        {
            get => this._bezugsberechtigter;
            set
            {
                if (value == this._bezugsberechtigter)
                    return;
                this._bezugsberechtigter = value;
                OnPropertyChanged(nameof(Bezugsberechtigter));
            }
        }

        [XMLParser(0, 1, "")]
        public eZahlungsweise Zahlungsweise
        {
            get => this._zahlungsweise;
            set
            {
                if (value == this._zahlungsweise)
                    return;
                this._zahlungsweise = value;
                OnPropertyChanged(nameof(Zahlungsweise));
            }
        }

        public bool Flipper
        {
            get => this._flipper;
            set
            {
                if (value == this._flipper)
                    return;
                this._flipper = value;
                OnPropertyChanged(nameof(Flipper));
            }
        }

        public LeistungenTodesfallErgebnisse Ergebnis
        {
            get => this._ergebnis;
            set
            {
                if (Equals(value, this._ergebnis))
                    return;
                this._ergebnis = value;
                OnPropertyChanged(nameof(Ergebnis));
            }
        }

        public BarChartDescription Diagramm
        {
            get => this._diagramm;
            set
            {
                if (Equals(value, this._diagramm))
                    return;
                this._diagramm = value;
                OnPropertyChanged(nameof(Diagramm));
            }
        }

        /// <summary>
        /// Resets all benefits to empty.
        /// </summary>
        public void Clear()
        {
            TodesfallleistungGarantiert = 0;
            TodesfallleistungUeberschuss = 0;
            TodesfallrenteGarantiert = 0;
            TodesfallrenteUeberschuss = 0;
            Bezugsberechtigter = default(eZuordnung);
            Zahlungsweise = eZahlungsweise.Einmal;
            UpdateErgebnis();
        }

        /// <summary>
        /// Sums guaranteed and surplus parts into Ergebnis.
        /// </summary>
        public void UpdateErgebnis()
        {
            this._ergebnis.TodesfallLeistungErstesJahr = this._todesfallleistungGarantiert + this._todesfallleistungUeberschuss;
            this._ergebnis.Rente = this._todesfallrenteGarantiert + this._todesfallrenteUeberschuss;
        }

        public LeistungenTodesfall DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenTodesfall output = (LeistungenTodesfall)this.MemberwiseClone();
            output._ergebnis = this._ergebnis?.DeepCopy();
            output._diagramm = null;
            return output;
        }
    }
}
