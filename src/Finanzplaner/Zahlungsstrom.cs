using System;
using System.Globalization;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// A payment stream: an amount paid at a frequency from a begin to an end month, growing by
    /// Dynamik percent a year, plus further single entries (WeitereZahlungen). Every change books
    /// the payments anew into Ergebnis (per year and month).
    /// </summary>
    public sealed class Zahlungsstrom : ViewModelBase, IDeepCopy<Zahlungsstrom>
    {
        /// <summary>
        /// A stream without an end runs for this many years from its begin.
        /// </summary>
        private const int OffeneLaufzeitJahre = 100;

        private double _betrag;
        private double _betragAG;
        private double _dynamik;
        private double _rendite;
        private double _depotWert;
        private bool _aktiv = true;
        private bool _dynamikPerHeuteBeruecksichtigen;
        private bool _flipper;
        private eZahlungsweise _zahlungsweise = eZahlungsweise.Monat;
        private DateTime _beginnZeitpunkt = DateTime.MinValue;
        private DateTime _endZeitpunkt = DateTime.MinValue;
        private FpList<ZahlungsstromDetail> _weitereZahlungen = new FpList<ZahlungsstromDetail>();
        private ZahlungstromErgebnis _ergebnis = new ZahlungstromErgebnis();
        private DateTime _geburtsdatum = DateTime.MinValue;

        public Zahlungsstrom()
        {
            Berechne();
        }

        [XMLParser(0, 1, "")]
        public double Betrag
        {
            get => this._betrag;
            set
            {
                if (value == this._betrag)
                    return;
                this._betrag = value;
                Berechne();
                OnPropertyChanged(nameof(Betrag));
            }
        }

        /// <summary>
        /// The employer's part, booked separately into Ergebnis.BetraegeAG.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double BetragAG
        {
            get => this._betragAG;
            set
            {
                if (value == this._betragAG)
                    return;
                this._betragAG = value;
                Berechne();
                OnPropertyChanged(nameof(BetragAG));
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
                Berechne();
                OnPropertyChanged(nameof(Zahlungsweise));
            }
        }

        /// <summary>
        /// Only month and year count; the date is kept as the first of its month.
        /// </summary>
        [XMLParser(0, 1, "")]
        public DateTime BeginnZeitpunkt
        {
            get => this._beginnZeitpunkt;
            set
            {
                value = ErsterDesMonats(value);
                if (value == this._beginnZeitpunkt)
                    return;
                this._beginnZeitpunkt = value;
                Berechne();
                OnPropertyChanged(nameof(BeginnZeitpunkt));
            }
        }

        /// <summary>
        /// The month of the last payment; DateTime.MinValue leaves the end open.
        /// </summary>
        [XMLParser(0, 1, "")]
        public DateTime EndZeitpunkt
        {
            get => this._endZeitpunkt;
            set
            {
                value = ErsterDesMonats(value);
                if (value == this._endZeitpunkt)
                    return;
                this._endZeitpunkt = value;
                Berechne();
                OnPropertyChanged(nameof(EndZeitpunkt));
            }
        }

        /// <summary>
        /// Yearly growth in percent; 3 raises the amount by 3 % after each full year.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Dynamik
        {
            get => this._dynamik;
            set
            {
                if (value == this._dynamik)
                    return;
                this._dynamik = value;
                Berechne();
                OnPropertyChanged(nameof(Dynamik));
            }
        }

        /// <summary>
        /// With this set, Betrag is today's amount: the growth years count from today, so
        /// payments before today are smaller and later ones larger.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool DynamikPerHeuteBeruecksichtigen
        {
            get => this._dynamikPerHeuteBeruecksichtigen;
            set
            {
                if (value == this._dynamikPerHeuteBeruecksichtigen)
                    return;
                this._dynamikPerHeuteBeruecksichtigen = value;
                Berechne();
                OnPropertyChanged(nameof(DynamikPerHeuteBeruecksichtigen));
            }
        }

        [XMLParser(0, 1, "")]
        public double Rendite
        {
            get => this._rendite;
            set
            {
                if (value == this._rendite)
                    return;
                this._rendite = value;
                OnPropertyChanged(nameof(Rendite));
            }
        }

        [XMLParser(0, 1, "")]
        public double DepotWert
        {
            get => this._depotWert;
            set
            {
                if (value == this._depotWert)
                    return;
                this._depotWert = value;
                OnPropertyChanged(nameof(DepotWert));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Aktiv
        {
            get => this._aktiv;
            set
            {
                if (value == this._aktiv)
                    return;
                this._aktiv = value;
                OnPropertyChanged(nameof(Aktiv));
            }
        }

        /// <summary>
        /// Further single entries; active ones are booked with the stream. After changing the
        /// list, call Berechne.
        /// </summary>
        [XMLParser(0, 1, "")]
        public FpList<ZahlungsstromDetail> WeitereZahlungen
        {
            get => this._weitereZahlungen;
            set
            {
                if (value == this._weitereZahlungen)
                    return;
                this._weitereZahlungen = value ?? new FpList<ZahlungsstromDetail>();
                Berechne();
                OnPropertyChanged(nameof(WeitereZahlungen));
            }
        }

        /// <summary>
        /// Front/back state of the input card in the view.
        /// </summary>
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

        public ZahlungstromErgebnis Ergebnis
        {
            get => this._ergebnis;
            set => this._ergebnis = value;
        }

        public DateTime GetBeginnZeitpunktErrechnet => this._ergebnis.BeginnZeitpunktErrechnet;

        #region Berechnung

        /// <summary>
        /// Months between two payments; 0 for a single payment, -1 for none (beitragsfrei).
        /// Weekly payments are booked monthly at 52/12 of the amount.
        /// </summary>
        private static int Intervall(eZahlungsweise zahlungsweise)
        {
            switch (zahlungsweise)
            {
                case eZahlungsweise.Einmal: return 0;
                case eZahlungsweise.PeriodischeEinmalzahlung: return 0;
                case eZahlungsweise.Woche: return 1;
                case eZahlungsweise.Monat: return 1;
                case eZahlungsweise.ZweiMonate: return 2;
                case eZahlungsweise.Quartal: return 3;
                case eZahlungsweise.Halbjahr: return 6;
                case eZahlungsweise.Jahr: return 12;
                case eZahlungsweise.Zweijahr: return 24;
                case eZahlungsweise.Dreijahr: return 36;
                default: return -1;
            }
        }

        private static DateTime ErsterDesMonats(DateTime d)
        {
            return d == DateTime.MinValue ? d : new DateTime(d.Year, d.Month, 1);
        }

        /// <summary>
        /// Books the payments of the stream and of the active further entries into Ergebnis and
        /// sets the computed dates, the duration and the texts.
        /// </summary>
        public void Berechne()
        {
            ZahlungstromErgebnis e = this._ergebnis;
            e.Betraege.Clear();
            e.BetraegeAG.Clear();
            e.GesamtBetrag = 0;
            int intervall = Intervall(this._zahlungsweise);
            e.IsEndeEnabled = intervall > 0;
            e.IsDynamikEnabled = intervall > 0;
            e.ZeigeDynamik = intervall > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeZahlungBis = intervall > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeBeitrag = intervall < 0 ? eVisibility.Collapsed : eVisibility.Visible;
            e.ZahlweiseKurz = Kurzform(this._zahlungsweise);

            DateTime beginn = this._beginnZeitpunkt;
            DateTime ende = this._endZeitpunkt;
            if (beginn == DateTime.MinValue)
            {
                e.BeginnZeitpunktErrechnet = DateTime.MinValue;
                e.EndZeitpunktErrechnet = DateTime.MinValue;
                e.Dauer = new AlterErgebnis();
            }
            else
            {
                if (intervall <= 0)
                    ende = beginn;
                else if (ende == DateTime.MinValue)
                    ende = beginn.AddYears(OffeneLaufzeitJahre).AddMonths(-1);
                e.BeginnZeitpunktErrechnet = beginn;
                e.EndZeitpunktErrechnet = ende;
                e.Dauer = AlterErgebnis.Erstelle(beginn, ende.AddMonths(1).AddDays(-1), true);
                e.GesamtBetrag += Buche(e, this._betrag, this._betragAG, this._zahlungsweise, beginn, ende, this._dynamik, 1);
            }

            foreach (ZahlungsstromDetail d in this._weitereZahlungen)
            {
                if (!d.Aktiv || d.BeginnZeitpunkt == DateTime.MinValue)
                    continue;
                DateTime dEnde = d.EndZeitpunkt == DateTime.MinValue ? d.BeginnZeitpunkt : d.EndZeitpunkt;
                e.GesamtBetrag += Buche(e, d.Betrag, d.BetragAG, d.Zahlungsweise, ErsterDesMonats(d.BeginnZeitpunkt), ErsterDesMonats(dEnde), d.Dynamik, Math.Max(1, d.DynamikIntervall));
            }

            CultureInfo de = CultureInfo.GetCultureInfo("de-DE");
            e.BetragText = this._betrag.ToString("N2", de) + " €";
            if (e.BeginnZeitpunktErrechnet == DateTime.MinValue)
            {
                e.ZahlungsverlaufText = string.Empty;
                e.ZahlungsverlaufTextShort = string.Empty;
            }
            else if (intervall <= 0)
            {
                e.ZahlungsverlaufText = e.BetragText + " " + this._zahlungsweise.ToString().ToLowerInvariant() + " im " + beginn.ToString("MM.yyyy");
                e.ZahlungsverlaufTextShort = e.BetragText + " (" + beginn.ToString("MM.yyyy") + ")";
            }
            else
            {
                e.ZahlungsverlaufText = e.BetragText + " " + e.ZahlweiseKurz + " von " + beginn.ToString("MM.yyyy") + " bis " + e.EndZeitpunktErrechnet.ToString("MM.yyyy");
                e.ZahlungsverlaufTextShort = e.BetragText + " " + e.ZahlweiseKurz + " (" + beginn.ToString("MM.yyyy") + " - " + e.EndZeitpunktErrechnet.ToString("MM.yyyy") + ")";
            }
            SetzeAlter(this._geburtsdatum);
        }

        /// <summary>
        /// Books one payment plan into the yearly values; returns its total (employee part).
        /// The amount grows by dynamik percent after each full dynamikIntervall years, counted
        /// from the begin, or from today with DynamikPerHeuteBeruecksichtigen.
        /// </summary>
        private double Buche(ZahlungstromErgebnis e, double betrag, double betragAG, eZahlungsweise zahlungsweise, DateTime beginn, DateTime ende, double dynamik, int dynamikIntervall)
        {
            int intervall = Intervall(zahlungsweise);
            if (intervall < 0 || ende < beginn)
                return 0;
            double faktorWoche = zahlungsweise == eZahlungsweise.Woche ? 52.0 / 12.0 : 1.0;
            DateTime bezug = this._dynamikPerHeuteBeruecksichtigen ? ErsterDesMonats(DateTime.Today) : beginn;
            double summe = 0;
            DateTime monat = beginn;
            while (monat <= ende)
            {
                int monateSeitBezug = (monat.Year - bezug.Year) * 12 + monat.Month - bezug.Month;
                int stufen = (int)Math.Floor(monateSeitBezug / (12.0 * dynamikIntervall));
                double faktor = Math.Pow(1.0 + dynamik * 0.01, stufen) * faktorWoche;
                e.Betraege.Addiere(monat.Year, monat.Month, betrag * faktor);
                if (betragAG != 0)
                    e.BetraegeAG.Addiere(monat.Year, monat.Month, betragAG * faktor);
                summe += betrag * faktor;
                if (intervall == 0)
                    break;
                monat = monat.AddMonths(intervall);
            }
            return summe;
        }

        private static string Kurzform(eZahlungsweise zahlungsweise)
        {
            switch (zahlungsweise)
            {
                case eZahlungsweise.Woche: return "wöchentl.";
                case eZahlungsweise.Monat: return "mtl.";
                case eZahlungsweise.ZweiMonate: return "2-mtl.";
                case eZahlungsweise.Quartal: return "vj.";
                case eZahlungsweise.Halbjahr: return "hj.";
                case eZahlungsweise.Jahr: return "jährl.";
                case eZahlungsweise.Zweijahr: return "2-jährl.";
                case eZahlungsweise.Dreijahr: return "3-jährl.";
                case eZahlungsweise.Einmal: return "einm.";
                default: return "beitragsfrei";
            }
        }

        /// <summary>
        /// The ages of a person born on geburtsdatum at the begin and end of the stream; the stream
        /// keeps the birth date and sets the ages anew whenever it is booked again.
        /// </summary>
        internal void SetzeAlter(DateTime geburtsdatum)
        {
            this._geburtsdatum = geburtsdatum;
            if (geburtsdatum == DateTime.MinValue || this._ergebnis.BeginnZeitpunktErrechnet == DateTime.MinValue)
                return;
            this._ergebnis.BeginnAlter = AlterErgebnis.Erstelle(geburtsdatum, this._ergebnis.BeginnZeitpunktErrechnet, true);
            this._ergebnis.EndAlter = AlterErgebnis.Erstelle(geburtsdatum, this._ergebnis.EndZeitpunktErrechnet, true);
        }

        #endregion

        public Zahlungsstrom DeepCopy()
        {
            // MemberwiseClone shares the list and the result; both are copied on their own.
            Zahlungsstrom output = (Zahlungsstrom)this.MemberwiseClone();
            output._weitereZahlungen = new FpList<ZahlungsstromDetail>();
            foreach (ZahlungsstromDetail d in this._weitereZahlungen)
                output._weitereZahlungen.Add(d.DeepCopy());
            output._ergebnis = this._ergebnis.DeepCopy();
            return output;
        }
    }
}
