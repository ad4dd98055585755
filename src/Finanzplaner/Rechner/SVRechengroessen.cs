/*
 * Compares the social-insurance figures of two years and builds year-by-year histories and charts
 * of them. Berechnen is the single entry point and fills a fresh result object in order: the
 * figures of Eingaben.Jahr and Eingaben.Vergleichsjahr via Detail, their differences and
 * comparison tables, and one history per statutory figure via Verlauf. It then adds the
 * contribution table and chart of BerechneGKV and the earnings distribution chart read from an
 * embedded CSV, and only after that replaces Ergebnisse. Most figures come from Rechengroessen;
 * two limits come from the static arrays here, looked up through the clamping Index. Nothing is
 * kept between calls apart from Eingaben and the last Ergebnisse.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Social-insurance figures (SV-Rechengrößen): sets the figures of two years side by side,
    /// builds the histories of the contribution ceilings, the reference value, the average income
    /// and the basic allowance, and the development of the highest health and care contributions.
    /// The yearly figures come from Rechengroessen (2005 to 2024).
    /// </summary>
    public sealed class SVRechengroessen
    {
        /// <summary>
        /// Regional figures are read for one fixed state per side: these two states stand for the
        /// West and the East values wherever Rechengroessen asks for a state.
        /// </summary>
        private const eBundesland West = eBundesland.NordrheinWestfalen;
        private const eBundesland Ost = eBundesland.Brandenburg;

        /// <summary>
        /// Annual contribution ceiling of the miners' pension insurance (knappschaftliche
        /// Rentenversicherung, West) 2005 to 2024, as published in the Sozialversicherungs-
        /// Rechengrößenverordnungen of the Federal Government.
        /// </summary>
        private static readonly double[] BbgKnappschaftWest =
        {
            76800, 77400, 77400, 78600, 79800, 81600, 81000, 82800, 85200, 87600,
            89400, 91800, 94200, 96000, 98400, 101400, 104400, 103800, 107400, 111600
        };

        /// <summary>
        /// General annual income limit of compulsory health insurance (allgemeine
        /// Jahresarbeitsentgeltgrenze, § 6 Abs. 6 SGB V) 2005 to 2024, from the same ordinances.
        /// </summary>
        private static readonly double[] Jahresarbeitsentgeltgrenze =
        {
            46800, 47250, 47700, 48150, 48600, 49950, 49500, 50850, 52200, 53550,
            54900, 56250, 57600, 59400, 60750, 62550, 64350, 64350, 66600, 69300
        };

        /// <summary>
        /// Both objects are created up front, so Ergebnisse can be read before the first Berechnen
        /// and Eingaben is ready to be filled in place.
        /// </summary>
        public SVRechengroessen()
        {
            Eingaben = new SVRechengroessenEingaben();
            Ergebnisse = new SVrechengroessenErgebnisse();
        }

        public SVRechengroessenEingaben Eingaben { get; set; }
        public SVrechengroessenErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// All work goes into the local erg, and Ergebnisse is assigned only as the last step. If
        /// any step throws, for example on a malformed value in the earnings data, the previous
        /// results stay in place.
        /// </summary>
        public void Berechnen()
        {
            var erg = new SVrechengroessenErgebnisse();
            erg.RG = Detail(Eingaben.Jahr);
            erg.RG2 = Detail(Eingaben.Vergleichsjahr);
            // The same pair is compared twice, with the flag false for RGDifferenz and true for
            // RGDifferenzProzent. RG and RG2 must be set before this, and ErstelleListen reads
            // them afterwards.
            erg.RGDifferenz = SVRechengroessenDetail.Differenz(erg.RG, erg.RG2, false);
            erg.RGDifferenzProzent = SVRechengroessenDetail.Differenz(erg.RG, erg.RG2, true);
            ErstelleListen(erg);

            // Passing a second function makes the history carry two series, West and East; the KV,
            // miners' and average-income histories below pass null and get one series.
            erg.BBG_SV = Verlauf("Beitragsbemessungsgrenze der Renten- und Arbeitslosenversicherung", "BBG West", "BBG Ost", j => Rechengroessen.BBG_zur_SV(j, West), j => Rechengroessen.BBG_zur_SV(j, Ost));
            erg.BBG_SV.Hinweis = "Bis zur Beitragsbemessungsgrenze werden Beiträge zur Renten- und Arbeitslosenversicherung erhoben; das Einkommen darüber ist beitragsfrei.";
            erg.BBG_KV = Verlauf("Beitragsbemessungsgrenze der Kranken- und Pflegeversicherung", "BBG KV", null, j => Rechengroessen.BBG_zur_KV(j), null);
            // BbgKnappschaft is a method group over the local array, so this history takes its
            // values from BbgKnappschaftWest, clamped by Index.
            erg.BBG_Knappschaft = Verlauf("Beitragsbemessungsgrenze der knappschaftlichen Rentenversicherung", "BBG Knappschaft", null, BbgKnappschaft, null);
            erg.Bezugsgroesse = Verlauf("Bezugsgröße (monatlich)", "West", "Ost", j => Rechengroessen.Bezugsgroesse(j, West, 0), j => Rechengroessen.Bezugsgroesse(j, Ost, 0));
            erg.Durchschnittseinkommen = Verlauf("Durchschnittsentgelt der Rentenversicherung", "Durchschnittsentgelt", null, j => Rechengroessen.Durchschnittseinkommen(j, West, 0), null);
            erg.Grundfreibetrag = Verlauf("Grundfreibetrag der Einkommensteuer", "Grundfreibetrag", null, j => Rechengroessen.Grundfreibetrag(j), null);
            BerechneGKV(erg);
            BerechneEinkommensverteilung(erg);
            Ergebnisse = erg;
        }

        /// <summary>
        /// Name of the embedded data series of the earnings distribution: a header line, then one
        /// line per earnings class (class;share in percent); a line "Quelle;text" names the source.
        /// </summary>
        public const string RessourceEinkommensverteilung = "Finanzplaner.Daten.Datenreihen.Einkommensverteilung.csv";

        /// <summary>
        /// Maps a year to its array position, first clamping it into ErstesJahr to LetztesJahr, so
        /// out-of-range years reuse the nearest edge value instead of indexing outside the arrays.
        /// With the range 2005 to 2024, 2010 gives 5, 2030 gives 19 and 1999 gives 0. Both arrays
        /// must therefore hold exactly one value per year of that range, in order.
        /// </summary>
        private static int Index(int jahr)
        {
            return Math.Min(Math.Max(jahr, Rechengroessen.ErstesJahr), Rechengroessen.LetztesJahr) - Rechengroessen.ErstesJahr;
        }

        private static double BbgKnappschaft(int jahr)
        {
            return BbgKnappschaftWest[Index(jahr)];
        }

        /// <summary>
        /// The figures of one year; limits and rates as of 1 January.
        /// </summary>
        public static SVRechengroessenDetail Detail(int jahr)
        {
            // Only the key date is clamped into the covered range. The jahr value itself goes
            // unclamped to the Rechengroessen calls and is stored as requested in d.Jahr, while
            // the two local arrays clamp through Index.
            DateTime stichtag = new DateTime(Math.Min(Math.Max(jahr, Rechengroessen.ErstesJahr), Rechengroessen.LetztesJahr), 1, 1);
            var d = new SVRechengroessenDetail();
            d.Jahr = jahr;
            d.BBG_RV_West = Rechengroessen.BBG_zur_SV(jahr, West);
            d.BBG_RV_Ost = Rechengroessen.BBG_zur_SV(jahr, Ost);
            d.BBG_Knappschaft = BbgKnappschaft(jahr);
            d.BBG_KV = Rechengroessen.BBG_zur_KV(jahr);
            d.Versicherungspflichtgrenze = Jahresarbeitsentgeltgrenze[Index(jahr)];
            d.Bezugsgroesse_West = Rechengroessen.Bezugsgroesse(jahr, West, 0);
            d.Bezugsgroesse_Ost = Rechengroessen.Bezugsgroesse(jahr, Ost, 0);
            d.Durchschnittseinkommen = Rechengroessen.Durchschnittseinkommen(jahr, West, 0);
            d.Minijobgrenze = Rechengroessen.MinijobGrenze(stichtag);
            d.Midijobgrenze = Rechengroessen.MidijobGrenze(stichtag);
            d.Grundfreibetrag = Rechengroessen.Grundfreibetrag(jahr);
            d.RV_Satz = Rechengroessen.RV_Satz(jahr);
            d.ALV_Satz = Rechengroessen.ALV_Satz(jahr);
            // The KV rate is multiplied by 100 here, as in BerechneGKV, while the other rates are
            // stored as Rechengroessen returns them.
            d.KV_Satz = Rechengroessen.KV_Satz(jahr, true) * 100.0;
            d.PV_Satz = Rechengroessen.PV_Satz(stichtag, West, false, eBeitragsanteil.Gesamt);
            d.PV_Zuschlag_Kinderlose = Rechengroessen.PV_Satz_Zuschlag(stichtag);
            // The bAV limits derive from BBG West: 4 % stays contribution-free, and the tax-free
            // share is 8 % from 2018 and 4 % before. With a ceiling of 90,000 that is 3,600 free
            // of contributions and 7,200 tax-free from 2018 on.
            d.bAV_SV_frei = d.BBG_RV_West * 0.04;
            d.bAV_Steuerfrei = d.BBG_RV_West * (jahr >= 2018 ? 0.08 : 0.04);
            // The small-pension settlement limit is 1 % of the monthly Bezugsgröße West, so 3,500
            // gives 35.
            d.bAV_Abfindungsgrenze = d.Bezugsgroesse_West * 0.01;
            return d;
        }

        private void ErstelleListen(SVrechengroessenErgebnisse erg)
        {
            SVRechengroessenDetail a = erg.RG;
            SVRechengroessenDetail b = erg.RG2;
            // Difference in years between the two figures, passed to every row. It is zero when
            // both years are equal and negative when Vergleichsjahr lies before Jahr.
            int jahre = b.Jahr - a.Jahr;
            // Rate rows pass true as the last argument, while the amount tables below pass false.
            erg.ListeBeitrassaetze = new List<SVRechengroeßenZeile>
            {
                new SVRechengroeßenZeile("Rentenversicherung", a.RV_Satz, b.RV_Satz, jahre, true),
                new SVRechengroeßenZeile("Arbeitslosenversicherung", a.ALV_Satz, b.ALV_Satz, jahre, true),
                new SVRechengroeßenZeile("Krankenversicherung (allgemeiner Beitragssatz)", a.KV_Satz, b.KV_Satz, jahre, true),
                new SVRechengroeßenZeile("Pflegeversicherung", a.PV_Satz, b.PV_Satz, jahre, true),
                new SVRechengroeßenZeile("Zuschlag zur Pflegeversicherung für Kinderlose", a.PV_Zuschlag_Kinderlose, b.PV_Zuschlag_Kinderlose, jahre, true)
            };
            erg.ListeBBGs = new List<SVRechengroeßenZeile>
            {
                new SVRechengroeßenZeile("Renten- und Arbeitslosenversicherung West (jährlich)", a.BBG_RV_West, b.BBG_RV_West, jahre, false) { IsBold = true },
                new SVRechengroeßenZeile("Renten- und Arbeitslosenversicherung West (monatlich)", a.BBG_RV_West / 12.0, b.BBG_RV_West / 12.0, jahre, false),
                new SVRechengroeßenZeile("Renten- und Arbeitslosenversicherung Ost (jährlich)", a.BBG_RV_Ost, b.BBG_RV_Ost, jahre, false) { IsBold = true },
                new SVRechengroeßenZeile("Renten- und Arbeitslosenversicherung Ost (monatlich)", a.BBG_RV_Ost / 12.0, b.BBG_RV_Ost / 12.0, jahre, false),
                new SVRechengroeßenZeile("Knappschaftliche Rentenversicherung (jährlich)", a.BBG_Knappschaft, b.BBG_Knappschaft, jahre, false) { IsBold = true },
                new SVRechengroeßenZeile("Kranken- und Pflegeversicherung (jährlich)", a.BBG_KV, b.BBG_KV, jahre, false) { IsBold = true },
                new SVRechengroeßenZeile("Kranken- und Pflegeversicherung (monatlich)", a.BBG_KV / 12.0, b.BBG_KV / 12.0, jahre, false)
            };
            erg.ListebAV = new List<SVRechengroeßenZeile>
            {
                new SVRechengroeßenZeile("Sozialversicherungsfrei (4 % der BBG West, jährlich)", a.bAV_SV_frei, b.bAV_SV_frei, jahre, false),
                new SVRechengroeßenZeile("Steuerfrei nach § 3 Nr. 63 EStG (jährlich)", a.bAV_Steuerfrei, b.bAV_Steuerfrei, jahre, false),
                new SVRechengroeßenZeile("Abfindungsgrenze für Kleinstrenten (monatlich)", a.bAV_Abfindungsgrenze, b.bAV_Abfindungsgrenze, jahre, false)
            };
            erg.ListeVersicherungspflichtgrenze = new List<SVRechengroeßenZeile>
            {
                new SVRechengroeßenZeile("Versicherungspflichtgrenze KV (jährlich)", a.Versicherungspflichtgrenze, b.Versicherungspflichtgrenze, jahre, false) { IsBold = true },
                new SVRechengroeßenZeile("Bezugsgröße West (monatlich)", a.Bezugsgroesse_West, b.Bezugsgroesse_West, jahre, false),
                new SVRechengroeßenZeile("Bezugsgröße Ost (monatlich)", a.Bezugsgroesse_Ost, b.Bezugsgroesse_Ost, jahre, false),
                new SVRechengroeßenZeile("Durchschnittsentgelt der Rentenversicherung (jährlich)", a.Durchschnittseinkommen, b.Durchschnittseinkommen, jahre, false),
                new SVRechengroeßenZeile("Geringfügigkeitsgrenze (monatlich)", a.Minijobgrenze, b.Minijobgrenze, jahre, false),
                new SVRechengroeßenZeile("Obergrenze Übergangsbereich (monatlich)", a.Midijobgrenze, b.Midijobgrenze, jahre, false),
                new SVRechengroeßenZeile("Grundfreibetrag Einkommensteuer (jährlich)", a.Grundfreibetrag, b.Grundfreibetrag, jahre, false)
            };
        }

        /// <summary>
        /// Builds one history over the fixed range of Rechengroessen, one row per year. When wert2
        /// is null there is a single series, Wert2 and ToolTipText2 stay unset, and
        /// ErstelleDiagramm later substitutes empty tooltips. The increases must be computed after
        /// all rows are added because they look up the first and last years. The chart comes last
        /// because it reads Titel, Anzahl and the tooltips.
        /// </summary>
        private static SVRechengroessenErgebnisVerlauf Verlauf(string titel, string beschriftung1, string beschriftung2, Func<int, double> wert1, Func<int, double> wert2)
        {
            var v = new SVRechengroessenErgebnisVerlauf();
            v.ErstesJahr = Rechengroessen.ErstesJahr;
            v.LetztesJahr = Rechengroessen.LetztesJahr;
            // The title gets the range appended, for example "Grundfreibetrag der Einkommensteuer
            // 2005 bis 2024".
            v.Titel = titel + " " + v.ErstesJahr + " bis " + v.LetztesJahr;
            v.Anzahl = wert2 == null ? 1 : 2;
            v.Beschriftung1 = beschriftung1;
            v.Beschriftung2 = beschriftung2;
            for (int jahr = v.ErstesJahr; jahr <= v.LetztesJahr; jahr++)
            {
                var j = new SVrechengroessenErgebnisVerlaufJahr { Jahr = jahr, Wert1 = wert1(jahr) };
                j.ToolTipText1 = "Jahr: " + jahr + ", " + beschriftung1 + " " + j.Wert1.toEuroString();
                if (wert2 != null)
                {
                    j.Wert2 = wert2(jahr);
                    j.ToolTipText2 = "Jahr: " + jahr + ", " + beschriftung2 + " " + j.Wert2.toEuroString();
                }
                v.Jahre.Add(j);
            }
            v.BerechneSteigerungen();
            v.ErstelleDiagramm();
            return v;
        }

        /// <summary>
        /// The earnings distribution chart from the data series <see cref="RessourceEinkommensverteilung"/>;
        /// without it the chart has no bars.
        /// </summary>
        private static void BerechneEinkommensverteilung(SVrechengroessenErgebnisse erg)
        {
            // The resource is read from this assembly by its manifest name and decoded as UTF-8;
            // the parsing lives in ErstelleEinkommensverteilung, which takes the text directly.
            string text = ResourceHelper.GetStringFromResource(System.Reflection.Assembly.GetExecutingAssembly(), RessourceEinkommensverteilung, System.Text.Encoding.UTF8);
            ErstelleEinkommensverteilung(erg, text);
        }

        /// <summary>
        /// Builds the earnings distribution chart from the lines of <paramref name="text"/> (see
        /// <see cref="RessourceEinkommensverteilung"/>); values use the German notation.
        /// </summary>
        internal static void ErstelleEinkommensverteilung(SVrechengroessenErgebnisse erg, string text)
        {
            var anteile = new BarSequence("Anteil der Beschäftigten", BarSequence.eBarSequenceOnlineColor.blue);
            var achse = new XAxisTextSequence();
            // German number notation: a line "3.000 bis 4.000;12,5" gives the label "3.000 bis
            // 4.000" and the value 12.5.
            var format = new System.Globalization.NumberFormatInfo { NumberGroupSeparator = ".", NumberDecimalSeparator = "," };
            string quelle = string.Empty;
            // Null text is treated as empty, giving one empty line that the loop never reads.
            // Splitting on "\r\n" before "\n" handles both line endings without leaving a trailing
            // carriage return.
            string[] zeilen = (text ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Starting at 1 skips the header line.
            for (int i = 1; i < zeilen.Length; i++)
            {
                string[] zellen = zeilen[i].Split(';');
                // Lines with fewer than two cells, such as a trailing empty line, are skipped;
                // cells after the second are ignored.
                if (zellen.Length < 2)
                {
                    continue;
                }
                // A Quelle line sets the chart's source instead of adding a bar; if there are
                // several, the last one wins.
                if (zellen[0].Trim() == "Quelle")
                {
                    quelle = zellen[1].Trim();
                    continue;
                }
                // double.Parse throws a FormatException on a share that is not a number in this
                // notation, and the exception leaves Berechnen before Ergebnisse is replaced.
                double anteil = double.Parse(zellen[1].Trim(), format);
                // Axis label and bar are added in the same pass, so each label stays aligned with
                // its bar.
                achse.Add(zellen[0].Trim());
                anteile.Add(anteil, "", zellen[0].Trim() + ": " + anteil.toProzentString());
            }
            erg.EinkommensverteilungChart = new BarChartDescription();
            erg.EinkommensverteilungChart.Add(anteile);
            erg.EinkommensverteilungChart.Add(achse);
            erg.EinkommensverteilungChart.Headline = new ChartHeadline("Verteilung der Bruttomonatsverdienste");
            erg.EinkommensverteilungChart.Quelle = quelle;
            erg.EinkommensverteilungChart.CalculateVerticalValuesList();
        }

        /// <summary>
        /// Highest monthly health and care contributions per year: the ceiling times the general
        /// health rate and the care rate (without the surcharge for the childless) as of 1 January.
        /// </summary>
        private static void BerechneGKV(SVrechengroessenErgebnisse erg)
        {
            var summe = new BarSequence("Höchstbeitrag KV und PV", BarSequence.eBarSequenceOnlineColor.blue);
            var summeAN = new BarSequence("Arbeitnehmeranteil", BarSequence.eBarSequenceOnlineColor.red);
            var achse = new XAxisTextSequence();
            SVRechengroessenGKVJahr vorjahr = null;
            for (int jahr = Rechengroessen.ErstesJahr; jahr <= Rechengroessen.LetztesJahr; jahr++)
            {
                DateTime stichtag = new DateTime(jahr, 1, 1);
                var g = new SVRechengroessenGKVJahr { Jahr = jahr };
                // The annual KV ceiling divided by 12 gives the monthly ceiling; 62,100 a year is
                // 5,175 a month.
                g.BBG = Rechengroessen.BBG_zur_KV(jahr) / 12.0;
                g.KVSatz = Rechengroessen.KV_Satz(jahr, true) * 100.0;
                // KVSatz is kept in percent, so it is divided by 100 again; 5,175 at 14.6 gives
                // 755.55.
                g.KVBeitrag = g.BBG * g.KVSatz / 100.0;
                // pv is used directly as a percent value. The surcharge for the childless appears
                // only in the PVSatz text, never in PVBeitrag or the sums.
                double pv = Rechengroessen.PV_Satz(stichtag, West, false, eBeitragsanteil.Gesamt);
                double zuschlag = Rechengroessen.PV_Satz_Zuschlag(stichtag);
                g.PVSatz = pv.toProzentString() + (zuschlag > 0.0 ? " (+ " + zuschlag.toProzentString() + ")" : "");
                g.PVBeitrag = g.BBG * pv / 100.0;
                g.Summe = g.KVBeitrag + g.PVBeitrag;
                // The employee share takes half the KV rate plus the employee PV share. With
                // 5,175, 14.6 % and an employee PV share of 1.7, that is 5,175 × 9.0 / 100 =
                // 465.75.
                g.SummeAN = g.BBG * (g.KVSatz / 2.0 + Rechengroessen.PV_Satz(stichtag, West, false, eBeitragsanteil.AN)) / 100.0;
                // The first year has no predecessor and gets an increase of 0; every later year is
                // compared with the row added just before it.
                g.Steigerung = vorjahr == null ? 0.0 : SVRechengroeßenZeile.Veraenderung(vorjahr.Summe, g.Summe, 1, true);
                erg.GKVJahre.Add(g);
                achse.Add(jahr.ToString());
                summe.Add(g.Summe, "", jahr + ": " + g.Summe.toEuroString());
                summeAN.Add(g.SummeAN, "", jahr + ": " + g.SummeAN.toEuroString());
                vorjahr = g;
            }
            erg.GKVChart = new BarChartDescription();
            erg.GKVChart.Add(summe);
            erg.GKVChart.Add(summeAN);
            erg.GKVChart.Add(achse);
            erg.GKVChart.Headline = new ChartHeadline("Monatlicher Höchstbeitrag zur gesetzlichen Kranken- und Pflegeversicherung");
            erg.GKVChart.CalculateVerticalValuesList();

            // The averages are taken by list position, which matches years only because the loop
            // above adds one row per year in order.
            int n = erg.GKVJahre.Count;
            SVRechengroessenGKVJahr letztes = erg.GKVJahre[n - 1];
            // steigerung(jahre, wert) compares the row jahre positions before the last with the
            // last row, and a span as long as the list or longer gives 0. With 20 rows,
            // steigerung(5) compares rows 14 and 19, steigerung(19) covers the whole range and
            // steigerung(20) gives 0.
            Func<int, Func<SVRechengroessenGKVJahr, double>, double> steigerung = (jahre, wert) =>
                jahre >= n ? 0.0 : SVRechengroeßenZeile.Veraenderung(wert(erg.GKVJahre[n - 1 - jahre]), wert(letztes), jahre, true);
            erg.GKVDurchschnittlicheSteigerung = steigerung(n - 1, g => g.Summe);
            erg.GKVDurchschnittlicheSteigerung5 = steigerung(5, g => g.Summe);
            erg.GKVDurchschnittlicheSteigerung10 = steigerung(10, g => g.Summe);
            erg.GKVDurchschnittlicheSteigerung20 = steigerung(20, g => g.Summe);
            erg.GKVANDurchschnittlicheSteigerung = steigerung(n - 1, g => g.SummeAN);
            erg.GKVANDurchschnittlicheSteigerung5 = steigerung(5, g => g.SummeAN);
            erg.GKVANDurchschnittlicheSteigerung10 = steigerung(10, g => g.SummeAN);
            erg.GKVANDurchschnittlicheSteigerung20 = steigerung(20, g => g.SummeAN);
            // The note quotes the whole-range average of the full maximum, not of the employee
            // share.
            erg.GKVHinweis = "Höchstbeiträge ohne Zusatzbeitrag der Krankenkasse und ohne Zuschlag für Kinderlose, jeweils zum 1. Januar; "
                + "Ø Steigerung " + Rechengroessen.ErstesJahr + " bis " + Rechengroessen.LetztesJahr + ": " + erg.GKVDurchschnittlicheSteigerung.toProzentString(true) + " p. a.";
        }
    }
}
