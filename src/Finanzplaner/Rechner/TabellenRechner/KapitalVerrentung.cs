/*
 * Builds a table of monthly withdrawal amounts for five investment columns over 1 to MaxJahre
 * years. It also builds a bar chart, a summary text for one selected cell, and an optional Excel
 * export. Berechnen is the entry point. It fills one shared A.KapitalberechnungEingaben with the
 * common inputs. For each column, rechneSpalte applies that column's return, costs and taxes, and
 * a per-year loop stores the MoeglicheEntnahme results into Ergebnisse.Jahre. Labels must be set
 * before makeDiagram reads them, and FazitBilden reads the cost and tax texts that rechneSpalte
 * writes, so the order of steps in Berechnen matters.
 */
using System;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner.TabellenRechner
{
    public sealed class KapitalVerrentung
    {
        private TabellenRechnerEingaben _Eingaben;
        private TabellenRechnerErgebnisse _Ergebnisse;

        /// <summary>
        /// The setter accepts any instance. Berechnen, FazitBilden and ExportToExcel dereference it
        /// without checking for null.
        /// </summary>
        public TabellenRechnerEingaben Eingaben
        {
            get { return _Eingaben; } 
            set { _Eingaben = value; }
        }
        public TabellenRechnerErgebnisse Ergebnisse
        {
            get { return _Ergebnisse; } 
            set { _Ergebnisse = value; }
        }
       /// <summary>
       /// Starts with fresh input and result objects, so Berechnen can run without the caller
       /// assigning either property first.
       /// </summary>
       public KapitalVerrentung()
        {
            Eingaben = new TabellenRechnerEingaben();
            Ergebnisse = new TabellenRechnerErgebnisse();
        }

       /// <summary>
       /// Prepares the shared berechnung for one column by copying in that column's return, costs
       /// and taxes. It also copies the cost text into the column's result details, where
       /// FazitBilden later reads it. The calls run in this order: cost transfer, cost text, taxes,
       /// then VermerkeKosten.
       /// </summary>
       void rechneSpalte(A.KapitalberechnungEingaben berechnung, TabellenRechnerEingabenDetails srcSpalte, TabellenRechnerErgebnisseDetails ergSpalte)
       {
           berechnung.Rendite = srcSpalte.Rendite;
           srcSpalte.Kosten.KostenUebernehmen(berechnung);
           ergSpalte.KostenText = srcSpalte.Kosten.GesamtKostenText;
           A.TabellenRechnerSteuernKosten.UebernehmeSteuern(berechnung, srcSpalte, ergSpalte);
           A.TabellenRechnerSteuernKosten.VermerkeKosten(berechnung, ergSpalte);
       }
       /// <summary>
       /// Sets the result label for a column. An input name equal to "" is replaced by
       /// standBezeichnung, and any other value, null included, is copied unchanged. For example,
       /// an empty Details5 name becomes "Ihr Wert".
       /// </summary>
       void badcheckupdateEingabe(TabellenRechnerEingabenDetails src, TabellenRechnerErgebnisseDetails dst, string standBezeichnung)
       {
           if (src.Bezeichnung == "")
           {
               dst.Bezeichnung = standBezeichnung;
           }
           else
           {
               dst.Bezeichnung = src.Bezeichnung;
           }
       }


        /// <summary>
        /// Writes the current table to the given file as a sheet named "Kapitalverrentung". It only
        /// reads Ergebnisse.Jahre, so it shows whatever the last Berechnen run produced.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            Finanzplaner.Allgemein.FipoDataTable dt = new Finanzplaner.Allgemein.FipoDataTable();
            dt.TableName = "Kapitalverrentung";
            // The header row uses the input names from Eingaben, not the defaulted labels in
            // Ergebnisse, so an empty input name gives an empty header cell here.
            dt.Rows.Add(new string[] { 
                "nach Jahr", 
                Eingaben.Details1.Bezeichnung, 
                Eingaben.Details2.Bezeichnung, 
                Eingaben.Details3.Bezeichnung, 
                Eingaben.Details4.Bezeichnung, 
                Eingaben.Details5.Bezeichnung });
            // Adds one row per year: the year number followed by the five column results formatted
            // with toEuroString.
            for(int i=0;i<Ergebnisse.Jahre.Count;i++)
            {
                  dt.Rows.Add(new string[] { Ergebnisse.Jahre[i].Jahr.ToString(), 
                Ergebnisse.Jahre[i].Ergebnis1.toEuroString(), 
                Ergebnisse.Jahre[i].Ergebnis2.toEuroString(), 
                Ergebnisse.Jahre[i].Ergebnis3.toEuroString(), 
                Ergebnisse.Jahre[i].Ergebnis4.toEuroString(), 
                Ergebnisse.Jahre[i].Ergebnis5.toEuroString()
                });
            
            }
            Finanzplaner.Allgemein.ExcelHelper.ExportDataTableToWorksheet(dt, filename);

        }

        /// <summary>
        /// Recomputes all five result columns and then refreshes the summary text and the chart.
        /// Every column uses the same starting capital, remaining capital, yearly increase and
        /// monthly payment rhythm.
        /// </summary>
        public void Berechnen()
        {
            A.KapitalberechnungEingaben berechnung = new A.KapitalberechnungEingaben(); // Eingaben für die Berechnung der Tabelle
            berechnung.Anfangskapital = Eingaben.Anfangkapital;
            berechnung.Restkapital = Eingaben.Restkapital;
           
            berechnung.Dynamik = Eingaben.Entnahmeerhoehung;
            // The increase applies once per interval of 1.0 on the shared calculation input.
            berechnung.DynamikIntervall = 1.0;
            berechnung.Zahlungsweise =  eZahlungsweise.Monat;
            int maxSpalten = Eingaben.MaxJahre;
            bool newEntry = false;
            // The year list is rebuilt only when its size differs from MaxJahre. Otherwise the
            // existing entries are kept and their values overwritten. For example, 30 existing
            // entries with MaxJahre 30 are reused, while 25 entries are cleared and replaced by 30
            // new ones numbered 1 to 30.
            if (Ergebnisse.Jahre.Count != Eingaben.MaxJahre)
            {
                newEntry = true;
            }
            if (newEntry)
            {
                Ergebnisse.Jahre.Clear();
            }
            for (int i = 0; i < maxSpalten; i++)
            {
                // Laufzeit is in months: index i=4 is year 5, giving 60 months.
                berechnung.Laufzeit = (i + 1) * 12;
                double test = A.Kapitalberechnung.MoeglicheEntnahme(berechnung, true);
                if (newEntry)
                {
                    Ergebnisse.Jahre.Add(new TabellenRechnerErgebnisseJahr(i + 1));
                }
                // Rate and Einzahlung are reset to 0.0 for every year on every run, including
                // reused entries.
                Ergebnisse.Jahre[i].Rate = 0.0;
                Ergebnisse.Jahre[i].Einzahlung = 0.0;
            }
            // The same berechnung object serves all five columns. Anything rechneSpalte does not
            // reassign keeps the value left by the previous column, so the order of the column
            // blocks matters.
            rechneSpalte(berechnung, Eingaben.Details1, Ergebnisse.Details1);
            badcheckupdateEingabe(Eingaben.Details1, Ergebnisse.Details1, "Anlage 1");

            for (int i = 0; i < maxSpalten; i++)
            {
                berechnung.Laufzeit = (i + 1) * 12;
                // Zahlmonate equals Laufzeit, so for year 3 both are 36.
                berechnung.Zahlmonate = berechnung.Laufzeit;
                Ergebnisse.Jahre[i].Ergebnis1 = A.Kapitalberechnung.MoeglicheEntnahme(berechnung, false);
            }

            rechneSpalte(berechnung, Eingaben.Details2, Ergebnisse.Details2);
            badcheckupdateEingabe(Eingaben.Details2, Ergebnisse.Details2, "Anlage 2");

            
            for (int i = 0; i < maxSpalten; i++)
            {
                berechnung.Laufzeit = (i + 1) * 12;
                berechnung.Zahlmonate = berechnung.Laufzeit;
                Ergebnisse.Jahre[i].Ergebnis2 = A.Kapitalberechnung.MoeglicheEntnahme(berechnung, false);
            }
            rechneSpalte(berechnung, Eingaben.Details3, Ergebnisse.Details3);
            badcheckupdateEingabe(Eingaben.Details3, Ergebnisse.Details3, "Anlage 3");
            for (int i = 0; i < maxSpalten; i++)
            {
                berechnung.Laufzeit = (i + 1) * 12;
                berechnung.Zahlmonate = berechnung.Laufzeit;
                Ergebnisse.Jahre[i].Ergebnis3 = A.Kapitalberechnung.MoeglicheEntnahme(berechnung, false);
            }
            rechneSpalte(berechnung, Eingaben.Details4, Ergebnisse.Details4);
            badcheckupdateEingabe(Eingaben.Details4, Ergebnisse.Details4, "Anlage 4");
            for (int i = 0; i < maxSpalten; i++)
            {
                berechnung.Laufzeit = (i + 1) * 12;
                berechnung.Zahlmonate = berechnung.Laufzeit;
                Ergebnisse.Jahre[i].Ergebnis4 = A.Kapitalberechnung.MoeglicheEntnahme(berechnung, false);
            }
            rechneSpalte(berechnung, Eingaben.Details5, Ergebnisse.Details5);
            // The fifth column's default label is "Ihr Wert" rather than an "Anlage" number.
            badcheckupdateEingabe(Eingaben.Details5, Ergebnisse.Details5, "Ihr Wert");
            for (int i = 0; i < maxSpalten; i++)
            {
                berechnung.Laufzeit = (i + 1) * 12;
                berechnung.Zahlmonate = berechnung.Laufzeit;
                Ergebnisse.Jahre[i].Ergebnis5 = A.Kapitalberechnung.MoeglicheEntnahme(berechnung, false); 
                
            }

            
            // FazitBilden and makeDiagram run after all five columns are filled, because both read
            // the finished results and labels.
            FazitBilden(Eingaben.AuswahlSpalte, Eingaben.AuswahlZeile);
            makeDiagram();

        }
        /// <summary>
        /// Builds one bar sequence per column, with a fixed color each, labelled with the result
        /// names that badcheckupdateEingabe set. The finished chart is stored in
        /// Ergebnisse.Diagramm.
        /// </summary>
        void makeDiagram()
        {
            BarChartDescription Barstat = new BarChartDescription();
            BarSequence seqA = new BarSequence(Ergebnisse.Details1.Bezeichnung, BarSequence.eBarSequenceOnlineColor.red);
            BarSequence seqB = new BarSequence(Ergebnisse.Details2.Bezeichnung, BarSequence.eBarSequenceOnlineColor.green);
            BarSequence seqC = new BarSequence(Ergebnisse.Details3.Bezeichnung, BarSequence.eBarSequenceOnlineColor.cyan);
            BarSequence seqD = new BarSequence(Ergebnisse.Details4.Bezeichnung, BarSequence.eBarSequenceOnlineColor.orange);
            BarSequence seqE = new BarSequence(Ergebnisse.Details5.Bezeichnung, BarSequence.eBarSequenceOnlineColor.lightblue);

            XAxisTextSequence seqHorizontal = new XAxisTextSequence();
            for (int i = 0; i < Ergebnisse.Jahre.Count; i++)
            {
                seqA.Add(Ergebnisse.Jahre[i].Ergebnis1);
                seqB.Add(Ergebnisse.Jahre[i].Ergebnis2);
                seqC.Add(Ergebnisse.Jahre[i].Ergebnis3);
                seqD.Add(Ergebnisse.Jahre[i].Ergebnis4);
                seqE.Add(Ergebnisse.Jahre[i].Ergebnis5);
                // X-axis labels are the year numbers starting at 1, one per entry in Jahre.
                seqHorizontal.Add((i + 1).ToString());
            }
            Barstat.Add(seqA);
            Barstat.Add(seqB);
            Barstat.Add(seqC);
            Barstat.Add(seqD);
            Barstat.Add(seqE);

            Barstat.Add(seqHorizontal);
            // The vertical values are calculated only after all five sequences and the axis labels
            // have been added to the chart.
            Barstat.CalculateVerticalValuesList();
            Barstat.RemoveEmptyStuff();
            Barstat.Headline = new ChartHeadline("Diagramm");
            Barstat.RightXAchse = true;
            Ergebnisse.Diagramm = Barstat;
        }
        /// <summary>
        /// Builds the description, cost and tax texts for one table cell. Here x is the column
        /// number 1 to 5, and y is the zero-based year row.
        /// </summary>
        public void FazitBilden(int x, int y)
        {

            // Clamps y into the valid row range. With 10 years, y=15 becomes 9 and y=-2 becomes 0.
            if (y >= Ergebnisse.Jahre.Count)
            {
                y = Ergebnisse.Jahre.Count - 1;
            }
            else if (y < 0)
            {
                y = 0;
            }
            // These defaults are used when x is outside 1 to 5. The texts are then still built,
            // with amount 0.0 and an empty result details object.
            TabellenRechnerEingabenDetails beschreibungsElement = new TabellenRechnerEingabenDetails("",0.0); 
            double betrag = 0.0;
            TabellenRechnerErgebnisseDetails ergbpsp = new TabellenRechnerErgebnisseDetails();

            int selectX = x;
            int selectY = y;
            if (selectY >= Ergebnisse.Jahre.Count)
            {
                selectY = Ergebnisse.Jahre.Count - 1;
            }
            // With offset 0, x maps directly to a column: x=1 selects Details1 and Ergebnis1.
            int offset = 0; // Anlage stat ist nicht exisiterten
            if (selectX == 1 + offset)
            {
                beschreibungsElement = Eingaben.Details1;
                ergbpsp = Ergebnisse.Details1;

                betrag = Ergebnisse.Jahre[selectY].Ergebnis1;
            }
            else if (selectX == 2 + offset)
            {
                beschreibungsElement = Eingaben.Details2;
                ergbpsp = Ergebnisse.Details2;
                betrag = Ergebnisse.Jahre[selectY].Ergebnis2;
            }
            else if (selectX == 3 + offset)
            {
                beschreibungsElement = Eingaben.Details3;
                ergbpsp = Ergebnisse.Details3;
                betrag = Ergebnisse.Jahre[selectY].Ergebnis3;
            }
            else if (selectX == 4 + offset)
            {
                beschreibungsElement = Eingaben.Details4;
                ergbpsp = Ergebnisse.Details4;
                betrag = Ergebnisse.Jahre[selectY].Ergebnis4;
            }
            else if (selectX == 5 + offset)
            {
                beschreibungsElement = Eingaben.Details5;
                ergbpsp = Ergebnisse.Details5;
                betrag = Ergebnisse.Jahre[selectY].Ergebnis5;
            }
            Ergebnisse.BeschriftungBeispiel = beschreibungsElement.Bezeichnung;
            // The description is built in pieces: interest rate, gross capital, duration and
            // monthly amount, then an optional increase clause and a remaining-capital sentence.
            Ergebnisse.Beschreibung = "Bei einer Verzinsung von " + beschreibungsElement.Rendite.toProzentString(true);
            Ergebnisse.Beschreibung += " p. a. und einem Bruttoverrentungskapital von " + this.Eingaben.Anfangkapital.toEuroString() + " können über einen Zeitraum von ";
            Ergebnisse.Beschreibung += (Eingaben.AuswahlZeile + 1).ToString() + " Jahren monatlich " + betrag.toEuroString();
            Ergebnisse.Beschreibung += " entnommen werden";
            // The increase clause is added only when Entnahmeerhoehung is not exactly 0.0.
            // Otherwise the sentence just ends with a period.
            if (Eingaben.Entnahmeerhoehung != 0.0)
            {
                Ergebnisse.Beschreibung += ", wenn die Entnahme jährlich um " + Eingaben.Entnahmeerhoehung.toProzentString(true); 
                Ergebnisse.Beschreibung += " steigt.";
            }
            else
            {
                Ergebnisse.Beschreibung += ".";
            }
            // Only a remaining capital of exactly 0.0 selects the capital-used-up sentence. Any
            // other value is reported as an amount.
            if (Eingaben.Restkapital == 0.0)
            {
                Ergebnisse.Beschreibung += " Dannach ist das Kapital verbraucht.";
            }
            else
            {
                Ergebnisse.Beschreibung += " Dannach ist steht noch ein Restkapital von " + Eingaben.Restkapital.toEuroString() + " zur verfügung.";
            }
            // A cost text that is null or empty gives the fixed no-costs sentence. Otherwise the
            // text is a prefix that starts with a space, followed by the column's KostenText.
            Ergebnisse.BechreibungKosten = string.Empty;
            if (ergbpsp.KostenText != null)
            {
                if (ergbpsp.KostenText.Length > 0)
                {
                    Ergebnisse.BechreibungKosten += " Es werden die folgenden Kosten berücksichtigt: " + ergbpsp.KostenText;
                }
                else
                {
                    Ergebnisse.BechreibungKosten = "Es werden keine Kosten berücksichtigt.";
                }
            }
            else
            {
                Ergebnisse.BechreibungKosten = "Es werden keine Kosten berücksichtigt.";
            }
            // The tax text is copied from the selected column unchanged and may be null.
            Ergebnisse.BeschreibungSteuern = ergbpsp.SteuernText;
        }

    }
}
