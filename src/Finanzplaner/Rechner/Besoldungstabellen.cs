using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Pay table viewer: reads the table chosen in the inputs (state and table name) from the
	/// stored pay tables and lays it out as rows per group and columns per step.
	/// </summary>
	public sealed class Besoldungstabellen
	{
		#region Konstruktor
		public Besoldungstabellen()
		{
			this.Eingaben = new BesoldungstabellenEingaben();
			this.Ergebnisse = new BesoldungstabellenErgebnisse();
		}
		#endregion

		#region Properties
		public BesoldungstabellenEingaben Eingaben { get; set; }

		public BesoldungstabellenErgebnisse Ergebnisse { get; set; }
		#endregion

		#region Methoden
		/// <summary>
		/// Fills the results anew. When the state has no table of the chosen name, its newest
		/// table is shown and WichtigerHinweis says so.
		/// </summary>
		public void Berechnen()
		{
			BesoldungstabellenErgebnisse ergebnisse = new BesoldungstabellenErgebnisse();
			Besoldungstabelle tabelle = BesoldungstabellenHelper.GetBesoldungstabelle(this.Eingaben.BundeslandBesoldungstabelle, this.Eingaben.Besoldungstabelle, true);

			ergebnisse.BesoldungstabellenVorhanden = this.Eingaben.EnumItemsBesoldungstabelle;
			ergebnisse.HinweisGueltig = "(gültig ab " + tabelle.GueltigAb.ToString("dd.MM.yyyy") +
				(tabelle.GueltigBis.Year >= 2099 ? "" : " bis " + tabelle.GueltigBis.ToString("dd.MM.yyyy")) + ")";
			ergebnisse.WichtigerHinweis = tabelle.Name == BesoldungstabellenAllConverter.Convert(this.Eingaben.Besoldungstabelle)
				? ""
				: "Für " + BundeslandBesoldungstabelleConverter.Convert(this.Eingaben.BundeslandBesoldungstabelle) + " liegt die Tabelle " +
				  BesoldungstabellenAllConverter.Convert(this.Eingaben.Besoldungstabelle) + " nicht vor; angezeigt wird die Tabelle " + tabelle.Name + ".";

			ergebnisse.BesoldungstabelleA = ErstelleStufentabelle(tabelle.BesoldungstabelleA);
			ergebnisse.BesoldungstabelleC = ErstelleStufentabelle(tabelle.BesoldungstabelleC);
			ergebnisse.BesoldungstabelleR = ErstelleStufentabelle(tabelle.BesoldungstabelleR);
			ergebnisse.BesoldungstabelleW = ErstelleStufentabelle(tabelle.BesoldungstabelleW);
			ergebnisse.BesoldungstabelleB = new List<BesoldungstabellenBEintrag>();
			if (tabelle.BesoldungstabelleB != null)
			{
				foreach (Besoldungsgruppe gruppe in tabelle.BesoldungstabelleB.Gruppen)
				{
					// B groups have a single fixed amount and no steps.
					ergebnisse.BesoldungstabelleB.Add(new BesoldungstabellenBEintrag
					{
						Gruppe = BesoldungsgruppenAllConverter.Convert(gruppe.GruppeEnum),
						WertStufe = gruppe.Werte.Count > 0 ? gruppe.Werte[0] : 0
					});
				}
			}

			ergebnisse.BesoldungstabelleAHelper.AktualisiereSpalten(ergebnisse.BesoldungstabelleA);
			ergebnisse.BesoldungstabelleCHelper.AktualisiereSpalten(ergebnisse.BesoldungstabelleC);
			ergebnisse.BesoldungstabelleRHelper.AktualisiereSpalten(ergebnisse.BesoldungstabelleR);
			ergebnisse.BesoldungstabelleWHelper.AktualisiereSpalten(ergebnisse.BesoldungstabelleW);
			ergebnisse.ZeigeTabelleC = ergebnisse.BesoldungstabelleC.Count > 0 ? eVisibility.Visible : eVisibility.Collapsed;
			ergebnisse.ZeigeTabelleW = ergebnisse.BesoldungstabelleW.Count > 0 ? eVisibility.Visible : eVisibility.Collapsed;
			// W tables with steps (some states pay W 2/W 3 in steps) show the step columns.
			ergebnisse.BesoldungstabelleWZeigeStufen = eVisibility.Collapsed;
			if (tabelle.BesoldungstabelleW != null && tabelle.BesoldungstabelleW.MaxStufe > tabelle.BesoldungstabelleW.MinStufe)
			{
				ergebnisse.BesoldungstabelleWZeigeStufen = eVisibility.Visible;
			}

			ergebnisse.ChartTabelle = ErstelleDiagramm(tabelle.BesoldungstabelleA);
			this.Ergebnisse = ergebnisse;
		}

		/// <summary>
		/// One row per group; the amount of step n goes to WertStufe n, steps a group lacks stay 0.
		/// </summary>
		private static List<BesoldungstabellenAEintrag> ErstelleStufentabelle(Besoldungsordnung ordnung)
		{
			List<BesoldungstabellenAEintrag> zeilen = new List<BesoldungstabellenAEintrag>();
			if (ordnung == null)
			{
				return zeilen;
			}
			foreach (Besoldungsgruppe gruppe in ordnung.Gruppen)
			{
				double[] werte = new double[16];
				for (int i = 0; i < gruppe.Werte.Count; i++)
				{
					int stufe = gruppe.MinStufe + i;
					if (stufe >= 0 && stufe < werte.Length)
					{
						werte[stufe] = gruppe.Werte[i];
					}
				}
				zeilen.Add(new BesoldungstabellenAEintrag
				{
					Gruppe = BesoldungsgruppenAllConverter.Convert(gruppe.GruppeEnum),
					WertStufe0 = werte[0], WertStufe1 = werte[1], WertStufe2 = werte[2], WertStufe3 = werte[3],
					WertStufe4 = werte[4], WertStufe5 = werte[5], WertStufe6 = werte[6], WertStufe7 = werte[7],
					WertStufe8 = werte[8], WertStufe9 = werte[9], WertStufe10 = werte[10], WertStufe11 = werte[11],
					WertStufe12 = werte[12], WertStufe13 = werte[13], WertStufe14 = werte[14], WertStufe15 = werte[15]
				});
			}
			return zeilen;
		}

		/// <summary>
		/// Bar chart of scheme A: per group the pay of its first and of its last step.
		/// </summary>
		private static BarChartDescription ErstelleDiagramm(Besoldungsordnung ordnung)
		{
			BarChartDescription chart = new BarChartDescription();
			BarSequence ersteStufe = new BarSequence("erste Stufe", BarSequence.eBarSequenceOnlineColor.blue);
			BarSequence letzteStufe = new BarSequence("letzte Stufe", BarSequence.eBarSequenceOnlineColor.green);
			XAxisTextSequence achse = new XAxisTextSequence();
			if (ordnung != null)
			{
				foreach (Besoldungsgruppe gruppe in ordnung.Gruppen)
				{
					if (gruppe.Werte.Count == 0) continue;
					string name = BesoldungsgruppenAllConverter.Convert(gruppe.GruppeEnum);
					double erste = gruppe.Werte[0];
					double letzte = gruppe.Werte[gruppe.Werte.Count - 1];
					ersteStufe.Add(erste, "", name + ", Stufe " + gruppe.MinStufe + ": " + erste.toEuroString(eStringFormatZero.value, false), true);
					letzteStufe.Add(letzte, "", name + ", Stufe " + gruppe.MaxStufe + ": " + letzte.toEuroString(eStringFormatZero.value, false), true);
					achse.Add(name);
				}
			}
			chart.Add(achse);
			chart.Add(ersteStufe);
			chart.Add(letzteStufe);
			chart.RemoveEmptyStuff();
			chart.CalculateVerticalValuesList();
			chart.Headline = new ChartHeadline("Grundgehalt Besoldungsordnung A");
			return chart;
		}
		#endregion
	}
}
