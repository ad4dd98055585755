/*
 * Builds an inflation calculator from a table of yearly rates and computes purchasing-power
 * figures from user inputs. The constructor first fills the example prices. It then fills
 * Ergebnis.Jahre with one entry per year from 1962 to LetztesJahr, each entry's price indices
 * chained from the entry before it. From that list it computes period averages over its tail and
 * builds two bar charts. Berechnen runs separately: it reads Eingaben and writes the
 * purchasing-loss and purchasing-preservation results and their labels into Ergebnis. The Get
 * methods find a year by its offset in Jahre, so they rely on the list starting at 1962 and having
 * no gaps.
 */
using System.Collections.Generic;
using A;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
	public sealed class Inflationsrechner
	{
		/// <summary>
		/// Input model read only by Berechnen; the constructor overwrites several of its defaults
		/// after creating it.
		/// </summary>
		private InflationsrechnerEingabe eingaben;

		/// <summary>
		/// Receives both the year table, averages and charts built once in the constructor and the
		/// results of each Berechnen run; nothing in this class refills Jahre or the charts later.
		/// </summary>
		private InflationsrechnerErgebnis ergebnis;

		private const int ErstesJahr = 1962;

		/// <summary>
		/// Drives the example description. 2022 gives "volle 22 Jahre".
		/// </summary>
		private const int BezugsJahr = 2022;

		public InflationsrechnerEingabe Eingaben
		{
			get
			{
				return eingaben;
			}
			set
			{
				eingaben = value;
			}
		}

		public InflationsrechnerErgebnis Ergebnis
		{
			get
			{
				return ergebnis;
			}
			set
			{
				ergebnis = value;
			}
		}

		/// <summary>
		/// Order matters here: Ergebnis must exist before SetzeBeispiele writes into it, Jahre must
		/// be filled before the averages and labels are computed, and the charts are built last
		/// from the finished list.
		/// </summary>
		public Inflationsrechner()
		{
			Eingaben = new InflationsrechnerEingabe();
			Ergebnis = new InflationsrechnerErgebnis();
			SetzeBeispiele();
			// Clearing makes 1962 the first entry, which FuegeJahrHinzu gives the base index of
			// 100 and which the Get methods treat as index 0.
			Ergebnis.Jahre.Clear();
			Ergebnis.LetztesJahr = 2023;
			// The inclusive range 1962 to 2023 yields 62 entries; Rechengroessen.Inflationsrate
			// supplies each year's rate, which FuegeJahrHinzu treats as a percentage.
			for (int jahr = 1962; jahr <= Ergebnis.LetztesJahr; jahr++)
			{
				FuegeJahrHinzu(jahr, Rechengroessen.Inflationsrate(jahr));
			}
			// These assignments go through the input setters, which only act on a changed value.
			// The KaufkraftverlustJahre assignment also stores a DeepCopy of its 25 years in
			// KaufkrafterhaltJahre, so the loss and preservation durations match afterwards.
			Eingaben.KaufkrafterhaltGewuenschteKaufkraft = 1000.0;
			Eingaben.KaufkrafterhaltInflationsrate = 2.5;
			Eingaben.KaufkrafterhaltJahre = new Alter(25);
			Eingaben.KaufkraftverlustStartkapital = 1000.0;
			Eingaben.KaufkraftverlustInflationsrate = 2.5;
			Eingaben.KaufkraftverlustJahre = new Alter(25);
			Eingaben.KaufkraftverlustZusaetzlicheJahre = new Alter(10);
			// The averages read the last N entries of Jahre, so they must run after the loop. The
			// labels end at LetztesJahr as well.
			Ergebnis.Beschriftung45 = ZeitraumBeschriftung(45);
			Ergebnis.Wert45 = DurchschnittlicheInflationsrate(45);
			Ergebnis.Beschriftung30 = ZeitraumBeschriftung(30);
			Ergebnis.Wert30 = DurchschnittlicheInflationsrate(30);
			Ergebnis.Beschriftung25 = ZeitraumBeschriftung(25);
			Ergebnis.Wert25 = DurchschnittlicheInflationsrate(25);
			Ergebnis.Beschriftung20 = ZeitraumBeschriftung(20);
			Ergebnis.Wert20 = DurchschnittlicheInflationsrate(20);
			Ergebnis.Beschriftung15 = ZeitraumBeschriftung(15);
			Ergebnis.Wert15 = DurchschnittlicheInflationsrate(15);
			// Both charts iterate Jahre and the first headline reads its first and last entries,
			// so this call must come after the list is complete.
			ErstelleCharts();
		}

		/// <summary>
		/// Assigns a new list on each call, so repeated calls replace the examples rather than
		/// adding to them; every entry gets BezugsJahr as its year argument.
		/// </summary>
		public void SetzeBeispiele()
		{
			int iD = BezugsJahr;
			Ergebnis.InflationSampleList = new List<InflationSample>
			{
				new InflationSample("1 Pizza Margherita", 4.5, iD, 7.0),
				new InflationSample("1 Tasse Cappuccino", 2.5, iD, 3.5),
				new InflationSample("1 Kugel Eis", 1.0, iD, 1.6),
				new InflationSample("1 Brötchen", 0.25, iD, 0.45),
				new InflationSample("1 Hamburger", 1.0, iD, 1.69),
				new InflationSample("1 Liter Superbenzin", 1.95, iD, 1.82),
				new InflationSample("1 Liter Heizöl", 0.78, iD, 1.16),
				new InflationSample("1 Kilowattstunde Strom", 0.27, iD, 0.44),
				new InflationSample("1 Männerhaarschnitt", 15.0, iD, 32.0),
				new InflationSample("1 Handwerkerstd. Elektriker", 38.0, iD, 60.0),
				new InflationSample("Briefporto (bis 20g)", 1.1, iD, 0.85),
				new InflationSample("Bildzeitung", 0.8, iD, 1.2),
				new InflationSample("VW Golf (Startpreis)", 25700.0, iD, 29560.0)
			};
			Ergebnis.InflationSampleBeschreibung = "Betrachtungszeitraum auf volle " + (iD - 2000) + " Jahre; 1 DM = 0,51 € / 1 € = 1,95583 DM";
			Ergebnis.InflationSampleQuelle = "Quellen: Statistisches Bundesamt, Presse";
		}

		/// <summary>
		/// Appends one year and derives its two index values from the last entry already in the
		/// list, so years must be added in ascending order without gaps. Example: with a previous
		/// index of 100 and a rate of 3.0, Kumuliert becomes 100 × 1.03 = 103 and Abgezinst becomes
		/// 100 / 1.03 ≈ 97.09.
		/// </summary>
		private void FuegeJahrHinzu(int jahr, double inflationsrate)
		{
			InflationsrechnerJahr inflationsrechnerJahr = new InflationsrechnerJahr
			{
				Jahr = jahr,
				Inflationsrate = inflationsrate
			};
			// The first entry is the base of 100 for both indices; its own rate is stored but not
			// applied to either index.
			if (Ergebnis.Jahre.Count == 0)
			{
				inflationsrechnerJahr.VerbraucherPreisIndexAbgezinst = 100.0;
				inflationsrechnerJahr.VerbraucherPreisIndexKumuliert = 100.0;
			}
			else
			{
				inflationsrechnerJahr.VerbraucherPreisIndexKumuliert = Ergebnis.Jahre[Ergebnis.Jahre.Count - 1].VerbraucherPreisIndexKumuliert * (1.0 + inflationsrate * 0.01);
				inflationsrechnerJahr.VerbraucherPreisIndexAbgezinst = Ergebnis.Jahre[Ergebnis.Jahre.Count - 1].VerbraucherPreisIndexAbgezinst / (1.0 + inflationsrate * 0.01);
			}
			Ergebnis.Jahre.Add(inflationsrechnerJahr);
		}

		/// <summary>
		/// Builds two bar charts over the same year axis. Chart1 plots the discounted index and
		/// Chart2 plots the raw yearly rate. Each bar carries a text of the year and the value at
		/// one decimal.
		/// </summary>
		private void ErstelleCharts()
		{
			Ergebnis.Chart1 = new BarChartDescription();
			BarSequence barSequence = new BarSequence("Verbraucherpreisindex", BarSequence.eBarSequenceOnlineColor.blue);
			XAxisTextSequence xAxisTextSequence = new XAxisTextSequence();
			foreach (InflationsrechnerJahr jahr in Ergebnis.Jahre)
			{
				xAxisTextSequence.Add(jahr.Jahr.ToString());
				barSequence.Add(jahr.VerbraucherPreisIndexAbgezinst, "", jahr.Jahr.ToString() + ": " + jahr.VerbraucherPreisIndexAbgezinst.ToString("0.0") + "%");
			}
			Ergebnis.Chart1.Add(barSequence);
			Ergebnis.Chart1.Add(xAxisTextSequence);
			Ergebnis.Chart1.ShowEuroMuenzen = true;
			Ergebnis.Chart1.ZeigeLegende = false;
			Ergebnis.Chart1.RemoveEmptyStuff();
			Ergebnis.Chart1.StringFormat = FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.Prozent1;
			// Reads Jahre[0] and the last entry, so Jahre must not be empty here; the year span in
			// the title follows the list contents rather than fixed numbers.
			Ergebnis.Chart1.Headline = new ChartHeadline("Entwicklung des abgezinsten Verbraucherpreisindex in der BRD von\r\n" + Ergebnis.Jahre[0].Jahr + " bis " + Ergebnis.Jahre[Ergebnis.Jahre.Count - 1].Jahr + " (Quelle: Statistisches Bundesamt)");
			Ergebnis.Chart1.CalculateVerticalValuesList();
			Ergebnis.Chart2 = new BarChartDescription();
			barSequence = new BarSequence("Verbraucherpreisindex", BarSequence.eBarSequenceOnlineColor.blue);
			xAxisTextSequence = new XAxisTextSequence();
			foreach (InflationsrechnerJahr jahr2 in Ergebnis.Jahre)
			{
				xAxisTextSequence.Add(jahr2.Jahr.ToString());
				barSequence.Add(jahr2.Inflationsrate, "", jahr2.Jahr.ToString() + ": " + jahr2.Inflationsrate.ToString("0.0") + "%");
			}
			Ergebnis.Chart2.Add(barSequence);
			Ergebnis.Chart2.Add(xAxisTextSequence);
			Ergebnis.Chart2.RemoveEmptyStuff();
			Ergebnis.Chart2.Headline = new ChartHeadline("Preisindex für die Lebenshaltung 'Alle privaten Haushalte' (früheres\r\nBundesgebiet bis 1990, ab 1991 Verbraucherpreisindex Bundesrepublik\r\nDeutschland (Quelle: Statistisches Bundesamt)");
			Ergebnis.Chart2.CalculateVerticalValuesList();
			Ergebnis.Chart2.StringFormat = FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.Prozent1;
			Ergebnis.Chart2.ZeigeLegende = false;
		}

		/// <summary>
		/// Plain arithmetic mean of the last anzahlJahre rates, not a compounded rate. With 62
		/// entries and 45 years, the loop runs over indices 17 to 61, that is 1979 to 2023. An
		/// anzahlJahre larger than Jahre.Count gives a negative start index, and the List indexer
		/// then throws.
		/// </summary>
		private double DurchschnittlicheInflationsrate(int anzahlJahre)
		{
			double num = 0.0;
			for (int i = Ergebnis.Jahre.Count - anzahlJahre; i <= Ergebnis.Jahre.Count - 1; i++)
			{
				num += Ergebnis.Jahre[i].Inflationsrate;
			}
			return num / anzahlJahre;
		}

		/// <summary>
		/// First year is LetztesJahr − anzahlJahre + 1, so the range holds exactly anzahlJahre
		/// years. For 15 that gives 2009 to 2023.
		/// </summary>
		private string ZeitraumBeschriftung(int anzahlJahre)
		{
			return anzahlJahre + " Jahre von " + (Ergebnis.LetztesJahr - anzahlJahre + 1) + " bis " + Ergebnis.LetztesJahr;
		}

		/// <summary>
		/// Recomputes every purchasing-power result from Eingaben; results change only when this
		/// runs, since nothing in this class subscribes to Eingaben's change notifications. In each
		/// pair, the second result adds KaufkraftverlustZusaetzlicheJahre to the base duration, and
		/// both the loss side and the preservation side use that same additional duration.
		/// </summary>
		public void Berechnen()
		{
			// The additional-years rows are shown only when the additional duration has a non-zero
			// month count.
			if (Eingaben.KaufkraftverlustZusaetzlicheJahre.MonateGesamt != 0)
			{
				Ergebnis.ZeigeZusaetzlicheJahre = eVisibility.Visible;
			}
			else
			{
				Ergebnis.ZeigeZusaetzlicheJahre = eVisibility.Collapsed;
			}
			// Durations are summed in months and split back into two constructor arguments: 306
			// months give 306 / 12 = 25 and 306 % 12 = 6.
			int num = Eingaben.KaufkraftverlustJahre.MonateGesamt + Eingaben.KaufkraftverlustZusaetzlicheJahre.MonateGesamt;
			Ergebnis.KaufkraftverlustGesamtdauer = new AlterErgebnis(num / 12, num % 12);
			num = Eingaben.KaufkrafterhaltJahre.MonateGesamt + Eingaben.KaufkraftverlustZusaetzlicheJahre.MonateGesamt;
			Ergebnis.ErforderlicheKaufkraftGesamtdauer = new AlterErgebnis(num / 12, num % 12);
			// With UnterjaehrigRechnen the full month count is used; otherwise only the Jahre part
			// times 12 is used, so a duration that yields 306 months here enters as 300.
			if (Eingaben.UnterjaehrigRechnen)
			{
				Ergebnis.Kaufkraftverlust1 = Kapitalberechnung.HeutigeKaufkraft(Eingaben.KaufkraftverlustStartkapital, Eingaben.KaufkraftverlustInflationsrate, Eingaben.KaufkraftverlustJahre.MonateGesamt);
				Ergebnis.Kaufkraftverlust2 = Kapitalberechnung.HeutigeKaufkraft(Eingaben.KaufkraftverlustStartkapital, Eingaben.KaufkraftverlustInflationsrate, Ergebnis.KaufkraftverlustGesamtdauer.MonateGesamt);
			}
			else
			{
				Ergebnis.Kaufkraftverlust1 = Kapitalberechnung.HeutigeKaufkraft(Eingaben.KaufkraftverlustStartkapital, Eingaben.KaufkraftverlustInflationsrate, Eingaben.KaufkraftverlustJahre.Jahre * 12);
				Ergebnis.Kaufkraftverlust2 = Kapitalberechnung.HeutigeKaufkraft(Eingaben.KaufkraftverlustStartkapital, Eingaben.KaufkraftverlustInflationsrate, Ergebnis.KaufkraftverlustGesamtdauer.Jahre * 12);
			}
			// A zero start capital would divide by zero and produce NaN or infinity in double
			// arithmetic, so both percentages fall back to 0. Example: 1000 shrinking to 540 gives
			// (1000 − 540) / 1000 × 100 = 46.
			if (Eingaben.KaufkraftverlustStartkapital != 0.0)
			{
				Ergebnis.Kaufkraftverlust1Prozent = (Eingaben.KaufkraftverlustStartkapital - Ergebnis.Kaufkraftverlust1) / Eingaben.KaufkraftverlustStartkapital * 100.0;
				Ergebnis.Kaufkraftverlust2Prozent = (Eingaben.KaufkraftverlustStartkapital - Ergebnis.Kaufkraftverlust2) / Eingaben.KaufkraftverlustStartkapital * 100.0;
			}
			else
			{
				Ergebnis.Kaufkraftverlust1Prozent = 0.0;
				Ergebnis.Kaufkraftverlust2Prozent = 0.0;
			}
			// The label puts a minus sign in front because the stored percentage is a positive
			// loss.
			Ergebnis.BeschriftungKaufkraftverlust1 = "Kaufkraft in " + Eingaben.KaufkraftverlustJahre.ToString(AlterFormate.JahrenundMonaten) + "; -" + Extensions.toProzentString(Ergebnis.Kaufkraftverlust1Prozent, bInklusiveRelativ: true);
			Ergebnis.BeschriftungKaufkraftverlust2 = "Kaufkraft in " + Ergebnis.KaufkraftverlustGesamtdauer.ToString(AlterFormate.JahrenundMonaten) + "; -" + Extensions.toProzentString(Ergebnis.Kaufkraftverlust2Prozent, bInklusiveRelativ: true);
			if (Eingaben.UnterjaehrigRechnen)
			{
				Ergebnis.ErforderlicheKaufkraft1 = Kapitalberechnung.ErforderlicheKaufkraft(Eingaben.KaufkrafterhaltGewuenschteKaufkraft, Eingaben.KaufkrafterhaltInflationsrate, Eingaben.KaufkrafterhaltJahre.MonateGesamt);
				Ergebnis.ErforderlicheKaufkraft2 = Kapitalberechnung.ErforderlicheKaufkraft(Eingaben.KaufkrafterhaltGewuenschteKaufkraft, Eingaben.KaufkrafterhaltInflationsrate, Ergebnis.ErforderlicheKaufkraftGesamtdauer.MonateGesamt);
			}
			else
			{
				Ergebnis.ErforderlicheKaufkraft1 = Kapitalberechnung.ErforderlicheKaufkraft(Eingaben.KaufkrafterhaltGewuenschteKaufkraft, Eingaben.KaufkrafterhaltInflationsrate, Eingaben.KaufkrafterhaltJahre.Jahre * 12);
				Ergebnis.ErforderlicheKaufkraft2 = Kapitalberechnung.ErforderlicheKaufkraft(Eingaben.KaufkrafterhaltGewuenschteKaufkraft, Eingaben.KaufkrafterhaltInflationsrate, Ergebnis.ErforderlicheKaufkraftGesamtdauer.Jahre * 12);
			}
			// These default to 0 so the labels below can still be formatted when the desired
			// amount is zero.
			double erhaltProzent1 = 0.0;
			double erhaltProzent2 = 0.0;
			if (Eingaben.KaufkrafterhaltGewuenschteKaufkraft != 0.0)
			{
				// Extra percentage needed on top of the desired amount; for example, 1850 required
				// for 1000 gives (1850 − 1000) / 1000 × 100 = 85, shown with a leading plus.
				erhaltProzent1 = (Ergebnis.ErforderlicheKaufkraft1 - Eingaben.KaufkrafterhaltGewuenschteKaufkraft) / Eingaben.KaufkrafterhaltGewuenschteKaufkraft * 100.0;
				erhaltProzent2 = (Ergebnis.ErforderlicheKaufkraft2 - Eingaben.KaufkrafterhaltGewuenschteKaufkraft) / Eingaben.KaufkrafterhaltGewuenschteKaufkraft * 100.0;
			}
			Ergebnis.BeschriftungErforderlicheKaufkraft1 = "Erforderlicher Betrag zum Kaufkrafterhalt in " + Eingaben.KaufkrafterhaltJahre.ToString(AlterFormate.JahrenundMonaten) + "; +" + Extensions.toProzentString(erhaltProzent1, bInklusiveRelativ: true);
			Ergebnis.BeschriftungErforderlicheKaufkraft2 = "Erforderlicher Betrag zum Kaufkrafterhalt in " + Ergebnis.ErforderlicheKaufkraftGesamtdauer.ToString(AlterFormate.JahrenundMonaten) + "; +" + Extensions.toProzentString(erhaltProzent2, bInklusiveRelativ: true);
		}

		/// <summary>
		/// All three getters map a calendar year to a list index by subtracting 1962, so 1962 is
		/// index 0 and 2023 is index 61; a year outside the filled range makes the List indexer
		/// throw ArgumentOutOfRangeException.
		/// </summary>
		public double GetInflationsrate(int jahr)
		{
			return Ergebnis.Jahre[jahr - 1962].Inflationsrate;
		}

		public double GetVerbraucherPreisIndex_Kumuliert(int jahr)
		{
			return Ergebnis.Jahre[jahr - 1962].VerbraucherPreisIndexKumuliert;
		}

		public double GetVerbraucherPreisIndex_Abgezinst(int jahr)
		{
			return Ergebnis.Jahre[jahr - 1962].VerbraucherPreisIndexAbgezinst;
		}
	}
}
