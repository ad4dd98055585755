/*
 * Turns the answers in VollmachtenEingaben into what the results show. Berechnen counts the chosen
 * life areas and sets a visibility flag for each area and document box. It then draws the
 * connector lines through Vebindungswege, sorts each shown document into a wanted or a not-wanted
 * list, and builds a new chart model. Reset and SetzeBeispiel change only the inputs, so the
 * results reflect them only after the next Berechnen.
 */
namespace Finanzplaner.Rechner
{
	public sealed class Vollmachten
	{
		public Vollmachten()
		{
			Eingaben = new VollmachtenEingaben();
			Ergebnisse = new VollmachtenErgebnisse();
		}

		private VollmachtenEingaben _Eingaben;
		public VollmachtenEingaben Eingaben
		{
			get { return _Eingaben; }
			set { _Eingaben = value; }
		}

		private VollmachtenErgebnisse _Ergebnisse;
		public VollmachtenErgebnisse Ergebnisse
		{
			get { return _Ergebnisse; }
			set { _Ergebnisse = value; }
		}

		/// <summary>
		/// Builds a path geometry string, where M moves and L draws a line, for the connectors
		/// above the area boxes. The boxes are 205 wide with 20 between them, so their left edges
		/// fall at multiples of 225. Zero areas draw nothing, and one area draws a single vertical
		/// line.
		/// </summary>
		private void Vebindungswege(int zaehlmerker)
		{
			if (zaehlmerker == 0)
			{
				Ergebnisse.Path = "";
				return;
			}

			if (zaehlmerker == 1)
			{
				Ergebnisse.Path = "M0,0 L0,60";
				return;
			}

			string path = "";

			double _Obenbreit = 205;
			double _Zwischenbreit = 20;
			// Reduces to (zaehlmerker - 1) * 225, the left edge of the last box; for 3 areas it is
			// 450.
			double _GesamtbreitObenrechts = (zaehlmerker - 2) * _Obenbreit + _Obenbreit + (zaehlmerker - 1) * _Zwischenbreit;


			// A horizontal bar at y 30 drops to y 60 at the first and the last box, and a stem
			// rises from its midpoint to y 0; for 3 areas this gives M0,60 L0,30 L450,30 L450,60
			// M225,30 L225,0.
			path = "M0,60 L0,30 L" + _GesamtbreitObenrechts.ToString() + ",30 L" + _GesamtbreitObenrechts.ToString() + ",60";
			path = path + " M" + (_GesamtbreitObenrechts / 2).ToString("0") + ",30 L" + (_GesamtbreitObenrechts / 2).ToString("0") + ",0";

			// The two outer boxes already have their drops, so only inner boxes get one here, each
			// 225 further right; for 3 areas a single drop is added at 225.
			int _merker = zaehlmerker - 2;

			double _abstand = _Obenbreit + _Zwischenbreit;
			for (int i = 0; i < _merker; i++)
			{
				path = path + "M" + _abstand.ToString("0") + ",30 L" + _abstand.ToString("0") + ", 60";

				_abstand = _abstand + _Obenbreit + _Zwischenbreit;

			}

			Ergebnisse.Path = path;
		}
		/// <summary>
		/// Clears only the inputs; the result flags, lists, path and chart stay as the last
		/// Berechnen left them.
		/// </summary>
		public void Reset()
		{
			Eingaben.Zuruecksetzen();
		}

		/// <summary>
		/// After a reset, chooses four areas and five documents and leaves
		/// VertrauenesPersonVorhanden unbekannt. A following Berechnen then shows both
		/// Vorsorgevollmacht and Betreuungsverfügung and the Generalvollmacht box, and lists
		/// Vorsorgevollmacht as not wanted.
		/// </summary>
		public void SetzeBeispiel()
		{
			Eingaben.Zuruecksetzen();
			Eingaben.Alltagsangelegenheiten = true;
			Eingaben.SchwereKrankheitenSterbeProzess = true;
			Eingaben.MinderjaehrigeKinder = true;
			Eingaben.NachlassTestament = true;
			Eingaben.Betreuungsverfuegung = true;
			Eingaben.Patientenverfuegung = true;
			Eingaben.Sorgerechtsverfuegung = true;
			Eingaben.Testament = true;
		}

		public void Berechnen()
		{
			// Both lists are rebuilt on each call, so repeated calls collect no duplicates.
			Ergebnisse.VollmachtenGewünscht.Clear();
			Ergebnisse.VollmachtenNichtGewünscht.Clear();
			// Counts the shown life areas, from 0 to 5; the count drives the Generalvollmacht box,
			// the hint box and the connector path.
			int _zaehlmerker = 0;
			//Krankheit
			if (Eingaben.SchwereKrankheitenSterbeProzess)
			{
				Ergebnisse.ZeigeKrankheitsituation = eVisibility.Visible;
				_zaehlmerker = _zaehlmerker + 1;
				if (Eingaben.Organspende)
				{
					Ergebnisse.ZeigeOrganspendeVerfuegung = eVisibility.Visible;
					Ergebnisse.ZeigeSpacer5 = eVisibility.Visible;
				}
				else
				{
					Ergebnisse.ZeigeOrganspendeVerfuegung = eVisibility.Collapsed;
					Ergebnisse.ZeigeSpacer5 = eVisibility.Collapsed;
				}
			}
			else
			{
				Ergebnisse.ZeigeKrankheitsituation = eVisibility.Collapsed;
				Ergebnisse.ZeigeOrganspendeVerfuegung = eVisibility.Collapsed;
				Ergebnisse.ZeigeSpacer5 = eVisibility.Collapsed;
			}

			if (Eingaben.Alltagsangelegenheiten)
			{
				Ergebnisse.ZeigeAlltagsangelegenheiten = eVisibility.Visible;

				_zaehlmerker = _zaehlmerker + 1;
				// Ja shows only the Vorsorgevollmacht box and Nein only the Betreuungsverfügung
				// box; any other value, such as unbekannt, shows both with the spacer between
				// them.
				switch (Eingaben.VertrauenesPersonVorhanden)
				{
					case eJaNeinUnbekannt.Ja:
						Ergebnisse.ZeigeVorsogeVollmacht = eVisibility.Visible;
						Ergebnisse.ZeigeBetreuungsverfuegung = eVisibility.Collapsed;
						Ergebnisse.ZeigeSpacer4 = eVisibility.Collapsed;
						break;
					case eJaNeinUnbekannt.Nein:
						Ergebnisse.ZeigeVorsogeVollmacht = eVisibility.Collapsed;
						Ergebnisse.ZeigeBetreuungsverfuegung = eVisibility.Visible;
						Ergebnisse.ZeigeSpacer4 = eVisibility.Collapsed;
						break;
					default:
						Ergebnisse.ZeigeVorsogeVollmacht = eVisibility.Visible;
						Ergebnisse.ZeigeBetreuungsverfuegung = eVisibility.Visible;
						Ergebnisse.ZeigeSpacer4 = eVisibility.Visible;
						break;
				}
			}
			else
			{
				// The three document flags set in the switch above keep their earlier values here;
				// the list step below reads them only while this area is visible.
				Ergebnisse.ZeigeAlltagsangelegenheiten = eVisibility.Collapsed;
			}

			if (Eingaben.UnternehmenBetriebVorhanden)
			{
				Ergebnisse.ZeigeUnternehmen = eVisibility.Visible;
				_zaehlmerker = _zaehlmerker + 1;
			}
			else
			{
				Ergebnisse.ZeigeUnternehmen = eVisibility.Collapsed;
			}

			if (Eingaben.MinderjaehrigeKinder)
			{
				Ergebnisse.ZeigeKinder = eVisibility.Visible;
				_zaehlmerker = _zaehlmerker + 1;
			}
			else
			{
				Ergebnisse.ZeigeKinder = eVisibility.Collapsed;
			}

			if (Eingaben.NachlassTestament)
			{
				Ergebnisse.ZeigeNachlassregelung = eVisibility.Visible;
				_zaehlmerker = _zaehlmerker + 1;
			}
			else
			{
				Ergebnisse.ZeigeNachlassregelung = eVisibility.Collapsed;
			}

			// The Generalvollmacht box appears only when at least two areas are chosen.
			if (_zaehlmerker < 2)
			{
				Ergebnisse.ZeigeGeneralvollmacht = eVisibility.Collapsed;
			}
			else
			{
				Ergebnisse.ZeigeGeneralvollmacht = eVisibility.Visible;
			}

			if (_zaehlmerker == 0)
			{
				Ergebnisse.ZeigeHinweis = eVisibility.Visible;
			}
			else
			{
				Ergebnisse.ZeigeHinweis = eVisibility.Collapsed;
			}

			Vebindungswege(_zaehlmerker);

			// Sorting reads the visibility flags set above, so it must come after them. A document
			// is listed only if its box is visible: as wanted when its input flag is set,
			// otherwise as not wanted.
			if (Ergebnisse.ZeigeAlltagsangelegenheiten == eVisibility.Visible)
			{
				if (Ergebnisse.ZeigeBetreuungsverfuegung == eVisibility.Visible)
				{
					if (Eingaben.Betreuungsverfuegung)
					{
						Ergebnisse.VollmachtenGewünscht.Add("Betreuungsverfügung");
					}
					else
					{
						Ergebnisse.VollmachtenNichtGewünscht.Add("Betreuungsverfügung");
					}
				}
				if (Ergebnisse.ZeigeVorsogeVollmacht == eVisibility.Visible)
				{
					if (Eingaben.Vorsorgevollmacht)
					{
						Ergebnisse.VollmachtenGewünscht.Add("Vorsorgevollmacht");
					}
					else
					{
						Ergebnisse.VollmachtenNichtGewünscht.Add("Vorsorgevollmacht");
					}
				}
			}

			if (Ergebnisse.ZeigeKrankheitsituation == eVisibility.Visible)
			{
				if (Eingaben.Patientenverfuegung)
				{
					Ergebnisse.VollmachtenGewünscht.Add("Patientenverfügung");
				}
				else
				{
					Ergebnisse.VollmachtenNichtGewünscht.Add("Patientenverfügung");
				}
			}
			if (Ergebnisse.ZeigeOrganspendeVerfuegung == eVisibility.Visible)
			{
				if (Eingaben.OrganspendeVerfuegung)
				{
					Ergebnisse.VollmachtenGewünscht.Add("Organspendeverfügung");
				}
				else
				{
					Ergebnisse.VollmachtenNichtGewünscht.Add("Organspendeverfügung");
				}
			}
			if (Ergebnisse.ZeigeKinder == eVisibility.Visible)
			{
				if (Eingaben.Sorgerechtsverfuegung)
				{
					Ergebnisse.VollmachtenGewünscht.Add("Sorgerechtsverfügung");
				}
				else
				{
					Ergebnisse.VollmachtenNichtGewünscht.Add("Sorgerechtsverfügung");
				}
			}
			if (Ergebnisse.ZeigeUnternehmen == eVisibility.Visible)
			{
				if (Eingaben.Unternehmervollmacht)
				{
					Ergebnisse.VollmachtenGewünscht.Add("Unternehmervollmacht");
				}
				else
				{
					Ergebnisse.VollmachtenNichtGewünscht.Add("Unternehmervollmacht");
				}
			}
			if (Ergebnisse.ZeigeNachlassregelung == eVisibility.Visible)
			{
				if (Eingaben.Testament)
				{
					Ergebnisse.VollmachtenGewünscht.Add("Testament");
				}
				else
				{
					Ergebnisse.VollmachtenNichtGewünscht.Add("Testament");
				}
			}

			// A new chart model is built on each call and given the inputs and the finished
			// results, so this step stays last.
			Ergebnisse.ChartModel = new VollmachtenChartModel();
			Ergebnisse.ChartModel.BerechneChartWerte(Eingaben, Ergebnisse);
		}

	}
}
