/*
 * Holds the death benefits of one contract as change-notifying inputs and turns them into display
 * results on request. The setters only store a value and raise PropertyChanged. None of them calls
 * UpdateErgebnis, so after a change to the inputs or to the table of changing benefits a caller
 * must run UpdateErgebnis to refresh Ergebnis and Diagramm. UpdateErgebnis writes into the
 * Ergebnis object and its VersicherungsSummen list in place, so anything bound to them keeps the
 * same instances; the chart, by contrast, is rebuilt and swapped through Diagramm. Clear resets
 * every input, empties the table in place and recomputes; DeepCopy copies results and table but
 * leaves the copy without a chart.
 */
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
        /// <summary>
        /// Starts at Einmal, the same value Clear restores, so a new object and a cleared one
        /// agree.
        /// </summary>
        private eZahlungsweise _zahlungsweise = eZahlungsweise.Einmal;
        private bool _flipper;
        /// <summary>
        /// Created once and filled in place by UpdateErgebnis. If it is replaced through Ergebnis,
        /// later updates write into the new instance.
        /// </summary>
        private LeistungenTodesfallErgebnisse _ergebnis = new LeistungenTodesfallErgebnisse();
        /// <summary>
        /// Null until UpdateErgebnis finds at least one table row, and set back to null whenever
        /// the table is empty.
        /// </summary>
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
                // double.Equals treats NaN as equal to NaN, so assigning NaN twice raises
                // PropertyChanged only the first time; 0.0 and -0.0 also count as equal here.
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
                // The static object.Equals copes with null on either side and otherwise defers to
                // the type's own Equals.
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
            // Each reset goes through its setter, so PropertyChanged fires only for values that
            // were not already at their reset value.
            TodesfallleistungGarantiert = 0;
            TodesfallleistungUeberschuss = 0;
            TodesfallrenteGarantiert = 0;
            TodesfallrenteUeberschuss = 0;
            Bezugsberechtigter = default(eZuordnung);
            Zahlungsweise = eZahlungsweise.Einmal;
            // Empties the existing list rather than replacing TodesfallLeistungen, so the same
            // table instance stays in place for anything holding it.
            TodesfallLeistungen.Leistungen.Clear();
            // Recomputing after the reset leaves both totals at 0, VersicherungsSummen empty, the
            // static view visible, the table hidden and no chart.
            UpdateErgebnis();
        }

        /// <summary>
        /// Sums guaranteed and surplus parts into Ergebnis. A filled table of changing benefits
        /// gives the sum of every insurance year from its first to its last row (each row holds
        /// until the next one) and the chart of these sums; without rows the static benefit shows.
        /// </summary>
        public void UpdateErgebnis()
        {
            // Reads the backing fields directly; the totals announce themselves through the
            // setters of Ergebnis. Example: guaranteed 10000 plus surplus 2500 gives 12500.
            this._ergebnis.TodesfallLeistungErstesJahr = this._todesfallleistungGarantiert + this._todesfallleistungUeberschuss;
            this._ergebnis.Rente = this._todesfallrenteGarantiert + this._todesfallrenteUeberschuss;

            // Reused and cleared instead of replaced, because VersicherungsSummen has no setter
            // and bindings hold this very instance.
            List<LeistungenTodesfallJahresDetailsErg> summen = this._ergebnis.VersicherungsSummen;
            summen.Clear();
            // Works on a sorted copy of the rows. OrderBy is stable, so rows with the same year
            // keep their input order, and the loop below ends on the last of them.
            List<TodesfallLeistungEintrag> zeilen = this._todesfallLeistungen.Leistungen.OrderBy(z => z.VersicherungsJahr).ToList();
            BarChartDescription diagramm = null;
            if (zeilen.Count > 0)
            {
                diagramm = new BarChartDescription { Headline = new ChartHeadline("Todesfallleistung je Versicherungsjahr") };
                XAxisTextSequence achse = new XAxisTextSequence();
                BarSequence balken = new BarSequence("Todesfallleistung", BarSequence.eBarSequenceOnlineColor.blue);
                // Index into zeilen of the row in force for the current year; it only moves
                // forward, so the whole expansion is a single pass over the rows.
                int zeile = 0;
                // One entry per year from the first to the last row year, both inclusive. Rows for
                // years 1 (100000), 4 (80000) and 6 (50000) give years 1 to 6 with 100000, 100000,
                // 100000, 80000, 80000, 50000.
                for (int jahr = zeilen[0].VersicherungsJahr; jahr <= zeilen[zeilen.Count - 1].VersicherungsJahr; jahr++)
                {
                    // Steps to the latest row whose year has been reached, so a row holds until
                    // the next one starts. In the example, year 4 moves zeile from 0 to 1, and
                    // year 6 moves it to 2.
                    while (zeile + 1 < zeilen.Count && zeilen[zeile + 1].VersicherungsJahr <= jahr)
                        zeile++;
                    // Year 1 starts on Versicherungsbeginn and year n starts n-1 years later; bis
                    // is the day before the next year starts. A start on 29 February falls to 28
                    // February in non-leap years, and a row year of 0 or below yields periods
                    // before the start.
                    DateTime von = this._versicherungsbeginn.AddYears(jahr - 1);
                    LeistungenTodesfallJahresDetailsErg summe = new LeistungenTodesfallJahresDetailsErg { VersicherungsJahr = jahr, von = von, bis = von.AddYears(1).AddDays(-1), VersicherungsSumme = zeilen[zeile].VersicherungsSumme };
                    summen.Add(summe);
                    achse.Add(jahr.ToString());
                    balken.Add(summe.VersicherungsSumme);
                }
                diagramm.Add(achse);
                diagramm.Add(balken);
                // Called last, once both the axis labels and the bars are in the chart.
                diagramm.CalculateVerticalValuesList();
            }
            // The two flags are always opposite: the table shows exactly when yearly sums exist,
            // and otherwise the static benefit shows.
            this._ergebnis.ZeigeTabelle = summen.Count > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            this._ergebnis.ZeigeStatischeLeistung = summen.Count > 0 ? eVisibility.Collapsed : eVisibility.Visible;
            // Goes through the setter, so a changed chart, or its removal, is announced.
            Diagramm = diagramm;
        }

        public LeistungenTodesfall DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenTodesfall output = (LeistungenTodesfall)this.MemberwiseClone();
            // Copies the results, including their list of yearly sums, so updates on the copy
            // leave the original's results alone.
            output._ergebnis = this._ergebnis?.DeepCopy();
            // The copy has no chart until its own UpdateErgebnis runs.
            output._diagramm = null;
            // The copy gets its own table, so editing rows on one object does not change the
            // other.
            output._todesfallLeistungen = this._todesfallLeistungen?.DeepCopy();
            return output;
        }

        /// <summary>
        /// Evaluated at construction, so a new object counts insurance years from the day it was
        /// created until Versicherungsbeginn is set.
        /// </summary>
        private DateTime _versicherungsbeginn = DateTime.Today;
        /// <summary>
        /// Starts as an empty table, which UpdateErgebnis treats as a static benefit.
        /// </summary>
        private TodesfallLeistungen _todesfallLeistungen = new TodesfallLeistungen();

        /// <summary>
        /// Start of insurance; insurance year 1 begins on this day.
        /// </summary>
        [XMLParser(0, 1, "")]
        public DateTime Versicherungsbeginn
        {
            get => this._versicherungsbeginn;
            set
            {
                if (value == this._versicherungsbeginn)
                    return;
                this._versicherungsbeginn = value;
                OnPropertyChanged(nameof(Versicherungsbeginn));
            }
        }

        /// <summary>
        /// The table of a death benefit that changes over the years; empty for a static benefit.
        /// </summary>
        [XMLParser(0, 1, "")]
        public TodesfallLeistungen TodesfallLeistungen
        {
            get => this._todesfallLeistungen;
            set
            {
                if (Equals(value, this._todesfallLeistungen))
                    return;
                this._todesfallLeistungen = value;
                OnPropertyChanged(nameof(TodesfallLeistungen));
            }
        }
    }
}
