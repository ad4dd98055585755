using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.WPF.Rechner;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The population pyramid: the people per age and sex of a year in a variant of the population
    /// projection, and the working-age and pension-age groups over the years. The figures are read
    /// from the embedded data table <see cref="Ressource"/>: a header line, then one line per
    /// variant, year and age ("Variante;Jahr;Alter;Maenner;Frauen", people in thousands, German
    /// notation); a line with an empty variant holds an observed year that applies to every
    /// variant. Without the table every value is 0.
    /// </summary>
    public sealed class Bevoelkerungspyramide
    {
        /// <summary>
        /// Name of the embedded data table.
        /// </summary>
        public const string Ressource = "Finanzplaner.Daten.Bevoelkerung.Bevoelkerungspyramide.csv";

        /// <summary>
        /// Highest single age of the pyramid; the table's last age counts all older people.
        /// </summary>
        public const int HoechstesAlter = 99;

        private sealed class Zeile
        {
            public eVariante? Variante;
            public int Jahr;
            public int Alter;
            public double Maenner;
            public double Frauen;
        }

        private readonly List<Zeile> _daten = new List<Zeile>();

        /// <summary>
        /// Reads the data table from the resource.
        /// </summary>
        public Bevoelkerungspyramide()
            : this(ResourceHelper.GetStringFromResource(Assembly.GetExecutingAssembly(), Ressource, Encoding.UTF8))
        {
        }

        /// <summary>
        /// Uses the data table given as text (layout of <see cref="Ressource"/>).
        /// </summary>
        public Bevoelkerungspyramide(string tabelle)
        {
            Eingaben = new BevoelkerungspyramideEingaben();
            Ergebnisse = new BevoelkerungspyramideErgebnisse();
            NumberFormatInfo format = new NumberFormatInfo { NumberGroupSeparator = ".", NumberDecimalSeparator = "," };
            string[] zeilen = (tabelle ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (int i = 1; i < zeilen.Length; i++)
            {
                string[] zellen = zeilen[i].Split(';');
                if (zellen.Length < 5)
                {
                    continue;
                }
                Zeile zeile = new Zeile
                {
                    Jahr = int.Parse(zellen[1].Trim()),
                    Alter = Math.Min(int.Parse(zellen[2].Trim()), HoechstesAlter),
                    Maenner = double.Parse(zellen[3].Trim(), format),
                    Frauen = double.Parse(zellen[4].Trim(), format)
                };
                if (zellen[0].Trim().Length > 0)
                {
                    zeile.Variante = (eVariante)Enum.Parse(typeof(eVariante), zellen[0].Trim());
                }
                _daten.Add(zeile);
            }
        }

        public BevoelkerungspyramideEingaben Eingaben { get; set; }

        public BevoelkerungspyramideErgebnisse Ergebnisse { get; private set; }

        public void Berechnen()
        {
            BevoelkerungspyramideErgebnisse erg = new BevoelkerungspyramideErgebnisse();
            BevoelkerungsPyramideChartModel pyramide = erg.ChartPyramide;
            pyramide.Jahr = Eingaben.Jahr;
            JahrEintragen(Eingaben.Variante, Eingaben.Jahr, pyramide.WerteMänner, pyramide.WerteFrauen);
            pyramide.FixierteWerteDarstellen = Eingaben.VergleichsWert;
            if (Eingaben.VergleichsWert)
            {
                JahrEintragen(Eingaben.VarianteVergleich, Eingaben.JahrVergleich, pyramide.WerteMännerFixiert, pyramide.WerteFrauenFixiert);
            }
            pyramide.ÜberschussDarstellen = Eingaben.UeberschussAnzeigen;
            pyramide.AltersGrenzlinien = Eingaben.GrenzenAnzeigen;
            pyramide.AltersGrenzlinieA = Eingaben.AlterGruppe1;
            pyramide.AltersGrenzlinieB = Eingaben.AlterGruppe2;

            BarSequence erwerbsalter = new BarSequence("Alter " + Eingaben.AlterGruppe1 + " bis " + (Eingaben.AlterGruppe2 - 1), BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence rentenalter = new BarSequence("Alter ab " + Eingaben.AlterGruppe2, BarSequence.eBarSequenceOnlineColor.red);
            XAxisTextSequence achseZeitreihe = new XAxisTextSequence();
            BarSequence verhaeltnis = new BarSequence("Personen im Alter " + Eingaben.AlterGruppe1 + " bis " + (Eingaben.AlterGruppe2 - 1) + " je Person ab " + Eingaben.AlterGruppe2, BarSequence.eBarSequenceOnlineColor.blue);
            XAxisTextSequence achseVerlauf = new XAxisTextSequence();
            foreach (int jahr in Jahre(Eingaben.Variante))
            {
                double erwerb = Summe(Eingaben.Variante, jahr, Eingaben.AlterGruppe1, Eingaben.AlterGruppe2 - 1);
                double rente = Summe(Eingaben.Variante, jahr, Eingaben.AlterGruppe2, HoechstesAlter);
                if (jahr % 5 == 0)
                {
                    achseZeitreihe.Add(jahr.ToString());
                    erwerbsalter.Add(erwerb / 1000.0, "", jahr + ": " + (erwerb / 1000.0).ToString("0.0") + " Mio.");
                    rentenalter.Add(rente / 1000.0, "", jahr + ": " + (rente / 1000.0).ToString("0.0") + " Mio.");
                }
                double quote = rente > 0 ? erwerb / rente : 0;
                achseVerlauf.Add(jahr.ToString());
                verhaeltnis.Add(quote, "", jahr + ": " + quote.ToString("0.00"));
            }
            erg.ChartZeitreihe.Add(erwerbsalter);
            erg.ChartZeitreihe.Add(rentenalter);
            erg.ChartZeitreihe.Add(achseZeitreihe);
            erg.ChartZeitreihe.Headline = new ChartHeadline("Entwicklung der Personen im Erwerbsalter und im Rentenalter (in Mio.)");
            erg.ChartZeitreihe.CalculateVerticalValuesList();
            erg.ChartVerlauf.Add(verhaeltnis);
            erg.ChartVerlauf.Add(achseVerlauf);
            erg.ChartVerlauf.Headline = new ChartHeadline("Verhältnis Erwerbsalter / Rentenalter");
            erg.ChartVerlauf.CalculateVerticalValuesList();
            Ergebnisse = erg;
        }

        /// <summary>
        /// Writes the pyramid of the year shown (men and women per age, in thousands) as a table.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            FipoDataTable dt = new FipoDataTable();
            dt.TableName = "Bevölkerungspyramide " + Ergebnisse.ChartPyramide.Jahr;
            dt.Rows.Add(new string[] { "Alter", "Männer (Tsd.)", "Frauen (Tsd.)" });
            for (int alter = 0; alter < Ergebnisse.ChartPyramide.WerteMänner.Count; alter++)
            {
                dt.Rows.Add(new string[] { alter.ToString(), Ergebnisse.ChartPyramide.WerteMänner[alter].ToString("0.0"), Ergebnisse.ChartPyramide.WerteFrauen[alter].ToString("0.0") });
            }
            ExcelHelper.ExportDataTableToWorksheet(dt, filename);
        }

        private IEnumerable<Zeile> Zeilen(eVariante variante, int jahr)
        {
            return _daten.Where(z => z.Jahr == jahr && (z.Variante == null || z.Variante == variante));
        }

        private IEnumerable<int> Jahre(eVariante variante)
        {
            return _daten.Where(z => z.Variante == null || z.Variante == variante).Select(z => z.Jahr).Distinct().OrderBy(j => j);
        }

        private void JahrEintragen(eVariante variante, int jahr, List<double> maenner, List<double> frauen)
        {
            maenner.Clear();
            frauen.Clear();
            for (int alter = 0; alter <= HoechstesAlter; alter++)
            {
                maenner.Add(0);
                frauen.Add(0);
            }
            foreach (Zeile zeile in Zeilen(variante, jahr))
            {
                maenner[zeile.Alter] += zeile.Maenner;
                frauen[zeile.Alter] += zeile.Frauen;
            }
        }

        /// <summary>
        /// People (men and women, in thousands) aged <paramref name="von"/> to <paramref name="bis"/>.
        /// </summary>
        private double Summe(eVariante variante, int jahr, int von, int bis)
        {
            return Zeilen(variante, jahr).Where(z => z.Alter >= von && z.Alter <= bis).Sum(z => z.Maenner + z.Frauen);
        }
    }
}
