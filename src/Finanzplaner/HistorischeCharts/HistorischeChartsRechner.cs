using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.HistorischeCharts
{
    /// <summary>
    /// Historical charts: how a lump sum of 10,000 €, a savings plan of 100 € a month or a
    /// withdrawal plan of 100,000 € with 500 € taken out each month would have developed over the
    /// chosen period up to the last month with data, in each investment whose monthly series
    /// covers the whole period.
    /// </summary>
    /// <remarks>
    /// The series are the embedded resources Finanzplaner.Daten.Datenreihen.*.csv (header line,
    /// then "date;value" in German notation, as DatenreihenHelper reads them). Index series (DAX,
    /// REX, gold, MSCI, property funds, consumer price index) give price levels; Festgeld and
    /// Sparbuch give interest rates in percent p. a., which are credited monthly. A series that is
    /// missing or does not cover the period is left out; with none the results stay empty and
    /// HinweisText says so.
    /// </remarks>
    public sealed class HistorischeChartsRechner
    {
        private const double Einmalbetrag = 10000;
        private const double Sparrate = 100;
        private const double Auszahlkapital = 100000;
        private const double Entnahme = 500;

        private const string Datenreihe = "Finanzplaner.Daten.Datenreihen.";

        private static readonly CultureInfo De = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>
        /// The investments in the order of the columns, each with its resource and colour; the price
        /// index is the one Verbraucherpreisindex reads.
        /// </summary>
        private static readonly List<Tuple<eBeschriftung, string, fpColor>> Anlagen = new List<Tuple<eBeschriftung, string, fpColor>>
        {
            Tuple.Create(eBeschriftung.Inflationsausgleich, Verbraucherpreisindex.Ressource, fpColors.DarkGray),
            Tuple.Create(eBeschriftung.Festgeld_bis_50000_Euro, Datenreihe + "Festgeld.csv", fpColors.Orange),
            Tuple.Create(eBeschriftung.Sparbuch, Datenreihe + "Sparbuch.csv", fpColors.Pink),
            Tuple.Create(eBeschriftung.Goldpreis, Datenreihe + "Gold.csv", new fpColor(218, 165, 32)),
            Tuple.Create(eBeschriftung.Aktien_Deutschland_DAX, Datenreihe + "DAX.csv", fpColors.Blue),
            Tuple.Create(eBeschriftung.Renten_Deutschland_REX, Datenreihe + "Rex.csv", fpColors.YellowGreen),
            Tuple.Create(eBeschriftung.Aktien_Welt_MSCI_World, Datenreihe + "MSCIWorld.csv", fpColors.Green),
            Tuple.Create(eBeschriftung.Aktien_Europa_MSCI_Europe, Datenreihe + "MSCIEurope.csv", fpColors.SeaGreen),
            Tuple.Create(eBeschriftung.Immobilienfonds_Europa, Datenreihe + "Immofonds.csv", fpColors.HotPink),
        };

        /// <summary>
        /// Series given as interest rates in percent p. a. rather than as price levels.
        /// </summary>
        private static readonly HashSet<eBeschriftung> Zinsreihen = new HashSet<eBeschriftung>
        {
            eBeschriftung.Festgeld_bis_50000_Euro,
            eBeschriftung.Sparbuch
        };

        private Dictionary<eBeschriftung, List<DatenPunktCompact>> _datenreihen;

        /// <summary>
        /// Reads the series from the embedded resources at the first calculation.
        /// </summary>
        public HistorischeChartsRechner()
        {
            Eingaben = new HistorischeChartsRechnerEingaben();
            Ergebnisse = new HistorischeChartsRechnerErgebnisse();
        }

        /// <summary>
        /// Calculates on the given monthly series instead of the embedded ones.
        /// </summary>
        public HistorischeChartsRechner(Dictionary<eBeschriftung, List<DatenPunktCompact>> datenreihen) : this()
        {
            _datenreihen = datenreihen ?? new Dictionary<eBeschriftung, List<DatenPunktCompact>>();
        }

        public HistorischeChartsRechnerEingaben Eingaben { get; set; }

        public HistorischeChartsRechnerErgebnisse Ergebnisse { get; private set; }

        public void Berechnen()
        {
            if (_datenreihen == null)
            {
                _datenreihen = LeseDatenreihen();
            }
            HistorischeChartsRechnerErgebnisse r = new HistorischeChartsRechnerErgebnisse();
            int monate = Eingaben.Jahre * 12;

            // Month number (year * 12 + month - 1) -> value, per series with data.
            var reihen = new Dictionary<eBeschriftung, Dictionary<int, double>>();
            foreach (var anlage in Anlagen)
            {
                List<DatenPunktCompact> punkte;
                if (_datenreihen.TryGetValue(anlage.Item1, out punkte) && punkte != null && punkte.Count > 0)
                {
                    reihen[anlage.Item1] = Monatswerte(punkte);
                }
            }
            if (reihen.Count == 0)
            {
                r.HinweisText = "Für die historischen Charts liegen keine Datenreihen vor.";
                Ergebnisse = r;
                return;
            }

            // The period ends in the last month that every series with data reaches, so that all
            // investments are compared over the same months.
            int ende = reihen.Values.Min(w => w.Keys.Max());
            int beginn = ende - monate;
            var indizes = new Dictionary<eBeschriftung, double[]>();
            var fehlend = new List<string>();
            foreach (var anlage in Anlagen)
            {
                if (!reihen.ContainsKey(anlage.Item1))
                {
                    continue;
                }
                double[] index = Index(reihen[anlage.Item1], beginn, monate, Zinsreihen.Contains(anlage.Item1));
                if (index == null)
                {
                    fehlend.Add(Text(anlage.Item1));
                }
                else
                {
                    indizes[anlage.Item1] = index;
                }
            }

            DateTime start = AusMonatsNummer(beginn);
            r.Diagrammtitel = FastStringEnumHelper.stringValueOf(Eingaben.Typ) + " über " + Eingaben.Jahre + " Jahre ("
                + start.ToString("MM.yyyy") + " - " + AusMonatsNummer(ende).ToString("MM.yyyy") + ")";
            r.HinweisText = "Die Wertentwicklung der Vergangenheit ist kein verlässlicher Indikator für die künftige Wertentwicklung. Kosten und Steuern sind nicht berücksichtigt.";
            r.Disclaimer = "Datenstand: " + AusMonatsNummer(ende).ToString("MMMM yyyy", De);
            if (fehlend.Count > 0)
            {
                r.Disclaimer2 = "Ohne Daten für den gesamten Zeitraum: " + string.Join(", ", fehlend);
            }

            // Capital per investment and month, and the payments of the scenario.
            double[] zahlungen = new double[monate + 1];
            double[] entnahmen = new double[monate + 1];
            var verlauf = new Dictionary<eBeschriftung, double[]>();
            var auszahlungen = new Dictionary<eBeschriftung, double[]>();
            foreach (var paar in indizes)
            {
                double[] aus = new double[monate + 1];
                verlauf[paar.Key] = Simuliere(paar.Value, monate, zahlungen, aus);
                auszahlungen[paar.Key] = aus;
            }
            if (Eingaben.Typ == eTyp.Auszahlplan)
            {
                for (int t = 1; t <= monate; t++)
                {
                    entnahmen[t] = Entnahme;
                }
            }

            double summeEin = 0;
            double summeAus = 0;
            for (int t = 0; t <= monate; t++)
            {
                summeEin += zahlungen[t];
                summeAus += entnahmen[t];
                HistorischeChartsMonat m = new HistorischeChartsMonat
                {
                    Stichtag = AusMonatsNummer(beginn + t),
                    Sparrate = zahlungen[t],
                    Entnahme = entnahmen[t],
                    SummeEinzahlungen = summeEin,
                    SummeEntnahmen = summeAus
                };
                foreach (var paar in verlauf)
                {
                    Setze(m, paar.Key, Math.Round(paar.Value[t], 2));
                }
                r.Monate.Add(m);
            }
            r.Effektivzinsen.Stichtag = AusMonatsNummer(ende);
            r.Volatilitaeten.Stichtag = AusMonatsNummer(ende);

            if (Eingaben.Typ == eTyp.Auszahlplan)
            {
                r.Liste.Add(Zahlungsspalte(eBeschriftung.ursprüngliche_Einzahlung, summeEin, fpColors.LightBlue));
                r.Liste.Add(Zahlungsspalte(eBeschriftung.Summe_mtl_Auszahlungen, summeAus, fpColors.Red));
            }
            else
            {
                r.Liste.Add(Zahlungsspalte(eBeschriftung.Einzahlung, summeEin, fpColors.LightBlue));
            }

            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            for (int t = 0; t <= monate; t++)
            {
                achse.Add(AusMonatsNummer(beginn + t).ToString("MM.yyyy"));
            }
            chart.Add(achse);

            foreach (var anlage in Anlagen)
            {
                if (!verlauf.ContainsKey(anlage.Item1))
                {
                    continue;
                }
                double[] werte = verlauf[anlage.Item1];
                double endwert = Math.Round(werte[monate], 2);
                double zins = Math.Round(Effektivzins(zahlungen, auszahlungen[anlage.Item1], endwert) * 100, 3);
                double vola = Math.Round(Volatilitaet(indizes[anlage.Item1]) * 100, 3);
                Setze(r.Effektivzinsen, anlage.Item1, zins);
                Setze(r.Volatilitaeten, anlage.Item1, vola);

                HistorischeChartsErgebnis e = new HistorischeChartsErgebnis
                {
                    Beschriftung = Text(anlage.Item1),
                    Wert = endwert,
                    Effektivzins = zins.ToString("N2", De) + " %",
                    Volatitaet = vola.ToString("N2", De) + " %",
                    Farbe = anlage.Item3
                };
                e.TTT = e.Beschriftung + "\nWert: " + endwert.ToString("N2", De) + " €\nEffektivzins: " + e.Effektivzins + "\nVolatilität: " + e.Volatitaet;
                r.Liste.Add(e);

                LineSequence linie = new LineSequence(e.Beschriftung, anlage.Item3);
                foreach (double w in werte)
                {
                    linie.Add(Math.Round(w));
                }
                chart.Add(linie);
            }
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Verlauf des Kapitals");
            r.ChartVerlauf = chart;
            Ergebnisse = r;
        }

        /// <summary>
        /// The index of the period's months (1 at the start); null when the series lacks a month.
        /// A rate series is turned into an index by crediting each month's rate / 12.
        /// </summary>
        private static double[] Index(Dictionary<int, double> werte, int beginn, int monate, bool zinsreihe)
        {
            double[] index = new double[monate + 1];
            for (int t = 0; t <= monate; t++)
            {
                double wert;
                if (!werte.TryGetValue(beginn + t, out wert))
                {
                    return null;
                }
                if (zinsreihe)
                {
                    index[t] = t == 0 ? 1 : index[t - 1] * (1 + werte[beginn + t - 1] / 1200);
                }
                else
                {
                    if (wert <= 0)
                    {
                        return null;
                    }
                    index[t] = wert;
                }
            }
            return index;
        }

        /// <summary>
        /// The capital of the scenario in one investment, month by month. Payments are made at the
        /// start of a month (written to zahlungen, the same for every investment), withdrawals at
        /// its end while capital is left (written to aus: a plan that runs dry pays out less).
        /// </summary>
        private double[] Simuliere(double[] index, int monate, double[] zahlungen, double[] aus)
        {
            double[] kapital = new double[monate + 1];
            switch (Eingaben.Typ)
            {
                case eTyp.Einmalanlage:
                    zahlungen[0] = Einmalbetrag;
                    for (int t = 0; t <= monate; t++)
                    {
                        kapital[t] = Einmalbetrag * index[t] / index[0];
                    }
                    break;
                case eTyp.Sparplan:
                    double k = 0;
                    for (int t = 0; t <= monate; t++)
                    {
                        if (t > 0)
                        {
                            k *= index[t] / index[t - 1];
                        }
                        if (t < monate)
                        {
                            zahlungen[t] = Sparrate;
                            k += Sparrate;
                        }
                        kapital[t] = k;
                    }
                    break;
                default:
                    zahlungen[0] = Auszahlkapital;
                    kapital[0] = Auszahlkapital;
                    for (int t = 1; t <= monate; t++)
                    {
                        double wert = kapital[t - 1] * index[t] / index[t - 1];
                        aus[t] = Math.Min(Entnahme, wert);
                        kapital[t] = wert - aus[t];
                    }
                    break;
            }
            return kapital;
        }

        /// <summary>
        /// The rate p. a. at which the payments, less the withdrawals, grow to the final value
        /// (bisection between -99 % and +100 %).
        /// </summary>
        internal static double Effektivzins(double[] zahlungen, double[] entnahmen, double endwert)
        {
            int monate = zahlungen.Length - 1;
            Func<double, double> endwertBei = zins =>
            {
                double q = Math.Pow(1 + zins, 1.0 / 12);
                double wert = 0;
                for (int t = 0; t <= monate; t++)
                {
                    wert += (zahlungen[t] - entnahmen[t]) * Math.Pow(q, monate - t);
                }
                return wert;
            };
            double unten = -0.99;
            double oben = 1.0;
            for (int i = 0; i < 100; i++)
            {
                double mitte = (unten + oben) / 2;
                if (endwertBei(mitte) < endwert)
                {
                    unten = mitte;
                }
                else
                {
                    oben = mitte;
                }
            }
            return (unten + oben) / 2;
        }

        /// <summary>
        /// Standard deviation of the monthly changes, scaled to a year by the square root of 12.
        /// </summary>
        internal static double Volatilitaet(double[] index)
        {
            if (index.Length < 3)
            {
                return 0;
            }
            var renditen = new List<double>();
            for (int t = 1; t < index.Length; t++)
            {
                renditen.Add(index[t] / index[t - 1] - 1);
            }
            double mittel = renditen.Average();
            double varianz = renditen.Sum(x => (x - mittel) * (x - mittel)) / (renditen.Count - 1);
            return Math.Sqrt(varianz) * Math.Sqrt(12);
        }

        private static HistorischeChartsErgebnis Zahlungsspalte(eBeschriftung beschriftung, double betrag, fpColor farbe)
        {
            string text = Text(beschriftung);
            return new HistorischeChartsErgebnis
            {
                Beschriftung = text,
                Wert = Math.Round(betrag, 2),
                TTT = text + "\nWert: " + betrag.ToString("N2", De) + " €",
                Farbe = farbe
            };
        }

        private static void Setze(HistorischeChartsMonat m, eBeschriftung anlage, double wert)
        {
            switch (anlage)
            {
                case eBeschriftung.Inflationsausgleich: m.Inflationsrate = wert; break;
                case eBeschriftung.Festgeld_bis_50000_Euro: m.Festgeld = wert; break;
                case eBeschriftung.Sparbuch: m.Sparbuch = wert; break;
                case eBeschriftung.Goldpreis: m.Goldpreis = wert; break;
                case eBeschriftung.Aktien_Deutschland_DAX: m.DAX = wert; break;
                case eBeschriftung.Renten_Deutschland_REX: m.REX = wert; break;
                case eBeschriftung.Aktien_Welt_MSCI_World: m.MSCI_World = wert; break;
                case eBeschriftung.Aktien_Europa_MSCI_Europe: m.MSCI_Europe = wert; break;
                case eBeschriftung.Immobilienfonds_Europa: m.Immofonds = wert; break;
            }
        }

        private static string Text(eBeschriftung b)
        {
            return FastStringEnumHelper.stringValueOf(b);
        }

        /// <summary>Month number (year * 12 + month - 1) -> value of the points in date order (a month's last point counts).</summary>
        internal static Dictionary<int, double> Monatswerte(List<DatenPunktCompact> punkte)
        {
            var werte = new Dictionary<int, double>();
            foreach (DatenPunktCompact p in punkte.OrderBy(p => p.Date))
            {
                werte[MonatsNummer(p.Date)] = p.Wert;
            }
            return werte;
        }

        internal static int MonatsNummer(DateTime d)
        {
            return d.Year * 12 + d.Month - 1;
        }

        internal static DateTime AusMonatsNummer(int n)
        {
            return new DateTime(n / 12, n % 12 + 1, 1);
        }

        private static Dictionary<eBeschriftung, List<DatenPunktCompact>> LeseDatenreihen()
        {
            var result = new Dictionary<eBeschriftung, List<DatenPunktCompact>>();
            foreach (var anlage in Anlagen)
            {
                DatenreihenHelper helper = new DatenreihenHelper();
                helper.ReadResource(anlage.Item2);
                result[anlage.Item1] = helper.Rohdaten();
            }
            return result;
        }
    }
}
