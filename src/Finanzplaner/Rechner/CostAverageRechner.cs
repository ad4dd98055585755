using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Cost-average effect: two investors buy the same fund from January to May and sell in June.
	/// Anleger A buys one unit per purchase month (or invests once in January), Anleger B invests a
	/// fixed amount per purchase month and so buys more units when the price is low.
	/// </summary>
	public sealed class CostAverageRechner
	{
		/// <summary>
		/// Price in January; the chart's first point, which cannot be dragged.
		/// </summary>
		public const double KursJanuar = 100.0;

		private static readonly string[] Monate = { "Januar", "Februar", "März", "April", "Mai" };
		private static readonly Random Zufall = new Random();

		public CostAverageRechner()
		{
			Eingaben = new CostAverageEingaben();
			Ergebnis = new CostAverageErgebnis();
		}

		public CostAverageEingaben Eingaben { get; set; }
		public CostAverageErgebnis Ergebnis { get; private set; }

		public void Berechnen()
		{
			double[] kurse = { KursJanuar, Eingaben.KursFebruar, Eingaben.KursMaerz, Eingaben.KursApril, Eingaben.KursMai };
			bool[] kauf = { true, Eingaben.KaufFebruar, Eingaben.KaufMaerz, Eingaben.KaufApril, Eingaben.KaufMai };
			var erg = new CostAverageErgebnis();
			double[] investitionA = new double[5];
			double[] investitionB = new double[5];
			for (int i = 0; i < 5; i++)
			{
				if (Eingaben.SelectedAuswahl == eCostAverageAuswahl.investiertEinmalig)
					investitionA[i] = i == 0 ? Eingaben.Investition : 0.0;
				else
					investitionA[i] = kauf[i] ? kurse[i] : 0.0;
				investitionB[i] = kauf[i] ? Eingaben.Investition : 0.0;
			}
			erg.AnlegerA = BerechneVariante(kurse, investitionA);
			erg.AnlegerB = BerechneVariante(kurse, investitionB);
			erg.Chart = ErstelleChart(kurse);
			Ergebnis = erg;
		}

		private CostAverageErgebnisVariante BerechneVariante(double[] kurse, double[] investition)
		{
			var v = new CostAverageErgebnisVariante();
			double hoechstwert = 0.0;
			for (int i = 0; i < kurse.Length; i++)
			{
				var zeile = new CostAverageErgebnisZeile();
				zeile.Kurs = kurse[i];
				zeile.Investition = investition[i];
				zeile.Anteil = kurse[i] > 0.0 ? investition[i] / kurse[i] : 0.0;
				v.SummeAnteile += zeile.Anteil;
				v.SummeInvestition += zeile.Investition;
				zeile.SummeAnteile = v.SummeAnteile;
				zeile.Wert = v.SummeAnteile * kurse[i];
				hoechstwert = Math.Max(hoechstwert, zeile.Wert);
				v.Zeilen.Add(zeile);
			}
			v.Durchschnittskurs = v.SummeAnteile > 0.0 ? v.SummeInvestition / v.SummeAnteile : 0.0;
			double wert = v.SummeAnteile * Eingaben.Verkauf;
			hoechstwert = Math.Max(hoechstwert, wert);
			switch (Eingaben.Beitragsoption)
			{
				case eCABeitragsoptionen.Beitragsgarantie:
					wert = Math.Max(wert, v.SummeInvestition);
					break;
				case eCABeitragsoptionen.Hoechststandgarantie:
					wert = Math.Max(wert, hoechstwert * Eingaben.HGProzent / 100.0);
					break;
			}
			v.Verkaufswert = wert;
			v.Gewinn = wert - v.SummeInvestition;
			v.Rendite = v.SummeInvestition > 0.0 ? v.Gewinn / v.SummeInvestition * 100.0 : 0.0;
			return v;
		}

		private BarChartDescription ErstelleChart(double[] kurse)
		{
			var chart = new BarChartDescription();
			var kurs = new BarSequence("Kurs", BarSequence.eBarSequenceOnlineColor.blue);
			kurs.ZusatzCostA = true;
			var achse = new XAxisTextSequence();
			for (int i = 0; i < kurse.Length; i++)
			{
				achse.Add(Monate[i]);
				kurs.Add(kurse[i], "", Monate[i] + ": " + kurse[i].ToString("0.00") + " €");
			}
			achse.Add("Verkauf");
			kurs.Add(Eingaben.Verkauf, "", "Verkauf: " + Eingaben.Verkauf.ToString("0.00") + " €");
			chart.Add(kurs);
			chart.Add(achse);
			chart.ZeigeLegende = false;
			chart.CalculateVerticalValuesList();
			return chart;
		}

		/// <summary>
		/// Puts the inputs back to their start values; the view model recalculates through the
		/// inputs' change events.
		/// </summary>
		public void DoReset()
		{
			Eingaben.Reset();
		}

		/// <summary>
		/// Draws new prices for February to May and the sale, between 20 and 200 (the chart shows
		/// 0 to 300).
		/// </summary>
		public void GenerateRandomRate()
		{
			Eingaben.KursFebruar = ZufallsKurs();
			Eingaben.KursMaerz = ZufallsKurs();
			Eingaben.KursApril = ZufallsKurs();
			Eingaben.KursMai = ZufallsKurs();
			Eingaben.Verkauf = ZufallsKurs();
		}

		private static double ZufallsKurs()
		{
			return Math.Round(20.0 + Zufall.NextDouble() * 180.0);
		}
	}
}
