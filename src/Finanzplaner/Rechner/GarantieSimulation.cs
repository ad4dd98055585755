using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.HistorischeCharts;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Guarantee simulation: how a savings contract with a contribution guarantee would have
    /// developed in the past, for two variants that differ in payments, guarantee level and
    /// risk-free rate. Each payment is split at the start of its month: the present value of its
    /// guaranteed part (guarantee level times payment, discounted at the risk-free rate to the end
    /// of the term) goes into the covering fund (Deckungsstock), which grows at that rate, so that
    /// at the end it holds exactly the guaranteed amount; the rest goes into the free investment.
    /// </summary>
    /// <remarks>
    /// The free investment follows either the assumed return of the inputs (Rendite, in percent
    /// p. a., credited monthly) or the investment mix: the chosen indices in equal parts, held as
    /// one portfolio whose weights drift with the indices, or, with rebalancing, set back to equal
    /// parts at the start of every year. The index series are the monthly series
    /// Finanzplaner.Daten.Datenreihen.*.csv that the historical charts read (header line, then
    /// "date;value" in German notation); an index whose series does not cover the period is left
    /// out. The term is Anlagedauer years from the month of von; without von it ends in the month
    /// of bis, else in the last month that all chosen series reach (with the assumed return: the
    /// current month).
    /// </remarks>
    public sealed class GarantieSimulation
    {
        private const string Datenreihe = "Finanzplaner.Daten.Datenreihen.";

        private static readonly CultureInfo De = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>
        /// The indices of the mix: name, resource of the series and whether the inputs choose it.
        /// </summary>
        private static readonly List<Tuple<string, string, Func<GarantieSimulationEingaben, bool>>> Indizes = new List<Tuple<string, string, Func<GarantieSimulationEingaben, bool>>>
        {
            Tuple.Create<string, string, Func<GarantieSimulationEingaben, bool>>("DAX", Datenreihe + "DAX.csv", e => e.DaxAktiv),
            Tuple.Create<string, string, Func<GarantieSimulationEingaben, bool>>("REX", Datenreihe + "Rex.csv", e => e.RexAktiv),
            Tuple.Create<string, string, Func<GarantieSimulationEingaben, bool>>("Gold", Datenreihe + "Gold.csv", e => e.GoldAktiv),
            Tuple.Create<string, string, Func<GarantieSimulationEingaben, bool>>("Dow Jones", Datenreihe + "DowJones.csv", e => e.DowJonesAktiv),
            Tuple.Create<string, string, Func<GarantieSimulationEingaben, bool>>("S&P 500", Datenreihe + "SP500.csv", e => e.SP500Aktiv),
            Tuple.Create<string, string, Func<GarantieSimulationEingaben, bool>>("EURO STOXX 50", Datenreihe + "EuroStoxx50.csv", e => e.EUROSTOXX50Aktiv),
        };

        private const string Hinweis = "Die Wertentwicklung der Vergangenheit ist kein verlässlicher Indikator für die künftige Wertentwicklung. "
            + "Kosten und Steuern sind nicht berücksichtigt. Die Garantie wird über den Barwert des garantierten Teils jeder Zahlung finanziert, "
            + "der zum angegebenen risikolosen Zinssatz im Deckungsstock angelegt wird.";

        private Dictionary<string, List<DatenPunktCompact>> _datenreihen;

        /// <summary>
        /// Reads the index series from the embedded resources at the first calculation with a mix.
        /// </summary>
        public GarantieSimulation()
        {
            Eingaben = new GarantieSimulationEingaben();
            Ergebnisse = new GarantieSimulationErgebnisse();
        }

        /// <summary>
        /// Calculates on the given monthly series (by index name: DAX, REX, Gold, Dow Jones,
        /// S&amp;P 500, EURO STOXX 50) instead of the embedded ones.
        /// </summary>
        public GarantieSimulation(Dictionary<string, List<DatenPunktCompact>> datenreihen) : this()
        {
            _datenreihen = datenreihen ?? new Dictionary<string, List<DatenPunktCompact>>();
        }

        public GarantieSimulationEingaben Eingaben { get; set; }

        public GarantieSimulationErgebnisse Ergebnisse { get; private set; }

        public void Berechnen()
        {
            GarantieSimulationErgebnisse r = new GarantieSimulationErgebnisse { WichtigerHinweis = Hinweis };
            Ergebnisse = r;
            int monate = Eingaben.Anlagedauer * 12;
            if (monate <= 0)
            {
                r.Fazit = "Ohne Anlagedauer gibt es nichts zu simulieren.";
                return;
            }

            int beginn;
            double[] index;
            string fehlend = string.Empty;
            if (Eingaben.VorgabeAnlagemix)
            {
                index = Anlagemix(monate, r, out beginn, out fehlend);
                if (index == null)
                {
                    return;
                }
            }
            else
            {
                beginn = Beginn(monate, HistorischeChartsRechner.MonatsNummer(DateTime.Today));
                double q = Math.Pow(1 + Eingaben.Rendite / 100, 1.0 / 12);
                index = new double[monate + 1];
                for (int t = 0; t <= monate; t++)
                {
                    index[t] = Math.Pow(q, t);
                }
                r.Wertentwicklung = Eingaben.Rendite;
            }

            r.Zeitraum = HistorischeChartsRechner.AusMonatsNummer(beginn).ToString("MM.yyyy") + " - " + HistorischeChartsRechner.AusMonatsNummer(beginn + monate - 1).ToString("MM.yyyy");
            for (int t = 0; t < monate; t++)
            {
                r.Monate.Add(new GarantieSimulationMonat { ID = t + 1, Monat = HistorischeChartsRechner.AusMonatsNummer(beginn + t) });
            }
            r.Berechnung1 = Simuliere(Eingaben.Berechnung1, index, r.Monate.Select(m => m.Berechnung1).ToList(), r.MonateSumme.Berechnung1, Name(Eingaben.Berechnung1, 1));
            r.Berechnung2 = Simuliere(Eingaben.Berechnung2, index, r.Monate.Select(m => m.Berechnung2).ToList(), r.MonateSumme.Berechnung2, Name(Eingaben.Berechnung2, 2));
            r.ChartVergleich = Vergleich(r);
            r.Fazit = Fazit(r) + fehlend;
        }

        /// <summary>
        /// The index of the investment mix over the term (1 at its start), its volatility,
        /// performance and text; null, with the reason in the conclusion, when no chosen index has
        /// data for the whole term.
        /// </summary>
        private double[] Anlagemix(int monate, GarantieSimulationErgebnisse r, out int beginn, out string fehlend)
        {
            beginn = 0;
            fehlend = string.Empty;
            var gewaehlt = Indizes.Where(i => i.Item3(Eingaben)).ToList();
            if (gewaehlt.Count == 0)
            {
                r.Fazit = "Für den Anlagemix ist kein Index gewählt.";
                return null;
            }
            if (_datenreihen == null)
            {
                _datenreihen = LeseDatenreihen();
            }

            // Month number (year * 12 + month - 1) -> value, per chosen index with data.
            var reihen = new List<Tuple<string, Dictionary<int, double>>>();
            foreach (var i in gewaehlt)
            {
                List<DatenPunktCompact> punkte;
                if (_datenreihen.TryGetValue(i.Item1, out punkte) && punkte != null && punkte.Count > 0)
                {
                    reihen.Add(Tuple.Create(i.Item1, HistorischeChartsRechner.Monatswerte(punkte)));
                }
            }
            int ende = reihen.Count > 0 ? reihen.Min(w => w.Item2.Keys.Max()) : HistorischeChartsRechner.MonatsNummer(DateTime.Today);
            beginn = Beginn(monate, ende);

            var verwendet = new List<Tuple<string, double[]>>();
            var ohneDaten = new List<string>();
            foreach (var i in gewaehlt)
            {
                var reihe = reihen.FirstOrDefault(x => x.Item1 == i.Item1);
                double[] werte = reihe == null ? null : Werte(reihe.Item2, beginn, monate);
                if (werte == null)
                {
                    ohneDaten.Add(i.Item1);
                }
                else
                {
                    verwendet.Add(Tuple.Create(i.Item1, werte));
                }
            }
            if (verwendet.Count == 0)
            {
                r.Fazit = "Für den Anlagemix liegen keine Datenreihen für den gesamten Zeitraum vor: " + string.Join(", ", ohneDaten) + ".";
                return null;
            }
            if (ohneDaten.Count > 0)
            {
                fehlend = " Ohne Daten für den gesamten Zeitraum und daher nicht im Anlagemix: " + string.Join(", ", ohneDaten) + ".";
            }

            // Since the last rebalancing (or the start) each index holds an equal part that
            // follows it; the mix is the sum of the parts.
            double[] mix = new double[monate + 1];
            mix[0] = 1;
            int stichtag = 0;
            for (int t = 1; t <= monate; t++)
            {
                mix[t] = mix[stichtag] * verwendet.Average(v => v.Item2[t] / v.Item2[stichtag]);
                if (Eingaben.RebalancingVerwenden && t % 12 == 0)
                {
                    stichtag = t;
                }
            }

            string anteil = (100.0 / verwendet.Count).ToString("N2", De) + " %";
            r.AnlageMix = string.Join(", ", verwendet.Select(v => v.Item1 + " " + anteil))
                + (Eingaben.RebalancingVerwenden ? " (jährliches Rebalancing)" : " (ohne Rebalancing)");
            r.Volatilitaet = HistorischeChartsRechner.Volatilitaet(mix) * 100;
            r.Wertentwicklung = (Math.Pow(mix[monate], 12.0 / monate) - 1) * 100;
            return mix;
        }

        /// <summary>
        /// The first month of the term: the month of von; without it the term ends in the month of
        /// bis, else in the given month.
        /// </summary>
        private int Beginn(int monate, int ende)
        {
            if (Eingaben.von > DateTime.MinValue)
            {
                return HistorischeChartsRechner.MonatsNummer(Eingaben.von);
            }
            if (Eingaben.bis > DateTime.MinValue)
            {
                ende = HistorischeChartsRechner.MonatsNummer(Eingaben.bis);
            }
            return ende - monate;
        }

        /// <summary>
        /// The values of the term's months; null when the series lacks a month or a value is not
        /// positive.
        /// </summary>
        private static double[] Werte(Dictionary<int, double> reihe, int beginn, int monate)
        {
            double[] werte = new double[monate + 1];
            for (int t = 0; t <= monate; t++)
            {
                double wert;
                if (!reihe.TryGetValue(beginn + t, out wert) || wert <= 0)
                {
                    return null;
                }
                werte[t] = wert;
            }
            return werte;
        }

        /// <summary>
        /// One variant month by month: the payment (the lump sum in the first month plus the
        /// monthly contribution) is split at the start of the month, the free part follows the
        /// index over the month and the covering fund grows at the risk-free rate.
        /// </summary>
        private GarantieSimulationErgebnisseBerechnung Simuliere(GarantieSimulationEingabenBerechnung b, double[] index, List<GarantieSimulationMonatBerechnung> monate, GarantieSimulationMonatBerechnung summe, string name)
        {
            int n = monate.Count;
            double niveau = b.Garantieniveau / 100;
            double q = Math.Pow(1 + b.Garantiezinssatz / 100, 1.0 / 12);
            double[] zahlungen = new double[n + 1];
            double frei = 0;
            double deckungsstock = 0;
            for (int t = 0; t < n; t++)
            {
                zahlungen[t] = b.Sparbeitrag + (t == 0 ? b.Einmalanlage : 0);
                GarantieSimulationMonatBerechnung m = monate[t];
                m.BarwertSparrate = zahlungen[t] * niveau / Math.Pow(q, n - t);
                m.FreierAnteil = zahlungen[t] - m.BarwertSparrate;
                frei = (frei + m.FreierAnteil) * index[t + 1] / index[t];
                deckungsstock = (deckungsstock + m.BarwertSparrate) * q;
                m.KapitalFreieAnlage = frei;
                m.KapitalDeckungsstock = deckungsstock;
                m.KapitalGesamt = frei + deckungsstock;
                summe.FreierAnteil += m.FreierAnteil;
                summe.BarwertSparrate += m.BarwertSparrate;
            }

            var e = new GarantieSimulationErgebnisseBerechnung();
            e.SummeBeitraege = zahlungen.Sum();
            e.SummeGarantieniveau = e.SummeBeitraege * niveau;
            e.AblaufleistungMitBarwert = frei + deckungsstock;
            e.UeberschussAufEinzahlung = e.AblaufleistungMitBarwert - e.SummeBeitraege;
            if (e.AblaufleistungMitBarwert > 0)
            {
                e.VerkraftbarerVerlustInProzentAufEinzahlung = e.UeberschussAufEinzahlung / e.AblaufleistungMitBarwert * 100;
                e.VerkraftbarerVerlustInProzentAufGarantie = (e.AblaufleistungMitBarwert - e.SummeGarantieniveau) / e.AblaufleistungMitBarwert * 100;
            }
            if (e.SummeBeitraege > 0)
            {
                e.Effektivzins = HistorischeChartsRechner.Effektivzins(zahlungen, new double[n + 1], e.AblaufleistungMitBarwert) * 100;
            }

            e.ChartVerlaufKapital = Diagramm("Verlauf Kapital " + name, monate.Count);
            e.ChartVerlaufKapital.Add(Linie("Freie Anlage", fpColors.Blue, monate.Select(m => m.KapitalFreieAnlage)));
            e.ChartVerlaufKapital.Add(Linie("Deckungsstock", fpColors.Orange, monate.Select(m => m.KapitalDeckungsstock)));
            e.ChartVerlaufKapital.Add(Linie("Kapital gesamt", fpColors.Green, monate.Select(m => m.KapitalGesamt)));
            e.ChartVerlaufKapital.CalculateVerticalValuesList();
            if (Eingaben.ZeigeChartBeitrag)
            {
                e.ChartAnteilBeitrag = Diagramm("Anteil Beitrag " + name, monate.Count);
                e.ChartAnteilBeitrag.Add(Balken("Anteil Freie Anlage", fpColors.Blue, monate.Select(m => m.FreierAnteil)));
                e.ChartAnteilBeitrag.Add(Balken("Anteil Garantie", fpColors.Orange, monate.Select(m => m.BarwertSparrate)));
                e.ChartAnteilBeitrag.CalculateVerticalValuesList();
            }
            return e;
        }

        private BarChartDescription Vergleich(GarantieSimulationErgebnisse r)
        {
            BarChartDescription chart = Diagramm("Vergleich der Varianten", r.Monate.Count);
            chart.Add(Balken(Name(Eingaben.Berechnung1, 1) + ": Kapital gesamt", fpColors.Blue, r.Monate.Select(m => m.Berechnung1.KapitalGesamt)));
            chart.Add(Balken(Name(Eingaben.Berechnung2, 2) + ": Kapital gesamt", fpColors.Orange, r.Monate.Select(m => m.Berechnung2.KapitalGesamt)));
            chart.CalculateVerticalValuesList();
            return chart;
        }

        private string Fazit(GarantieSimulationErgebnisse r)
        {
            GarantieSimulationErgebnisseBerechnung e1 = r.Berechnung1;
            GarantieSimulationErgebnisseBerechnung e2 = r.Berechnung2;
            string text = Name(Eingaben.Berechnung1, 1) + " (Beitragsgarantie " + Eingaben.Berechnung1.Garantieniveau.toProzentString(true)
                + ") hätte im Zeitraum " + r.Zeitraum + " eine Ablaufleistung von " + e1.AblaufleistungMitBarwert.toEuroString()
                + " bei Einzahlungen von " + e1.SummeBeitraege.toEuroString() + " erreicht, "
                + Name(Eingaben.Berechnung2, 2) + " (Beitragsgarantie " + Eingaben.Berechnung2.Garantieniveau.toProzentString(true)
                + ") eine von " + e2.AblaufleistungMitBarwert.toEuroString() + " bei Einzahlungen von " + e2.SummeBeitraege.toEuroString() + ". ";
            double differenz = Math.Round(e1.AblaufleistungMitBarwert - e2.AblaufleistungMitBarwert, 2);
            if (differenz > 0)
            {
                text += Name(Eingaben.Berechnung1, 1) + " liegt um " + differenz.toEuroString() + " vorn.";
            }
            else if (differenz < 0)
            {
                text += Name(Eingaben.Berechnung2, 2) + " liegt um " + (-differenz).toEuroString() + " vorn.";
            }
            else
            {
                text += "Beide Varianten liegen gleichauf.";
            }
            return text + " Je höher die Garantie und je niedriger der risikolose Zins, desto mehr von jeder Zahlung bleibt im Deckungsstock und nimmt an der Wertentwicklung der freien Anlage nicht teil.";
        }

        /// <summary>
        /// The description of the variant, else "Variante" and its number.
        /// </summary>
        private static string Name(GarantieSimulationEingabenBerechnung b, int nummer)
        {
            return string.IsNullOrWhiteSpace(b.Beschreibung) ? "Variante " + nummer : b.Beschreibung;
        }

        private BarChartDescription Diagramm(string titel, int monate)
        {
            BarChartDescription chart = new BarChartDescription();
            chart.Headline = new ChartHeadline(titel);
            XAxisTextSequence achse = new XAxisTextSequence();
            for (int t = 0; t < monate; t++)
            {
                achse.Add(Ergebnisse.Monate[t].Monat.ToString("MM.yyyy"));
            }
            chart.Add(achse);
            return chart;
        }

        private static LineSequence Linie(string text, fpColor farbe, IEnumerable<double> werte)
        {
            LineSequence linie = new LineSequence(text, farbe);
            linie.DefaultBackgroundColor = farbe;
            linie.DefaultBackgroundColorVerlauf = farbe;
            foreach (double w in werte)
            {
                linie.Add(Math.Round(w, 2));
            }
            return linie;
        }

        private static BarSequence Balken(string text, fpColor farbe, IEnumerable<double> werte)
        {
            BarSequence balken = new BarSequence(text, farbe);
            foreach (double w in werte)
            {
                balken.Add(Math.Round(w, 2));
            }
            return balken;
        }

        private static Dictionary<string, List<DatenPunktCompact>> LeseDatenreihen()
        {
            var result = new Dictionary<string, List<DatenPunktCompact>>();
            foreach (var i in Indizes)
            {
                DatenreihenHelper helper = new DatenreihenHelper();
                helper.ReadResource(i.Item2);
                result[i.Item1] = helper.Rohdaten();
            }
            return result;
        }
    }
}
