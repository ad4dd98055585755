using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Lebenserwartungsrechner. Die Sterbetafeln liegen als eingebettete Dateien
    /// Daten/Sterbetafeln/&lt;Tafel&gt;.csv vor (Zeilen "Alter;Mann;Frau" mit der einjährigen
    /// Sterbewahrscheinlichkeit q(x)). Aus einer Tafel ergibt sich die Restlebenserwartung zum
    /// vollendeten Alter x als Summe der Überlebenswahrscheinlichkeiten der Folgejahre plus ein
    /// halbes Jahr (Tod im Mittel zur Jahresmitte); nach dem letzten Alter der Tafel lebt niemand
    /// mehr. Zwischen zwei vollendeten Altern wird linear nach Monaten geteilt.
    /// </summary>
    public sealed class Lebenserwartung
    {
        private static readonly Dictionary<eSterbetafeln, double[][]> tafeln = new Dictionary<eSterbetafeln, double[][]>();

        private readonly Fall fall;

        public Lebenserwartung(Fall fall)
        {
            this.fall = fall;
            Zuordnung = eZuordnung.Kunde;
            Ergebnis = new LebenserwartungErgebnisse();
        }

        /// <summary>
        /// Kunde oder Partner des Falls; jede andere Zuordnung (z. B. sterbetafeln) zeigt nur die
        /// Tafeln ab Alter 0, ohne Person.
        /// </summary>
        public eZuordnung Zuordnung { get; set; }

        public LebenserwartungErgebnisse Ergebnis { get; set; }

        public void Berechnen()
        {
            var erg = new LebenserwartungErgebnisse();
            erg.Quelle = "DAV 2004 R: Deutsche Aktuarvereinigung; Unisex: aus DAV 2004 R, Männer und Frauen je zur Hälfte; Statistik: Statistisches Bundesamt, Sterbetafel 2016/2018";
            erg.WichtigerHinweis = "Die Lebenserwartung ist ein statistischer Mittelwert der jeweiligen Sterbetafel und keine Vorhersage für eine einzelne Person.";

            DateTime prognose = fall.Prognosedatum;
            Erwachsener person = null;
            if (Zuordnung == eZuordnung.Kunde) person = fall.Kunde;
            else if (Zuordnung == eZuordnung.Partner) person = fall.Partner;

            AlterErgebnis alterHeute = new AlterErgebnis();
            AlterErgebnis rentenbeginn = null;
            bool weiblich = false;
            if (person != null)
            {
                alterHeute = AlterErgebnis.Erstelle(person.GeburtsdatumFuerBerechnung, prognose);
                rentenbeginn = person.Rentenangaben.Rentenbeginn;
                weiblich = person.Anrede == eAnrede.Frau;
                erg.DauerBisRentenBeginn = AlterErgebnis.Differenz(rentenbeginn, alterHeute);
                if (erg.DauerBisRentenBeginn.MonateGesamt < 0) erg.DauerBisRentenBeginn = new AlterErgebnis();
            }

            var fehlend = new List<string>();
            erg.VerrentungsdauerDAV2004 = FuelleTafel(eSterbetafeln.DAV2004R, alterHeute, rentenbeginn, weiblich, prognose.Year, erg.JahreDAV2004, fehlend);
            erg.VerrentungsdauerUnisex = FuelleTafel(eSterbetafeln.Unisex, alterHeute, rentenbeginn, weiblich, prognose.Year, erg.JahreUnisex, fehlend);
            erg.VerrentungsdauerStat = FuelleTafel(eSterbetafeln.Stat20162018, alterHeute, rentenbeginn, weiblich, prognose.Year, erg.JahreStat, fehlend);
            if (fehlend.Count > 0)
            {
                erg.WichtigerHinweis += " Ohne Werte und daher nicht berechnet: Sterbetafel " + string.Join(", ", fehlend) + ".";
            }
            Ergebnis = erg;
        }

        /// <summary>
        /// Füllt die Tabelle ab dem vollendeten Alter heute und gibt die Verrentungsdauer ab
        /// Rentenbeginn zurück (0 ohne Person oder ohne Werte der Tafel).
        /// </summary>
        private static AlterErgebnis FuelleTafel(eSterbetafeln tafel, AlterErgebnis alterHeute, AlterErgebnis rentenbeginn, bool weiblich, int jahrHeute, List<LebenserwartungJahr> zeilen, List<string> fehlend)
        {
            double[][] q = Tafel(tafel);
            if (q[0].Length == 0)
            {
                fehlend.Add(tafel.ToString());
                return new AlterErgebnis();
            }
            for (int alter = alterHeute.Jahre; alter < q[0].Length; alter++)
            {
                zeilen.Add(new LebenserwartungJahr
                {
                    Alter = alter,
                    Jahr = jahrHeute + alter - alterHeute.Jahre,
                    LebenserwartungMann = ErreichtesAlter(q[0], alter * 12),
                    LebenserwartungFrau = ErreichtesAlter(q[1], alter * 12)
                });
            }
            if (rentenbeginn == null)
                return new AlterErgebnis();
            return AlterErgebnis.Differenz(ErreichtesAlter(q[weiblich ? 1 : 0], rentenbeginn.MonateGesamt), rentenbeginn);
        }

        /// <summary>
        /// Das Alter, das eine am Geburtsdatum geborene Person, die zum Zeitpunkt lebt, nach der
        /// Tafel im Mittel erreicht.
        /// </summary>
        public static AlterErgebnis ErmittleLebenserwartung(eSterbetafeln tafel, bool weiblich, DateTime geburtsdatum, DateTime zeitpunkt)
        {
            double[] q = Tafel(tafel)[weiblich ? 1 : 0];
            if (q.Length == 0)
            {
                throw new InvalidOperationException("Die Sterbetafel " + tafel + " enthält keine Werte (Daten/Sterbetafeln/" + tafel + ".csv).");
            }
            return ErreichtesAlter(q, AlterErgebnis.Erstelle(geburtsdatum, zeitpunkt).MonateGesamt);
        }

        /// <summary>Alter plus Restlebenserwartung, beides in Monaten.</summary>
        private static AlterErgebnis ErreichtesAlter(double[] q, int alterMonate)
        {
            int x = alterMonate / 12;
            double anteil = (alterMonate % 12) / 12.0;
            double ex = Restlebenserwartung(q, x);
            double ex1 = Restlebenserwartung(q, x + 1);
            // Restlebenserwartung zwischen zwei vollendeten Altern linear geteilt.
            double rest = ex * (1 - anteil) + ex1 * anteil;
            return new AlterErgebnis().AddMonths(alterMonate + rest * 12);
        }

        /// <summary>Restlebenserwartung in Jahren zum vollendeten Alter x.</summary>
        private static double Restlebenserwartung(double[] q, int x)
        {
            if (x >= q.Length)
                return 0.5;
            double ueberleben = 1;
            double summe = 0;
            for (int k = x; k < q.Length; k++)
            {
                ueberleben *= 1 - q[k];
                summe += ueberleben;
            }
            // Nach dem letzten Alter der Tafel lebt niemand mehr.
            summe -= ueberleben;
            return summe + 0.5;
        }

        private static double[][] Tafel(eSterbetafeln tafel)
        {
            lock (tafeln)
            {
                double[][] werte;
                if (!tafeln.TryGetValue(tafel, out werte))
                {
                    string name = "Finanzplaner.Daten.Sterbetafeln." + tafel + ".csv";
                    Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
                    if (s == null)
                        throw new InvalidOperationException("Die Sterbetafel " + tafel + " ist nicht vorhanden (" + name + ").");
                    using (var reader = new StreamReader(s, Encoding.UTF8))
                    {
                        werte = LeseTafel(reader);
                    }
                    tafeln[tafel] = werte;
                }
                return werte;
            }
        }

        /// <summary>
        /// Liest "Alter;Mann;Frau" je Zeile; Kommentarzeilen (#) und die Kopfzeile werden
        /// übersprungen. Die Alter müssen lückenlos ab 0 aufsteigen.
        /// </summary>
        internal static double[][] LeseTafel(TextReader reader)
        {
            var mann = new List<double>();
            var frau = new List<double>();
            string zeile;
            while ((zeile = reader.ReadLine()) != null)
            {
                zeile = zeile.Trim();
                if (zeile.Length == 0 || zeile.StartsWith("#") || zeile.StartsWith("Alter"))
                    continue;
                string[] teile = zeile.Split(';');
                if (teile.Length < 3)
                    throw new FormatException("Sterbetafel: Zeile '" + zeile + "' hat nicht die Form Alter;Mann;Frau.");
                int alter = int.Parse(teile[0], CultureInfo.InvariantCulture);
                if (alter != mann.Count)
                    throw new FormatException("Sterbetafel: Alter " + alter + " folgt nicht lückenlos auf Alter " + (mann.Count - 1) + ".");
                mann.Add(double.Parse(teile[1], CultureInfo.InvariantCulture));
                frau.Add(double.Parse(teile[2], CultureInfo.InvariantCulture));
            }
            return new[] { mann.ToArray(), frau.ToArray() };
        }

        /// <summary>Setzt die Werte einer Tafel (statt der eingebetteten Datei).</summary>
        internal static void SetzeTafel(eSterbetafeln tafel, TextReader reader)
        {
            lock (tafeln)
            {
                tafeln[tafel] = LeseTafel(reader);
            }
        }
    }
}
