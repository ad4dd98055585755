/*
 * Simulates a bonus savings plan month by month and presents the result as yearly rows, a chart
 * and an Excel sheet. PraemienSparen owns one input object and one result object. Berechen reads
 * the inputs, clears the result and fills Ergebnis.Jahre with one PraemienSparenJahr per full or
 * partial year, then calls ChartErstellen itself. ChartErstellen and ExportToExcel only read
 * Ergebnis.Jahre, so they show nothing until Berechen has run. Interest accrues monthly but is
 * credited together with the yearly premiums and taxes at each year end.
 */
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
	public sealed class PraemienSparen
	{
		public PraemienSparen()
		{
			Eingaben = new PraemienSparenEingaben();
			Ergebnis = new PraemienSparenErgebnis();
		}
		#region Eigenschaften
		public PraemienSparenEingaben Eingaben
		{
			get;
			set;
		}

		public PraemienSparenErgebnis Ergebnis
		{
			get;
			set;
		}
		#endregion
		#region Methoden
		/// <summary>
		/// Resets the amounts, the durations and both Praemien tables, while Steuerart, Bundesland,
		/// Kirchensteuerpfichtig and Sparerfreibetrag keep their values. DauerEinzahlung is set
		/// before DauerBerechnung, so the last assignment leaves the calculation duration at zero
		/// whatever the DauerEinzahlung setter copied.
		/// </summary>
		public void Clear()
		{

			Eingaben.Einmalanlage = 0;
			Eingaben.Sparrate = 0;
			Eingaben.SparrateDynamik = 0;
			Eingaben.SparrateDynamikIntervall = 0;
			Eingaben.Zahlungsweise = eZahlungsweise.Monat;
			Eingaben.DauerEinzahlung= new Alter(0);
			Eingaben.DauerBerechnung = new Alter(0);
			Eingaben.Rendite = 0;
			Eingaben.VariablerZinssatz = false;
			Eingaben.Zinsen.Liste.Clear();
			Eingaben.Praemien.Liste.Clear();
			Eingaben.Notizen = "";
			Eingaben.PraemieZumLaufzeitende = 0;
		}

		/// <summary>
		/// Clear runs first so both tables are empty before the sample premiums and the single
		/// interest entry are added. The DauerEinzahlung setter copies 25 years into the zeroed
		/// DauerBerechnung, which the next line assigns again anyway.
		/// </summary>
		public void SetzeBeispiel()
		{
			Clear();
			Eingaben.Einmalanlage = 0;
			Eingaben.Sparrate = 100;
			Eingaben.SparrateDynamik = 0;
			Eingaben.SparrateDynamikIntervall = 0;
			Eingaben.Zahlungsweise = eZahlungsweise.Monat;
			Eingaben.DauerEinzahlung = new Alter(25);
			Eingaben.DauerBerechnung = new Alter(25);
			Eingaben.VariablerZinssatz = false;
			Eingaben.Rendite = 0.25;
			Eingaben.Praemien.SetzeBeispielPraemien();
			Eingaben.Zinsen.Liste.Clear();
			Eingaben.Zinsen.Liste.Add(new PraemieEintrag(0, 100, 2.5, 0));
			Eingaben.Steuerart = eSteuerart.Abgeltungssteuer;
			Eingaben.PraemieZumLaufzeitende = 20;
		}
		public void Berechen()
		{
			// Zwischenergebnisse in der Liste Zinsen aktualisieren
			for (Int32 i = 0; i < Eingaben.Zinsen.Liste.Count; i++)
			{
				// The first entry has no predecessor, so its Aenderung is left untouched. Each
				// later entry gets the difference to the previous Wert, e.g. 2.5 followed by 3.0
				// gives 0.5.
				if (i > 0)
				{
					Eingaben.Zinsen.Liste[i].Ergebnis.Aenderung = Eingaben.Zinsen.Liste[i].Wert - Eingaben.Zinsen.Liste[i - 1].Wert;
				}
			}

			// Without this, the rows of a previous run would stay in Jahre and SummeJahre would
			// keep accumulating across runs.
			Ergebnis.Clear();

			// This only switches the label, width and visibility of the input form; the rate
			// actually used is chosen further below.
			if (Eingaben.VariablerZinssatz)
			{
				Ergebnis.BeschriftungRenditeEingabe = "variabler Zinssatz";
				Ergebnis.WidthRenditeAbfrage = 160;
				Ergebnis.ZeigeRenditeFestEingabe = eVisibility.Collapsed;
				Ergebnis.ZeigeRenditeVariabelEinagbe = eVisibility.Visible;

			}
			else
			{
				Ergebnis.BeschriftungRenditeEingabe = "variabler Zinssatz / Zinssatz";
				Ergebnis.WidthRenditeAbfrage = 78;
				Ergebnis.ZeigeRenditeFestEingabe = eVisibility.Visible;
				Ergebnis.ZeigeRenditeVariabelEinagbe = eVisibility.Collapsed;
			}

			if (Eingaben.Steuerart == eSteuerart.Abgeltungssteuer)
			{
				Ergebnis.ZeigeSteuerEingaben = eVisibility.Visible;
				// Stored times 100 for display as a percentage, while the loop below applies the
				// unscaled fraction.
				Ergebnis.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(Eingaben.Bundesland, Eingaben.Kirchensteuerpfichtig, true) * 100.0;
			}
			else
			{
				Ergebnis.ZeigeSteuerEingaben = eVisibility.Collapsed;
			}

			double kontostand = Eingaben.Einmalanlage;
			double summeEinzahlung = 0;
			double sparrate = Eingaben.Sparrate;
			Int32 dauer = Eingaben.DauerBerechnung.Jahre;
			// The dates only timestamp the payments recorded in kontoNeu for the effective-rate
			// calculation, and each loop month advances the date by one month.
			Date datum = new Date(2015, 01, 01);
			Kapitalkonto kontoNeu = new Kapitalkonto();

			// Effektivzins beruecksichtigt auch die Berechung von Einmalanlagen
			if (Eingaben.Einmalanlage != 0)
			{
				kontoNeu.AddZahlung(datum, Eingaben.Einmalanlage);
			}

			// Payments fall on months whose index is a multiple of this interval, so the interval
			// must not be zero; an interval of 3 pays in months 0, 3, 6 and so on.
			Int32 zahlungsweiseInterval = ZahlungsweiseConverter.ConvertToMonate(Eingaben.Zahlungsweise);
			Int32 laufzeitMonate = Eingaben.DauerBerechnung.MonateGesamt;
			Int32 beitragszahlungMonate = Eingaben.DauerEinzahlung.MonateGesamt;
			PraemienSparenJahr jahr = new PraemienSparenJahr();
			jahr.KapitalZumJahresBeginn = kontostand;
			jahr.Jahr = 1;

			if (Eingaben.VariablerZinssatz)
			{
				jahr.Zinssatz = Eingaben.Zinsen.GetWert(jahr.Jahr);
			}
			else
			{
				jahr.Zinssatz = Eingaben.Rendite;
			}

			double monatszinsen = 0;
			double zinsumme = 0;
			double praemienUmme = 0;

			// With a calculation duration of zero the loop does not run, no year rows are produced
			// and Ablaufleistung equals Einmalanlage.
			for (Int32 monat = 0; monat < laufzeitMonate; monat++)
			{
				// Zero-based year index, used only for the contribution increase below.
				Int32 y = monat / 12;

				// The contribution is booked before this month's interest is computed, so it
				// already earns interest in the month it is paid.
				if ((monat % zahlungsweiseInterval) == 0)
				{
					jahr.SummeSparrate += sparrate;
					summeEinzahlung += sparrate;
					kontostand += sparrate;
					kontoNeu.AddZahlung(datum, sparrate);
				}

				// Simple monthly interest on the current balance. It is collected in monatszinsen
				// and only added to kontostand at year end, so compounding is yearly. Example: a
				// balance of 1200 at a rate of 2.5 gives 1200 * 2.5 / 12 * 0.01 = 2.50.
				double zinsenDesMonats = (kontostand * jahr.Zinssatz / 12.0) * 0.01;
				monatszinsen += zinsenDesMonats;
				zinsumme += zinsenDesMonats;

				// Runs before the year-end block, so the final bonus is counted in this year's
				// Praemie and credited with it. For example, 20 percent on 30000 paid in adds
				// 6000.
				if (monat == laufzeitMonate - 1)
				{
					// Wenn die Beitragzahlung abgelaufen ist keinen zusaetlichen Bonus zum Beitrag addieren, sondern den Schlussbonus auf die Einzahlungen vergueten
					if (Eingaben.PraemieZumLaufzeitende != 0)
					{
						jahr.Praemie += Eingaben.PraemieZumLaufzeitende * 0.01 * summeEinzahlung;
					}

				}

				// Closes a year after month indices 11, 23, 35 and so on, and also after the last
				// month, so a partial final year still gets its own row.
				if ((monat != 0 && (monat + 1) % 12 == 0) || monat == laufzeitMonate - 1)
				{
					// Only the yearly value is rounded to cents; zinsumme keeps the unrounded
					// monthly sum.
					jahr.Zinsen = Math.Round(monatszinsen, 2);
					monatszinsen = 0;
					jahr.BonusAufSparrate = Eingaben.Praemien.GetWert(jahr.Jahr);
					// The yearly bonus is a percentage of the contributions paid in this year,
					// added to any final bonus already in Praemie. For example, 1200 paid with a
					// bonus of 15 gives 180.
					jahr.Praemie += jahr.SummeSparrate * jahr.BonusAufSparrate * 0.01;
					praemienUmme += jahr.Praemie;
					kontostand += jahr.Zinsen + jahr.Praemie;

					if (Eingaben.Steuerart == eSteuerart.Abgeltungssteuer)
					{
						// Only the credited interest above Sparerfreibetrag is taxed; premiums are
						// not. With Zinsen of 500, a Freibetrag of 300 and a rate of 0.25, the tax
						// is 50.00.
						if (jahr.Zinsen > Eingaben.Sparerfreibetrag)
						{
							Double steuerSatz = Rechengroessen.AbgeltungSteuerSatz(Eingaben.Bundesland, Eingaben.Kirchensteuerpfichtig, true);
							jahr.Steuern = Math.Round((jahr.Zinsen - Eingaben.Sparerfreibetrag) * steuerSatz, 2);
							kontostand -= jahr.Steuern;
						}
					}

					jahr.KapitalAmJahresende = kontostand;
					// Books a notional withdrawal of the whole balance one month later, so the
					// effective rate reflects cancelling the plan at this year end. This entry has
					// to be removed again before later payments are added.
					kontoNeu.AddZahlung(datum.AddMonths(1), -kontostand);
					jahr.Effektivzins = kontoNeu.BestimmeRenditeEU3042();
					// der letzte Eintrag muss geloescht werden, denn der wird bei er Naechsten Rendire Berechnung hinzu addiert
					kontoNeu._zahlungen.RemoveAt(kontoNeu._zahlungen.Count - 1);
					// The same object goes into the list, so the running sums set on the next
					// lines still appear in Jahre. SummeJahre.Add only copies the yearly flows and
					// the latest values, not these sums.
					Ergebnis.Jahre.Add(jahr);
					Ergebnis.SummeJahre.Add(jahr);
					jahr.SummeEinzahlungen = summeEinzahlung;
					jahr.SummeZinsen = zinsumme;
					jahr.SummePreamien = praemienUmme;

					// A fresh object per year keeps the stored rows independent. The next year's
					// number follows from the count of rows already added.
					jahr = new PraemienSparenJahr();
					jahr.KapitalZumJahresBeginn = kontostand;
					jahr.Jahr = Ergebnis.Jahre.Count + 1;
					if (Eingaben.VariablerZinssatz)
					{
						jahr.Zinssatz = Eingaben.Zinsen.GetWert(jahr.Jahr);
					}
					else
					{
						jahr.Zinssatz = Eingaben.Rendite;
					}
					// Sparrate erhoehen

					if (Eingaben.SparrateDynamik != 0)
					{
						if (Eingaben.SparrateDynamikIntervall != 0 && sparrate != 0)
						{
							if (y % Eingaben.SparrateDynamikIntervall == 0)
							{
								sparrate *= 1 + (Eingaben.SparrateDynamik * 0.01);
								sparrate = Math.Round(sparrate, 2);
							}
						}
					}
				}

				// Stops contributions after the last paying month, e.g. 300 paying months leave
				// months 0 to 299 paid. The check runs after the payment, so month 0 is still paid
				// even when DauerEinzahlung is zero.
				if (monat >= beitragszahlungMonate - 1)
				{
					sparrate = 0;
				}

				datum = datum.AddMonths(1);

			}

			// The final balance after all interest, premiums and taxes. ChartErstellen then
			// rebuilds the chart from the new year rows.
			Ergebnis.Ablaufleistung = kontostand;
			ChartErstellen();
		}


		/// <summary>
		/// Builds one bar per year row showing its effective rate, with a multi-line tooltip and x
		/// labels 1 to n. It reads only Ergebnis.Jahre, so it reflects the last Berechen run.
		/// </summary>
		public void ChartErstellen()
		{
			BarChartDescription BarPraemienSparen;
			BarPraemienSparen = new BarChartDescription();

			BarSequence Renditeverlauf = new BarSequence("Effektivzins", BarSequence.eBarSequenceOnlineColor.blue);
			XAxisTextSequence XText = new XAxisTextSequence();

			// Fülle das Balkendiagramm

			for (Int32 j = 0; j < Ergebnis.Jahre.Count; j++)
			{

				String value = "Jahr: " + Ergebnis.Jahre[j].Jahr.ToString() +
							   "\r\nSumme Einzahlungen: " + Ergebnis.Jahre[j].SummeEinzahlungen.toEuroString() +
							   "\r\nAuszahlung: " + Ergebnis.Jahre[j].KapitalAmJahresende.toEuroString() +
							   "\r\nEffektivzins " + Ergebnis.Jahre[j].Effektivzins.toProzentString3();
				Renditeverlauf.Add(Ergebnis.Jahre[j].Effektivzins, "", value, true);

				XText.Add((j + 1).ToString());

			}
			BarPraemienSparen.Add(Renditeverlauf);
			BarPraemienSparen.Add(XText);
			BarPraemienSparen.CalculateVerticalValuesList();
			BarPraemienSparen.RemoveEmptyStuff();
			BarPraemienSparen.Headline = new ChartHeadline("Entwicklung des Effektivzinses über die Laufzeit");
			Ergebnis.Diagramm = BarPraemienSparen;

		}

		/// <summary>
		/// Writes a header row and one row per year into a single worksheet table. Amounts and
		/// rates are exported as formatted strings, not as numbers.
		/// </summary>
		public void ExportToExcel(string filename)
		{
			FipoDataTable resultTable = new FipoDataTable();
			resultTable.TableName = "Prämiensparen";

			resultTable.Rows.Add(new string[] { "Jahr", "Zinssatz", "Bonus", "Kapital zum\r\nJahresanfang", "Summe Sparrate", "Zinsen", "Prämien", "Steuern", "Kapital am\r\nJahresende", "Effektivzins" });
			foreach (PraemienSparenJahr jahresbetrag in this.Ergebnis.Jahre)
			{
				resultTable.Rows.Add(jahresbetrag.Jahr.ToString()							                         ,
									 jahresbetrag.Zinssatz.toProzentString(true)				                         ,
									 jahresbetrag.BonusAufSparrate.toProzentString(true)		                         ,
									 jahresbetrag.KapitalZumJahresBeginn.toEuroString()			                         ,
									 jahresbetrag.SummeSparrate.toEuroString()					                         ,
									 jahresbetrag.Zinsen.toEuroString()							                         ,
									 jahresbetrag.Praemie.toEuroString()						                         ,
									 jahresbetrag.Steuern.toEuroString()						                         ,
									 jahresbetrag.KapitalAmJahresende.toEuroString()			                         ,
									 jahresbetrag.Effektivzins.toProzentString3()			                             );
			}

			List<FipoDataTable> dataTables = new List<FipoDataTable>();
			dataTables.Add(resultTable);
			ExcelHelper.ExportDataTableToWorksheet(dataTables, filename);
		}

		#endregion
	}


	/// <summary>
	/// Holds the outcome of one Berechen run plus display state for the input form. Clear resets
	/// only the calculated values, not the labels and visibility flags.
	/// </summary>
	public sealed class PraemienSparenErgebnis
	{
		public PraemienSparenErgebnis()
		{
			Jahre = new FpList<PraemienSparenJahr>();
			SummeJahre = new PraemienSparenJahr();
		}

		#region Eigenschaften
		public FpList<PraemienSparenJahr> Jahre 
		{
			get;set;
		}

		/// <summary>
		/// Running totals built through PraemienSparenJahr.Add as each year closes.
		/// </summary>
		public PraemienSparenJahr SummeJahre
		{
			get; set;
		}
		public Double Abgeltungssteuersatz
		{
			get; set;
		}

		public Double Ablaufleistung
		{
			get; set;
		}
		public BarChartDescription Diagramm
		{
			get; set;
		}
		#endregion
		#region Methoden
		/// <summary>
		/// Help text whose example starts at 15 and adds 5 per year, reaching 50 in year 15.
		/// </summary>
		public string HiweisEingabePraemie
		{
			get
			{
				return "Tragen Sie hier den Verlauf der prozentualen Prämie auf den Sparbeitrag ein. Tragen Sie dazu\r\n" +
				   "das Anfangs- und Endjahr für die einzelnen Schritte ein. Steigt die Prämie in einem Zeitraum\r\n" +
				   "um einen gleichbleibenden Wert muss in das Feld „Erhöhung pro Jahr“ eingetragen\r\n" +
				   "werden. Der Wert für das erste Jahr wird in das Feld „Prämie in & des Sparbeitrags“\r\n" +
				   "eingetragen. Beispiel:\r\n\r\n" +
				   "von Jahr: 8; bis Jahr; 15; Prämie 15%; Erhöhung Pro Jahr 5%\r\n\r\n" +
					"ergibt:\r\n\r\n" +
					"Jahr 8 ->  15%\r\n" +
					"Jahr 9 ->  20%\r\n" +
					"Jahr 10 -> 25% \r\n" +
					"Jahr 11 -> 30% \r\n" +
					"Jahr 12 -> 35% \r\n" +
					"Jahr 13 -> 40% \r\n" +
					"Jahr 14 -> 45% \r\n" +
					"Jahr 15 -> 50% \r\n";
			}
		}

		public void Clear()
		{
			Jahre.Clear();
			SummeJahre.Clear();
			Ablaufleistung = 0;
			Abgeltungssteuersatz = 0;
		}

		public double WidthRenditeAbfrage { get; set; }

		

		public string BeschriftungRenditeEingabe { get; set; }

		public eVisibility ZeigeRenditeFestEingabe { get; set; }

		public eVisibility ZeigeRenditeVariabelEinagbe { get; set; }

		public eVisibility ZeigeSteuerEingaben { get; set; }


		public String EffektivzinsTTT
		{
			get
			{
				return "Der Effektivzins gibt die Rendite an, die bis zum Schluss des jeweiligen\r\n" +
						"Jahres erwirtschaftet wurde. Dieses ist mit dem Effektivzins des Vertrages\r\n" +
						"gleichzusetzen, wenn dieser zu diesem Zeitpunkt gekündigt worden wäre.";
			}
		}

		public string WichtigerHinweis
		{
			get
			{
				return 	"Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags- und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater."; 
			}
		}
		#endregion
	}

	/// <summary>
	/// One row of the yearly table. Clear resets the money and rate fields but leaves Jahr,
	/// Zinssatz and KapitalZumJahresBeginn unchanged.
	/// </summary>
	public sealed class PraemienSparenJahr
	{
		#region Eigenschaften
		public int Jahr
		{
			get; set;
		}

		public double Zinssatz
		{
			get; set;
		}

		public double BonusAufSparrate
		{
			get; set;
		}

		public double KapitalZumJahresBeginn
		{
			get; set;
		}

		public double SummeSparrate
		{
			get; set;
		}

		public double Zinsen
		{
			get; set;
		}

		public double Praemie
		{
			get; set;
		}

		public double Steuern
		{
			get; set;
		}

		public double KapitalAmJahresende
		{
			get; set;
		}

		public double Effektivzins
		{
			get; set;
		}
		public double SummeEinzahlungen
		{
			get; set;
		}
		public double SummeZinsen
		{
			get; set;
		}
		public double SummePreamien
		{
			get; set;
		}
		#endregion
		#region Methoden
			public void Clear()
		{
			this.Zinsen					= 0.00;
			this.BonusAufSparrate		= 0.00;
			this.SummeSparrate			= 0.00;
			this.Praemie				= 0.00; 
			this.KapitalAmJahresende	= 0.00; 
			this.Effektivzins			= 0.00; 
			this.Steuern				= 0.00;
			this.SummeEinzahlungen		= 0.00;
			this.SummeZinsen			= 0.00;
			this.SummePreamien			= 0.00;
		}

			/// <summary>
			/// Sums the yearly flows (Zinsen, SummeSparrate, Praemie, Steuern). KapitalAmJahresende
			/// and Effektivzins are taken from source, so the totals carry the latest year's
			/// end-of-period values.
			/// </summary>
			public void Add(PraemienSparenJahr source)
			{
				this.Zinsen					+= source.Zinsen;
				this.SummeSparrate			+= source.SummeSparrate;
				this.Praemie				+= source.Praemie;
				this.Steuern				+= source.Steuern;
				this.KapitalAmJahresende	= source.KapitalAmJahresende;
				this.Effektivzins			= source.Effektivzins;
			}
		#endregion
	}
}
