using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Ressourcen;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;

namespace Finanzplaner.Rechner
{

    /// <summary>
    /// View model for the overview of historical pension values. Everything is computed once in the
    /// constructor; the setters only store the value.
    /// </summary>
    public sealed class Rentenwerte : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Zur Beschriftung von BeschriftungSteigerung1
        /// herangezogen.
        /// </summary>
        private string _beschriftungSteigerung1;

        /// <summary>
        /// Zur Beschriftung von BeschriftungSteigerung3
        /// herangezogen.
        /// </summary>
        private string _beschriftungSteigerung3;

        /// <summary>
        /// Zur Beschriftung von BeschriftungSteigerung5
        /// herangezogen.
        /// </summary>
        private string _beschriftungSteigerung5;

        /// <summary>
        /// Zur Beschriftung von BeschriftungSteigerung10
        /// herangezogen.
        /// </summary>
        private string _beschriftungSteigerung10;

        /// <summary>
        /// Zur Beschriftung von BeschriftungSteigerung15
        /// herangezogen.
        /// </summary>
        private string _beschriftungSteigerung15;

        /// <summary>
        /// Zur Beschriftung von BeschriftungSteigerung20
        /// herangezogen.
        /// </summary>
        private string _beschriftungSteigerung20;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerung1
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerung1;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerung3
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerung3;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerung5
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerung5;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerung10
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerung10;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerung15
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerung15;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerung20
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerung20;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerungOst1
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerungOst1;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerungOst3
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerungOst3;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerungOst5
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerungOst5;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerungOst10
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerungOst10;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerungOst15
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerungOst15;

        /// <summary>
        /// Zur Beschriftung von DurchschnittlicheSteigerungOst20
        /// herangezogen.
        /// </summary>
        private double _durchschnittlicheSteigerungOst20;

        /// <summary>
        /// Liste, welche die historischen Rentenwerte aufnehmen soll.
        /// </summary>
        private List<RentenberechnungRentenwerte> _listeRentenwerte;

        /// <summary>
        /// Zur Beschriftung der Property ChartDaten
        /// herangezogen.
        /// </summary>
        private BarChartDescription _chartDaten;

        /// <summary>
        /// Zur Beschriftung der Chart.
        /// </summary>
        private string _beschriftungChart;

        /// <summary>
        /// Gets or sets the BeschriftungSteigerung1.
        /// </summary>
        public string BeschriftungSteigerung1
        {
            get { return _beschriftungSteigerung1; }
            set { _beschriftungSteigerung1 = value; }
        }

        /// <summary>
        /// Gets or sets the BeschriftungSteigerung3.
        /// </summary>
        public string BeschriftungSteigerung3
        {
            get { return _beschriftungSteigerung3; }
            set { _beschriftungSteigerung3 = value; }
        }

        /// <summary>
        /// Gets or sets the BeschriftungSteigerung5.
        /// </summary>
        public string BeschriftungSteigerung5
        {
            get { return _beschriftungSteigerung5; }
            set { _beschriftungSteigerung5 = value; }
        }

        /// <summary>
        /// Gets or sets the BeschriftungSteigerung10.
        /// </summary>
        public string BeschriftungSteigerung10
        {
            get { return _beschriftungSteigerung10; }
            set { _beschriftungSteigerung10 = value; }
        }

        /// <summary>
        /// Gets or sets the BeschriftungSteigerung15.
        /// </summary>
        public string BeschriftungSteigerung15
        {
            get { return _beschriftungSteigerung15; }
            set { _beschriftungSteigerung15 = value; }
        }

        /// <summary>
        /// Gets or sets the BeschriftungSteigerung20.
        /// </summary>
        public string BeschriftungSteigerung20
        {
            get { return _beschriftungSteigerung20; }
            set { _beschriftungSteigerung20 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerung1.
        /// </summary>
        public double DurchschnittlicheSteigerung1
        {
            get { return _durchschnittlicheSteigerung1; }
            set { _durchschnittlicheSteigerung1 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerung3.
        /// </summary>
        public double DurchschnittlicheSteigerung3
        {
            get { return _durchschnittlicheSteigerung3; }
            set { _durchschnittlicheSteigerung3 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerung5.
        /// </summary>
        public double DurchschnittlicheSteigerung5
        {
            get { return _durchschnittlicheSteigerung5; }
            set { _durchschnittlicheSteigerung5 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerung10.
        /// </summary>
        public double DurchschnittlicheSteigerung10
        {
            get { return _durchschnittlicheSteigerung10; }
            set { _durchschnittlicheSteigerung10 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerung15.
        /// </summary>
        public double DurchschnittlicheSteigerung15
        {
            get { return _durchschnittlicheSteigerung15; }
            set { _durchschnittlicheSteigerung15 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerung20.
        /// </summary>
        public double DurchschnittlicheSteigerung20
        {
            get { return _durchschnittlicheSteigerung20; }
            set { _durchschnittlicheSteigerung20 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerungOst1.
        /// </summary>
        public double DurchschnittlicheSteigerungOst1
        {
            get { return _durchschnittlicheSteigerungOst1; }
            set { _durchschnittlicheSteigerungOst1 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerungOst3.
        /// </summary>
        public double DurchschnittlicheSteigerungOst3
        {
            get { return _durchschnittlicheSteigerungOst3; }
            set { _durchschnittlicheSteigerungOst3 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerungOst5.
        /// </summary>
        public double DurchschnittlicheSteigerungOst5
        {
            get { return _durchschnittlicheSteigerungOst5; }
            set { _durchschnittlicheSteigerungOst5 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerungOst10.
        /// </summary>
        public double DurchschnittlicheSteigerungOst10
        {
            get { return _durchschnittlicheSteigerungOst10; }
            set { _durchschnittlicheSteigerungOst10 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerungOst15.
        /// </summary>
        public double DurchschnittlicheSteigerungOst15
        {
            get { return _durchschnittlicheSteigerungOst15; }
            set { _durchschnittlicheSteigerungOst15 = value; }
        }

        /// <summary>
        /// Gets or sets the DurchschnittlicheSteigerungOst20.
        /// </summary>
        public double DurchschnittlicheSteigerungOst20
        {
            get { return _durchschnittlicheSteigerungOst20; }
            set { _durchschnittlicheSteigerungOst20 = value; }
        }

        /// <summary>
        /// Gets or sets the ListeRentenwerte.
        /// </summary>
        public List<RentenberechnungRentenwerte> ListeRentenwerte
        {
            get { return _listeRentenwerte; }
            set { _listeRentenwerte = value; }
        }

        /// <summary>
        /// Gets or sets the ChartDaten.
        /// </summary>
        public BarChartDescription ChartDaten
        {
            get { return _chartDaten; }
            set { _chartDaten = value; }
        }

        /// <summary>
        /// Hinweis Rentenwerte.
        /// </summary>
        public string HinweisRentenwerte
        {
            // Fixed text, not derived from the computed averages.
            get { return "Bei den hier gezeigten, durchschnittlichen Rentenwertsteigerungen handelt es sich um nominale Rentensteigerungen. Zeitgleich unterlag die Rentenformel weiteren beeinflussenden Veränderungen, wie z .B. der Einführung des Nachhaltigkeitsfaktors und der Regelaltersgrenze (Regelaltersrentenbeginn mit Alter 67). Nach Berücksichtigung der Teuerungsrate (Inflation) konnte in den vergangenen Jahren überwiegend keine reale Rentensteigerung für die Rentenempfänger erzielt werden."; }
        }

        /// <summary>
        /// Gets or sets the BeschriftungChart.
        /// </summary>
        public string BeschriftungChart
        {
            get { return _beschriftungChart; }
            set { _beschriftungChart = value; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Rentenwerte"/>
        /// class.
        /// </summary>
        public Rentenwerte()
        {
            // Rentenwerte erstellen:
            // ----------------------
            ListeRentenwerte = new List<RentenberechnungRentenwerte>();
            // Both bounds are inclusive, giving 32 years and 32 bars per series. jahrBis also
            // fixes the end of every average window and every label, so raising it moves them all.
            // The oldest window reaches back 20 years, so it needs values from jahrBis - 20 on.
            int jahrVon = 1992;
            int jahrBis = 2023;

            // West und Ost:
            for (int i = jahrVon; i <= jahrBis; i++)
            {
                // 12 Monate, ganzes Rentenjahr:
                var rRWWest = new RentenberechnungRentenwerte { Jahr = i, };

                // 12 months asks for the value of the whole pension year; the same arguments are
                // used for the averages below.
                rRWWest.RentenwertWest = Rechengroessen.Rentenwert(i, 12, eBundesland.West, 0.0);
                rRWWest.RentenwertOst = Rechengroessen.Rentenwert(i, 12, eBundesland.Ost, 0.0);
                ListeRentenwerte.Add(rRWWest);
            }

            // Jetzt die Chart-Daten zum Abarbeiten:
            ChartDaten = new BarChartDescription();
            ChartDaten.ChartType = eChartType.DreiDBarChart;

            // Jetzt die einzelnen Serien generieren:
            var West = new BarSequence("Rentenwert West", BarSequence.eBarSequenceOnlineColor.purple);
            var Ost = new BarSequence("Rentenwert Ost", BarSequence.eBarSequenceOnlineColor.blue);
            var Jahr = new XAxisTextSequence();
            string addStr;

            // Each pass adds one bar to each series and one x-axis label, so the three sequences
            // stay the same length and line up by position. The list is in ascending year order,
            // so the bars run from jahrVon to jahrBis.
            foreach (var item in ListeRentenwerte)
            {
                // Reset on every pass so that a DM suffix from an earlier year never carries over
                // to a year from 2002 on.
                addStr = "";

                if (item.Jahr < 2002)
                {
                    // 1.95583 is the fixed conversion rate of Deutsche Mark per euro, so the euro
                    // value is multiplied to get the DM amount. For example, 20.00 € gives
                    // 39.1166, shown as "39.12" with the current culture's separators. Only years
                    // before 2002 get this suffix.
                    addStr = " (" + (item.RentenwertWest * 1.95583).ToString("#,##0.00") + "DM)";
                }

                West.Add(item.RentenwertWest, "", "Jahr: " + item.Jahr.ToString() + ", Rentenwert West: " + item.RentenwertWest.toEuroString(eStringFormatZero.value, false) + addStr, true);

                if (item.Jahr < 2002)
                {
                    addStr = " (" + (item.RentenwertOst * 1.95583).ToString("#,##0.00") + "DM)";
                }
                else
                {
                    // Clears the suffix for 2002 and later. The reset at the top of the loop
                    // already leaves it empty for those years, so this keeps the Ost text right
                    // even if the West step changes.
                    addStr = "";
                }

                Ost.Add(item.RentenwertOst, "", "Jahr: " + item.Jahr.ToString() + ", Rentenwert Ost: " + item.RentenwertOst.toEuroString(eStringFormatZero.value, false) + addStr, true);

                Jahr.Add(item.Jahr.ToString());
            }

            ChartDaten.Add(West);
            ChartDaten.Add(Ost);
            ChartDaten.Add(Jahr);
            // Called only after all three sequences are added, so it works on the complete chart
            // data.
            ChartDaten.RemoveEmptyStuff();
            ChartDaten.CalculateVerticalValuesList();

            // Jetzt noch die durchschnittlichen Steigerung berechnen.
            // -------------------------------------------------------
            // West:
            DurchschnittlicheSteigerung1 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 1, 12, eBundesland.West, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.West, 0), 1), 2);
            DurchschnittlicheSteigerung3 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 3, 12, eBundesland.West, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.West, 0), 3), 2);
            DurchschnittlicheSteigerung5 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 5, 12, eBundesland.West, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.West, 0), 5), 2);
            DurchschnittlicheSteigerung10 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 10, 12, eBundesland.West, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.West, 0), 10), 2);
            DurchschnittlicheSteigerung15 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 15, 12, eBundesland.West, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.West, 0), 15), 2);
            DurchschnittlicheSteigerung20 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 20, 12, eBundesland.West, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.West, 0), 20), 2);

            // Ost:
            DurchschnittlicheSteigerungOst1 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 1, 12, eBundesland.Ost, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.Ost, 0), 1), 2);
            DurchschnittlicheSteigerungOst3 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 3, 12, eBundesland.Ost, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.Ost, 0), 3), 2);
            DurchschnittlicheSteigerungOst5 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 5, 12, eBundesland.Ost, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.Ost, 0), 5), 2);
            DurchschnittlicheSteigerungOst10 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 10, 12, eBundesland.Ost, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.Ost, 0), 10), 2);
            DurchschnittlicheSteigerungOst15 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 15, 12, eBundesland.Ost, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.Ost, 0), 15), 2);
            DurchschnittlicheSteigerungOst20 = Math.Round(Finanzmathematik.DurchschnittlicheJahresrendite(Rechengroessen.Rentenwert(jahrBis - 20, 12, eBundesland.Ost, 0), Rechengroessen.Rentenwert(jahrBis, 12, eBundesland.Ost, 0), 20), 2);

            // Labels dazu:
            BeschriftungSteigerung1 = "1 Jahr";
            // The label names the years whose increases are averaged, not the base year. With
            // jahrBis 2023 it reads "3 Jahre von 2021 bis 2023", while the value above compares
            // 2020 with 2023.
            BeschriftungSteigerung3 = "3 Jahre von " + (jahrBis - 3 + 1).ToString() + " bis " + jahrBis;
            BeschriftungSteigerung5 = "5 Jahre von " + (jahrBis - 5 + 1).ToString() + " bis " + jahrBis;
            BeschriftungSteigerung10 = "10 Jahre von " + (jahrBis - 10 + 1).ToString() + " bis " + jahrBis;
            BeschriftungSteigerung15 = "15 Jahre von " + (jahrBis - 15 + 1).ToString() + " bis " + jahrBis;
            BeschriftungSteigerung20 = "20 Jahre von " + (jahrBis - 20 + 1).ToString() + " bis " + jahrBis;
            // The line break puts the source on a second headline line. The headline is built from
            // this text, so it must be set first.
            BeschriftungChart = "Historische Entwicklung der Rentenwerte West/Ost von " + jahrVon.ToString() + " bis " + jahrBis.ToString() + "\r\n(Quelle: Deutsche Rentenversicherung Bund)";
            ChartDaten.Headline = new ChartHeadline(BeschriftungChart);
        }
    }
}
