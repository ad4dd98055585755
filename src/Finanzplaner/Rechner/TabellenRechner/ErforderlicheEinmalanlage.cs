/*
 * Computes, for up to five variants with their own return, cost and tax settings, the one-off
 * starting capital needed to reach a savings goal after each term from 1 to MaxJahre years,
 * alongside the shared savings rate. Berechnen copies the shared inputs into one Berechnungsdaten
 * and sizes the year rows. For each variant, DetailsBerechnen then overwrites that same object
 * before Sparrechner is asked for the starting capital per year. The summary text and chart are
 * built last from the finished rows, and ExportToExcel writes whatever Eingaben and Ergebnisse
 * hold at the time.
 */
using Finanzplaner.Allgemein.Charts;
using System;
using System.IO;
using System.Linq;

namespace Finanzplaner.Rechner.TabellenRechner
{
    public sealed class ErforderlicheEinmalanlage
    {
        /// <summary>
        /// Both holders start non-null so Berechnen can read Eingaben and index Ergebnisse.Jahre
        /// and the details objects without checks; the setters let callers swap in other instances.
        /// </summary>
        public ErforderlicheEinmalanlage()
        {
            Eingaben = new TabellenRechnerEingaben();
            Ergebnisse = new TabellenRechnerErgebnisse();
        }

        private TabellenRechnerEingaben _Eingaben;
        public TabellenRechnerEingaben Eingaben
        {
            get { return _Eingaben; }
            set { _Eingaben = value; }
        }

        private TabellenRechnerErgebnisse _Ergebnisse;
        public TabellenRechnerErgebnisse Ergebnisse
        {
            get { return _Ergebnisse; }
            set { _Ergebnisse = value; }
        }


        /// <summary>
        /// Fills Ergebnis1 to Ergebnis5 of every row with the capital each variant needs for a term
        /// of i + 1 years, then refreshes the summary and chart; all output goes into Ergebnisse.
        /// </summary>
        public void Berechnen()
        {
            Berechnungsdaten daten = new Berechnungsdaten();

            daten.Sparziel = Eingaben.Sparziel;
            daten.Sparrate = Eingaben.Sparrate;
            daten.Dynamik = Eingaben.Dynamik;
            daten.DynamikIntervall = Eingaben.DynamikIntervall;
            daten.Zahlungsweise = Eingaben.Zahlungsweise;
            daten.Rendite = 0;

            int maxJahre = Eingaben.MaxJahre;
            Boolean JahreNeu = false;

            // The year list is rebuilt only when its length differs from MaxJahre; otherwise the
            // existing rows are kept and only get new values. Example: 8 rows with MaxJahre 10 are
            // cleared and replaced by rows for years 1 to 10.
            if (Ergebnisse.Jahre.Count != Eingaben.MaxJahre)
            {
                JahreNeu = true;
            }

            if (JahreNeu)
            {
                Ergebnisse.Jahre.Clear();
            }

            // Runs the savings calculation once per term with the shared inputs and return 0, and
            // creates the numbered rows when the list was cleared, so the variant loops below can
            // index Jahre[i] for every i below maxJahre.
            for (int i = 0; i < maxJahre; i++)
            {
                // Terms are whole years in months: i = 2 gives 36 months, the year-3 row.
                daten.LaufzeitMonate = (i + 1) * 12;
                Sparrechner.Berechnen(daten, true);

                if (JahreNeu)
                {
                    Ergebnisse.Jahre.Add(new TabellenRechnerErgebnisseJahr(i + 1));
                }
            }

            // daten is one object reused for all five variants, so each DetailsBerechnen must run
            // right before the loop that reads it, replacing the return, costs and taxes set for
            // the previous variant.
            this.DetailsBerechnen(daten, Eingaben.Details1, Ergebnisse.Details1);
            this.BezeichnungSetzen(Eingaben.Details1, Ergebnisse.Details1, "Anlage 1");

            for (int i = 0; i < maxJahre; i++)
            {
                daten.LaufzeitMonate = (i + 1) * 12;
                daten.SparLaufzeitMonate = daten.LaufzeitMonate;
                // A negative result from Sparrechner.Anfangskapital is stored as 0, so a goal the
                // savings rate reaches alone shows no required capital.
                Ergebnisse.Jahre[i].Ergebnis1 = Math.Max(Sparrechner.Anfangskapital(daten), 0.0);
            }

            this.DetailsBerechnen(daten, Eingaben.Details2, Ergebnisse.Details2);
            this.BezeichnungSetzen(Eingaben.Details2, Ergebnisse.Details2, "Anlage 2");

            for (int i = 0; i < maxJahre; i++)
            {
                daten.LaufzeitMonate = (i + 1) * 12;
                daten.SparLaufzeitMonate = daten.LaufzeitMonate;
                Ergebnisse.Jahre[i].Ergebnis2 = Math.Max(Sparrechner.Anfangskapital(daten), 0.0);
            }

            this.DetailsBerechnen(daten, Eingaben.Details3, Ergebnisse.Details3);
            this.BezeichnungSetzen(Eingaben.Details3, Ergebnisse.Details3, "Anlage 3");

            for (int i = 0; i < maxJahre; i++)
            {
                daten.LaufzeitMonate = (i + 1) * 12;
                daten.SparLaufzeitMonate = daten.LaufzeitMonate;
                Ergebnisse.Jahre[i].Ergebnis3 = Math.Max(Sparrechner.Anfangskapital(daten), 0.0);
            }

            this.DetailsBerechnen(daten, Eingaben.Details4, Ergebnisse.Details4);
            this.BezeichnungSetzen(Eingaben.Details4, Ergebnisse.Details4, "Anlage 4");

            for (int i = 0; i < maxJahre; i++)
            {
                daten.LaufzeitMonate = (i + 1) * 12;
                daten.SparLaufzeitMonate = daten.LaufzeitMonate;
                Ergebnisse.Jahre[i].Ergebnis4 = Math.Max(Sparrechner.Anfangskapital(daten), 0.0);
            }

            this.DetailsBerechnen(daten, Eingaben.Details5, Ergebnisse.Details5);
            this.BezeichnungSetzen(Eingaben.Details5, Ergebnisse.Details5, "Ihr Wert");

            for (int i = 0; i < maxJahre; i++)
            {
                daten.LaufzeitMonate = (i + 1) * 12;
                daten.SparLaufzeitMonate = daten.LaufzeitMonate;
                Ergebnisse.Jahre[i].Ergebnis5 = Math.Max(Sparrechner.Anfangskapital(daten), 0.0);
            }

            // Comes after all five loops because both the summary and the chart read the finished
            // rows.
            this.FazitBilden(Eingaben.AuswahlSpalte, Eingaben.AuswahlZeile);
            this.DiagrammErstellen();
        }

        /// <summary>
        /// Builds one bar series per variant, named by the result labels and coloured in column
        /// order, plus x-axis labels 1 up to the row count; the new chart replaces
        /// Ergebnisse.Diagramm.
        /// </summary>
        private void DiagrammErstellen()
        {
            BarChartDescription barChart = new BarChartDescription();

            BarSequence sage1 = new BarSequence(Ergebnisse.Details1.Bezeichnung, BarSequence.eBarSequenceOnlineColor.red);
            BarSequence sage2 = new BarSequence(Ergebnisse.Details2.Bezeichnung, BarSequence.eBarSequenceOnlineColor.green);
            BarSequence sage3 = new BarSequence(Ergebnisse.Details3.Bezeichnung, BarSequence.eBarSequenceOnlineColor.cyan);
            BarSequence sage4 = new BarSequence(Ergebnisse.Details4.Bezeichnung, BarSequence.eBarSequenceOnlineColor.orange);
            BarSequence sage5 = new BarSequence(Ergebnisse.Details5.Bezeichnung, BarSequence.eBarSequenceOnlineColor.lightblue);

            XAxisTextSequence seq = new XAxisTextSequence();

            for (int i = 0; i < Ergebnisse.Jahre.Count; i++)
            {
                sage1.Add(Ergebnisse.Jahre[i].Ergebnis1);
                sage2.Add(Ergebnisse.Jahre[i].Ergebnis2);
                sage3.Add(Ergebnisse.Jahre[i].Ergebnis3);
                sage4.Add(Ergebnisse.Jahre[i].Ergebnis4);
                sage5.Add(Ergebnisse.Jahre[i].Ergebnis5);
                seq.Add((i + 1).ToString());
            }

            barChart.Add(sage1);
            barChart.Add(sage2);
            barChart.Add(sage3);
            barChart.Add(sage4);
            barChart.Add(sage5);

            barChart.Add(seq);
            barChart.CalculateVerticalValuesList();
            barChart.RemoveEmptyStuff();
            barChart.Headline = new ChartHeadline("Diagramm");
            barChart.RightXAchse = true;

            Ergebnisse.Diagramm = barChart;
        }

        /// <summary>
        /// Writes the summary text for one cell: x selects variant column 1 to 5, y the zero-based
        /// row, shown to the user as y + 1 years.
        /// </summary>
        public void FazitBilden(int x, int y)
        {
            // Clamps y to the existing rows: with 10 rows, y = 12 becomes 9 and the text reads "in
            // 10 Jahren"; a negative y becomes 0.
            if (y >= Ergebnisse.Jahre.Count)
            {
                y = Ergebnisse.Jahre.Count - 1;
            }
            else if (y < 0)
            {
                y = 0;
            }

            // If x is not 1 to 5, no branch below runs, so these placeholders and a value of 0
            // feed the text.
            TabellenRechnerEingabenDetails ein = new TabellenRechnerEingabenDetails("", 0);
            Double wert = 0.0;

            TabellenRechnerErgebnisseDetails erg = new TabellenRechnerErgebnisseDetails();

            int spalte = x;
            int zeile = y;

            if (zeile >= Ergebnisse.Jahre.Count)
                zeile = Ergebnisse.Jahre.Count - 1;

            if (spalte == 1)
            {
                ein = Eingaben.Details1;
                erg = Ergebnisse.Details1;
                wert = Ergebnisse.Jahre[zeile].Ergebnis1;
            }
            else if (spalte == 2)
            {

                ein = Eingaben.Details2;
                erg = Ergebnisse.Details2;
                wert = Ergebnisse.Jahre[zeile].Ergebnis2;
            }
            else if (spalte == 3)
            {
                ein = Eingaben.Details3;
                erg = Ergebnisse.Details3;
                wert = Ergebnisse.Jahre[zeile].Ergebnis3;
            }
            else if (spalte == 4)
            {
                ein = Eingaben.Details4;
                erg = Ergebnisse.Details4;
                wert = Ergebnisse.Jahre[zeile].Ergebnis4;
            }
            else if (spalte == 5)
            {
                ein = Eingaben.Details5;
                erg = Ergebnisse.Details5;
                wert = Ergebnisse.Jahre[zeile].Ergebnis5;
            }

            Ergebnisse.BeschriftungBeispiel = ein.Bezeichnung;

            Ergebnisse.Beschreibung = "Um in " + (y + 1).ToString("0") + " Jahren ";

            // The savings-rate phrase appears only for a nonzero rate, and the growth phrase only
            // when both Dynamik and DynamikIntervall are nonzero.
            if (Eingaben.Sparrate != 0.0)
            {
                Ergebnisse.Beschreibung += "mit einer Sparrate von " + Eingaben.Sparrate.toEuroString(eStringFormatZero.value);
                if (Eingaben.Dynamik != 0.0)
                {
                    if (Eingaben.DynamikIntervall != 0)
                    {
                        Ergebnisse.Beschreibung += " (" + Eingaben.Dynamik.toProzentString() + " Dynamik alle " + Eingaben.DynamikIntervall + " Jahre) ";
                    }
                }
            }

            Ergebnisse.Beschreibung += "bei einer Verzinsung von " + ein.Rendite.toProzentString() + " ein Kapital in Höhe von " +
                Eingaben.Sparziel.toEuroString(eStringFormatZero.value) + " anzusparen, ist ein Anfangskapital von " + wert.toEuroString(eStringFormatZero.value) + " erforderlich.";


            Ergebnisse.BeschreibungSteuern = erg.SteuernText;

            // Reset first so no earlier cost text remains; a non-empty KostenText gets an
            // introduction, an empty one is replaced by a fixed sentence.
            Ergebnisse.BechreibungKosten = string.Empty;
            if (erg.KostenText.Length > 0)
            {
                Ergebnisse.BechreibungKosten += "Es werden die folgenden Kosten berücksichtigt: " + erg.KostenText;
            }
            else
            {
                Ergebnisse.BechreibungKosten = "Es werden keine Kosten berücksichtigt.";
            }
        }

        /// <summary>
        /// File.Create creates the file or truncates an existing one; the finally block releases
        /// the writer even if writing throws.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            byte[] b = TabellenRechnerHilfe.ExcelDatenErzeugen(Eingaben, Ergebnisse, "Erforderliche Einmalanlage");
            BinaryWriter binaryWriter = new BinaryWriter(File.Create(filename));
            try
            {
                binaryWriter.Write(b);
                binaryWriter.Close();
            }
            finally
            {
                if (binaryWriter != null)
                    binaryWriter.Dispose();
            }
        }

        /// <summary>
        /// Loads one variant into the shared daten: return, then costs, then taxes; KostenPruefen
        /// runs last because it reads the cost fields Kosten.Anwenden has just written.
        /// </summary>
        private void DetailsBerechnen(Berechnungsdaten daten, TabellenRechnerEingabenDetails eingabe, TabellenRechnerErgebnisseDetails ergebnis)
        {
            daten.Rendite = eingabe.Rendite;

            eingabe.Kosten.Anwenden(daten);
            ergebnis.KostenText = eingabe.Kosten.GesamtKostenText;

            TabellenRechnerHilfe.SteuernUebernehmen(daten, eingabe, ergebnis);
            TabellenRechnerHilfe.KostenPruefen(daten, ergebnis);
        }

        /// <summary>
        /// Only an exactly empty label is replaced by standardBezeichnung; anything else, spaces
        /// included, is copied unchanged.
        /// </summary>
        private void BezeichnungSetzen(TabellenRechnerEingabenDetails eingabe, TabellenRechnerErgebnisseDetails ergebnis, String standardBezeichnung)
        {
            if (eingabe.Bezeichnung == "")
            {
                ergebnis.Bezeichnung = standardBezeichnung;
            }
            else
            {
                ergebnis.Bezeichnung = eingabe.Bezeichnung;
            }
        }
    }
}
