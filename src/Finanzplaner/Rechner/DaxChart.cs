using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data.DAX;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The DAX, REX and Gold chart: draws the monthly series of DAX, REX, gold, EURO STOXX 50, Dow
    /// Jones and S&amp;P 500, and simulates for each series switched on a one-off amount invested at
    /// "von" plus a monthly savings rate up to "bis" (units bought at the month's value, valued at
    /// the value of "bis"). The series are read by their loaders from the embedded data series.
    /// </summary>
    public sealed class DaxChart
    {
        /// <summary>
        /// The gold series; its first and last month bound the period sliders.
        /// </summary>
        public List<DatenPunktCompact> _GoldDaten;

        private readonly List<DatenPunktCompact> _rexDaten;
        private readonly List<DatenPunktCompact> _euroStoxxDaten;
        private readonly List<DatenPunktCompact> _dowJonesDaten;
        private readonly List<DatenPunktCompact> _sp500Daten;

        public DaxChart()
            : this(new DaxChartData(), new GoldDaten().Daten, new REXDaten().Daten, new EuroStoxx50().Daten, new DowJones().Daten, new SP500().Daten)
        {
        }

        /// <summary>
        /// Works on the given series (monthly values, sorted by date).
        /// </summary>
        public DaxChart(DaxChartData dax, List<DatenPunktCompact> gold, List<DatenPunktCompact> rex, List<DatenPunktCompact> euroStoxx, List<DatenPunktCompact> dowJones, List<DatenPunktCompact> sp500)
        {
            DaxData = dax;
            _GoldDaten = gold;
            _rexDaten = rex;
            _euroStoxxDaten = euroStoxx;
            _dowJonesDaten = dowJones;
            _sp500Daten = sp500;
            Eingaben = new DaxChartEingaben();
            Ergebnisse = new DaxChartErgebnisse();
        }

        public DaxChartEingaben Eingaben { get; set; }

        public DaxChartErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// The DAX series with its market events.
        /// </summary>
        public DaxChartData DaxData { get; private set; }

        public void Berechnen()
        {
            DaxChartErgebnisse erg = new DaxChartErgebnisse();
            List<DatenPunktCompact> dax = DaxData.Daten ?? new List<DatenPunktCompact>();
            erg.DiagrammDAX = Verlauf("DAX", dax, BarSequence.eBarSequenceOnlineColor.blue);
            erg.DiagrammREX = Verlauf("REX", _rexDaten, BarSequence.eBarSequenceOnlineColor.green);
            erg.DiagrammGold = Verlauf("Gold", _GoldDaten, BarSequence.eBarSequenceOnlineColor.orange);
            erg.DiagrammEUROSTOXX = Verlauf("EURO STOXX 50", _euroStoxxDaten, BarSequence.eBarSequenceOnlineColor.purple);
            erg.DiagrammDowJones = Verlauf("Dow Jones", _dowJonesDaten, BarSequence.eBarSequenceOnlineColor.red);
            erg.DiagrammSP500 = Verlauf("S&P 500", _sp500Daten, BarSequence.eBarSequenceOnlineColor.cyan);
            erg.DAXEreignisseTTT = DaxData.Ereignisse ?? new List<DAXChartErgebnisseToolTip>();
            erg.WichtigerHinweis = DaxData.WichtigerHinweis;
            erg.HinweisWertzuwachs1 = DaxData.HinweisWertzuwachs1;
            erg.HinweisWertzuwachs2 = DaxData.HinweisWertzuwachs2;
            if (dax.Count > 0)
            {
                erg.MinDatum = dax[0].Date;
                erg.MaxDatum = dax[dax.Count - 1].Date;
            }

            DateTime von = Eingaben.von;
            DateTime bis = Eingaben.bis;
            int monate = Monate(von, bis);
            erg.Anlagedauer.MonateGesamt = monate;
            erg.AnlageDauerText = von.ToString("MM.yyyy") + " bis " + bis.ToString("MM.yyyy");

            List<DaxChartErgebnisseDetail> anlagen = new List<DaxChartErgebnisseDetail>();
            erg.AnlageDAX = Anlage("DAX", dax, Eingaben.Dax, von, bis, anlagen);
            erg.AnlageREX = Anlage("REX", _rexDaten, Eingaben.Rex, von, bis, anlagen);
            erg.AnlageGold = Anlage("Gold", _GoldDaten, Eingaben.Gold, von, bis, anlagen);
            erg.AnlageEUROSTOXX50 = Anlage("EURO STOXX 50", _euroStoxxDaten, Eingaben.EUROSTOXX50, von, bis, anlagen);
            erg.AnlageDowJones = Anlage("Dow Jones", _dowJonesDaten, Eingaben.DowJones, von, bis, anlagen);
            erg.AnlageSP500 = Anlage("S&P 500", _sp500Daten, Eingaben.SP500, von, bis, anlagen);
            erg.AnlageSumme = Summe(anlagen, von, bis);

            BarChartDescription vergleich = new BarChartDescription();
            XAxisDateSequence achse = new XAxisDateSequence();
            for (DateTime monat = von; monat <= bis; monat = monat.AddMonths(1))
            {
                achse.Add(monat);
            }
            BarSequence.eBarSequenceOnlineColor[] farben = { BarSequence.eBarSequenceOnlineColor.blue, BarSequence.eBarSequenceOnlineColor.green, BarSequence.eBarSequenceOnlineColor.orange, BarSequence.eBarSequenceOnlineColor.purple, BarSequence.eBarSequenceOnlineColor.red, BarSequence.eBarSequenceOnlineColor.cyan };
            List<DaxChartErgebnisseDetail> linien = new List<DaxChartErgebnisseDetail>(anlagen);
            if (Eingaben.SummeAktiv && anlagen.Count > 1)
            {
                linien.Add(erg.AnlageSumme);
            }
            for (int i = 0; i < linien.Count; i++)
            {
                BarSequence linie = new BarSequence(linien[i].Bezeichnung, i < anlagen.Count ? farben[i % farben.Length] : BarSequence.eBarSequenceOnlineColor.yellow);
                for (DateTime monat = von; monat <= bis; monat = monat.AddMonths(1))
                {
                    double wert = linien[i].GetWert(monat);
                    linie.Add(wert, "", linien[i].Bezeichnung + " " + monat.ToString("MM.yyyy") + ": " + wert.ToString("#,0.00") + " Euro");
                }
                vergleich.Add(linie);
            }
            vergleich.Add(achse);
            vergleich.Headline = new ChartHeadline("Wertentwicklung der Anlagen von " + von.ToString("MM.yyyy") + " bis " + bis.ToString("MM.yyyy"));
            vergleich.CalculateVerticalValuesList();
            erg.DiagrammVergleich = vergleich;
            erg.BeschriftungVergleich = erg.DiagrammVergleich.Headline.Title;
            Ergebnisse = erg;
        }

        /// <summary>
        /// Sets "von" and "bis" to the period of <paramref name="monate"/> months of the DAX series
        /// with the highest growth (besterZeitraum), the lowest growth (schlechtesterZeitraum) or the
        /// one ending with the last month of the series (letzterZeitraum), and names it in
        /// VorgabeText. A series shorter than the period leaves the inputs unchanged.
        /// </summary>
        public void BerechneZeitraum(int monate, eDAXVorgabe vorgabe)
        {
            List<DatenPunktCompact> dax = DaxData.Daten ?? new List<DatenPunktCompact>();
            if (monate < 1 || dax.Count <= monate)
            {
                return;
            }
            int start = dax.Count - 1 - monate;
            if (vorgabe != eDAXVorgabe.letzterZeitraum)
            {
                double bester = double.NaN;
                for (int i = 0; i + monate < dax.Count; i++)
                {
                    if (dax[i].Wert <= 0)
                    {
                        continue;
                    }
                    double zuwachs = dax[i + monate].Wert / dax[i].Wert;
                    bool besser = vorgabe == eDAXVorgabe.besterZeitraum ? zuwachs > bester : zuwachs < bester;
                    if (double.IsNaN(bester) || besser)
                    {
                        bester = zuwachs;
                        start = i;
                    }
                }
            }
            DateTime von = new DateTime(dax[start].Date.Year, dax[start].Date.Month, 1);
            DateTime bis = new DateTime(dax[start + monate].Date.Year, dax[start + monate].Date.Month, 1);
            // Setting von first when it lies after the old bis would swap the two, so the later
            // bound is set first in that case.
            if (von > Eingaben.bis)
            {
                Eingaben.bis = bis;
                Eingaben.von = von;
            }
            else
            {
                Eingaben.von = von;
                Eingaben.bis = bis;
            }
            Eingaben.ZeitraumVorgabe = vorgabe;
            Eingaben.VorgabeText = VorgabeConverter(vorgabe) + " von " + (monate / 12) + " Jahren" + (monate % 12 > 0 ? " und " + (monate % 12) + " Monaten" : "") + ": " + von.ToString("MM.yyyy") + " bis " + bis.ToString("MM.yyyy");
        }

        private static string VorgabeConverter(eDAXVorgabe vorgabe)
        {
            switch (vorgabe)
            {
                case eDAXVorgabe.besterZeitraum: return "bester Zeitraum";
                case eDAXVorgabe.schlechtesterZeitraum: return "schlechtester Zeitraum";
                default: return "letzter Zeitraum";
            }
        }

        private static int Monate(DateTime von, DateTime bis)
        {
            return (bis.Year - von.Year) * 12 + bis.Month - von.Month;
        }

        /// <summary>
        /// Value of the series in the month of <paramref name="datum"/>, or 0.
        /// </summary>
        private static double WertImMonat(List<DatenPunktCompact> reihe, DateTime datum)
        {
            foreach (DatenPunktCompact punkt in reihe)
            {
                if (punkt.Date.Year == datum.Year && punkt.Date.Month == datum.Month)
                {
                    return punkt.Wert;
                }
            }
            return 0;
        }

        private static BarChartDescription Verlauf(string titel, List<DatenPunktCompact> reihe, BarSequence.eBarSequenceOnlineColor farbe)
        {
            BarChartDescription chart = new BarChartDescription();
            BarSequence linie = new BarSequence(titel, farbe);
            XAxisDateSequence achse = new XAxisDateSequence();
            foreach (DatenPunktCompact punkt in reihe ?? new List<DatenPunktCompact>())
            {
                linie.Add(punkt.Wert, "", titel + " " + punkt.Date.ToString("MM.yyyy") + ": " + punkt.Wert.ToString("#,0.00"));
                achse.Add(punkt.Date);
            }
            chart.Add(linie);
            chart.Add(achse);
            chart.Headline = new ChartHeadline(titel);
            chart.CalculateVerticalValuesList();
            return chart;
        }

        /// <summary>
        /// Simulates the investment in one series: the one-off amount is invested at the value of
        /// "von", the savings rate at the value of each month from "von" up to the month before
        /// "bis"; the units are valued each month. Effektivzins is the yearly rate at which the
        /// payments grow to the end value, Volatilitaet the standard deviation of the monthly
        /// changes of the series in the period scaled by the square root of 12. A series that is
        /// off, or has no value at "von", is skipped.
        /// </summary>
        private static DaxChartErgebnisseDetail Anlage(string bezeichnung, List<DatenPunktCompact> reihe, DaxChartEingabenDetails eingabe, DateTime von, DateTime bis, List<DaxChartErgebnisseDetail> anlagen)
        {
            DaxChartErgebnisseDetail detail = new DaxChartErgebnisseDetail { Bezeichnung = bezeichnung };
            reihe = reihe ?? new List<DatenPunktCompact>();
            if (!eingabe.Aktiv || WertImMonat(reihe, von) <= 0 || (eingabe.AnlageBetrag <= 0 && eingabe.Sparrate <= 0))
            {
                detail.Sichtbar = eVisibility.Collapsed;
                return detail;
            }
            detail.Sichtbar = eVisibility.Visible;
            double anteile = 0;
            double einzahlungen = 0;
            double letzterKurs = WertImMonat(reihe, von);
            List<double> zahlungen = new List<double>();
            List<double> aenderungen = new List<double>();
            int n = Monate(von, bis);
            for (int m = 0; m <= n; m++)
            {
                DateTime monat = von.AddMonths(m);
                double kurs = WertImMonat(reihe, monat);
                if (kurs <= 0)
                {
                    kurs = letzterKurs;
                }
                else if (m > 0)
                {
                    aenderungen.Add(kurs / letzterKurs - 1.0);
                }
                double zahlung = 0;
                if (m == 0)
                {
                    zahlung += eingabe.AnlageBetrag;
                }
                if (m < n)
                {
                    zahlung += eingabe.Sparrate;
                }
                anteile += zahlung / kurs;
                einzahlungen += zahlung;
                zahlungen.Add(zahlung);
                letzterKurs = kurs;
                detail.Daten.Add(new DatenPunktCompact { Date = monat, Wert = anteile * kurs });
            }
            detail.SummeEinzahlungen = einzahlungen;
            detail.AnlageWert = eingabe.AnlageBetrag;
            detail.EndWert = detail.Daten[detail.Daten.Count - 1].Wert;
            detail.Gewinn = detail.EndWert - einzahlungen;
            detail.RelativerWertzuwachs = einzahlungen > 0 ? (detail.EndWert / einzahlungen - 1.0) * 100.0 : 0;
            detail.Effektivzins = Effektivzins(zahlungen, detail.EndWert);
            detail.Volatilitaet = Volatilitaet(aenderungen);
            anlagen.Add(detail);
            return detail;
        }

        private static DaxChartErgebnisseDetail Summe(List<DaxChartErgebnisseDetail> anlagen, DateTime von, DateTime bis)
        {
            DaxChartErgebnisseDetail summe = new DaxChartErgebnisseDetail { Bezeichnung = "Summe" };
            summe.Sichtbar = anlagen.Count > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            for (DateTime monat = von; monat <= bis; monat = monat.AddMonths(1))
            {
                summe.Daten.Add(new DatenPunktCompact { Date = monat, Wert = anlagen.Sum(a => a.GetWert(monat)) });
            }
            summe.SummeEinzahlungen = anlagen.Sum(a => a.SummeEinzahlungen);
            summe.AnlageWert = anlagen.Sum(a => a.AnlageWert);
            summe.EndWert = anlagen.Sum(a => a.EndWert);
            summe.Gewinn = summe.EndWert - summe.SummeEinzahlungen;
            summe.RelativerWertzuwachs = summe.SummeEinzahlungen > 0 ? (summe.EndWert / summe.SummeEinzahlungen - 1.0) * 100.0 : 0;
            return summe;
        }

        /// <summary>
        /// Yearly rate in percent at which the monthly payments (index = month) grow to
        /// <paramref name="endwert"/> in the last month; bisection between -99 % and 1000 %.
        /// </summary>
        internal static double Effektivzins(List<double> zahlungen, double endwert)
        {
            int n = zahlungen.Count - 1;
            if (n < 1 || zahlungen.Sum() <= 0)
            {
                return 0;
            }
            Func<double, double> endwertBei = zins =>
            {
                double q = Math.Pow(1.0 + zins, 1.0 / 12.0);
                double wert = 0;
                for (int m = 0; m <= n; m++)
                {
                    wert += zahlungen[m] * Math.Pow(q, n - m);
                }
                return wert;
            };
            double unten = -0.99, oben = 10.0;
            for (int i = 0; i < 200; i++)
            {
                double mitte = (unten + oben) / 2.0;
                if (endwertBei(mitte) < endwert)
                {
                    unten = mitte;
                }
                else
                {
                    oben = mitte;
                }
            }
            return (unten + oben) / 2.0 * 100.0;
        }

        private static double Volatilitaet(List<double> aenderungen)
        {
            if (aenderungen.Count < 2)
            {
                return 0;
            }
            double mittel = aenderungen.Average();
            double varianz = aenderungen.Sum(a => (a - mittel) * (a - mittel)) / (aenderungen.Count - 1);
            return Math.Sqrt(varianz) * Math.Sqrt(12.0) * 100.0;
        }
    }
}
