/*
 * Holds every output of the inflation calculator: the year table, period averages and their
 * labels, two charts, example prices, and the results and labels written by Berechnen. Its setters
 * only store values and raise no change notification from this class. Jahre exposes a single list
 * created with the object, and callers fill and clear it in place.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
	public sealed class InflationsrechnerErgebnis : ViewModelBase
	{
		/// <summary>
		/// End year of the table and of the period labels; the calculator sets it to 2023 before
		/// filling Jahre, and it stays 0 until then.
		/// </summary>
		private int letztesJahr;

		/// <summary>
		/// Purchasing power of the start capital after the base loss duration; Kaufkraftverlust2
		/// holds the same after the base plus the additional duration.
		/// </summary>
		private double kaufkraftverlust1;

		private double kaufkraftverlust2;

		/// <summary>
		/// Loss in percent of the start capital, computed as (start − remaining) / start × 100, and
		/// 0 when the start capital is 0.
		/// </summary>
		private double kaufkraftverlust1Prozent;

		private double kaufkraftverlust2Prozent;

		/// <summary>
		/// Amount needed after the base preservation duration to match the desired purchasing
		/// power; ErforderlicheKaufkraft2 holds the same for the extended duration.
		/// </summary>
		private double erforderlicheKaufkraft1;

		private double erforderlicheKaufkraft2;

		/// <summary>
		/// Loss duration plus the additional years, split into whole years and remaining months.
		/// </summary>
		private AlterErgebnis kaufkraftverlustGesamtdauer;

		/// <summary>
		/// Preservation duration plus the same additional years that the loss side uses.
		/// </summary>
		private AlterErgebnis erforderlicheKaufkraftGesamtdauer;

		private string beschriftungKaufkraftverlust1;

		private string beschriftungKaufkraftverlust2;

		private string beschriftungErforderlicheKaufkraft1;

		private string beschriftungErforderlicheKaufkraft2;

		/// <summary>
		/// Visible only when the additional duration has a non-zero month count, otherwise
		/// Collapsed.
		/// </summary>
		private eVisibility zeigeZusaetzlicheJahre;

		private string beschriftung45;

		private string beschriftung30;

		private string beschriftung25;

		private string beschriftung20;

		private string beschriftung15;

		/// <summary>
		/// Arithmetic mean of the last 45 yearly rates in percent; Wert30 through Wert15 hold the
		/// same for the shorter tails.
		/// </summary>
		private double wert45;

		private double wert30;

		private double wert25;

		private double wert20;

		private double wert15;

		/// <summary>
		/// Bars of the discounted price index for each year.
		/// </summary>
		private BarChartDescription chart1;

		/// <summary>
		/// Bars of the raw yearly inflation rate.
		/// </summary>
		private BarChartDescription chart2;

		/// <summary>
		/// Created once and never replaced; the calculator's year lookups rely on its order from
		/// 1962 upward.
		/// </summary>
		private List<InflationsrechnerJahr> jahre = new List<InflationsrechnerJahr>();

		/// <summary>
		/// Replaced as a whole by SetzeBeispiele rather than modified.
		/// </summary>
		private List<InflationSample> inflationSampleList;

		private string inflationSampleBeschreibung;

		private string inflationSampleQuelle;

		public List<InflationsrechnerJahr> Jahre => jahre;

		public int LetztesJahr
		{
			get
			{
				return letztesJahr;
			}
			set
			{
				letztesJahr = value;
			}
		}

		public double Kaufkraftverlust1
		{
			get
			{
				return kaufkraftverlust1;
			}
			set
			{
				kaufkraftverlust1 = value;
			}
		}

		public double Kaufkraftverlust2
		{
			get
			{
				return kaufkraftverlust2;
			}
			set
			{
				kaufkraftverlust2 = value;
			}
		}

		public double Kaufkraftverlust1Prozent
		{
			get
			{
				return kaufkraftverlust1Prozent;
			}
			set
			{
				kaufkraftverlust1Prozent = value;
			}
		}

		public double Kaufkraftverlust2Prozent
		{
			get
			{
				return kaufkraftverlust2Prozent;
			}
			set
			{
				kaufkraftverlust2Prozent = value;
			}
		}

		public AlterErgebnis KaufkraftverlustGesamtdauer
		{
			get
			{
				return kaufkraftverlustGesamtdauer;
			}
			set
			{
				kaufkraftverlustGesamtdauer = value;
			}
		}

		public double ErforderlicheKaufkraft1
		{
			get
			{
				return erforderlicheKaufkraft1;
			}
			set
			{
				erforderlicheKaufkraft1 = value;
			}
		}

		public double ErforderlicheKaufkraft2
		{
			get
			{
				return erforderlicheKaufkraft2;
			}
			set
			{
				erforderlicheKaufkraft2 = value;
			}
		}

		public AlterErgebnis ErforderlicheKaufkraftGesamtdauer
		{
			get
			{
				return erforderlicheKaufkraftGesamtdauer;
			}
			set
			{
				erforderlicheKaufkraftGesamtdauer = value;
			}
		}

		public string BeschriftungKaufkraftverlust1
		{
			get
			{
				return beschriftungKaufkraftverlust1;
			}
			set
			{
				beschriftungKaufkraftverlust1 = value;
			}
		}

		public string BeschriftungKaufkraftverlust2
		{
			get
			{
				return beschriftungKaufkraftverlust2;
			}
			set
			{
				beschriftungKaufkraftverlust2 = value;
			}
		}

		public string BeschriftungErforderlicheKaufkraft1
		{
			get
			{
				return beschriftungErforderlicheKaufkraft1;
			}
			set
			{
				beschriftungErforderlicheKaufkraft1 = value;
			}
		}

		public string BeschriftungErforderlicheKaufkraft2
		{
			get
			{
				return beschriftungErforderlicheKaufkraft2;
			}
			set
			{
				beschriftungErforderlicheKaufkraft2 = value;
			}
		}

		public eVisibility ZeigeZusaetzlicheJahre
		{
			get
			{
				return zeigeZusaetzlicheJahre;
			}
			set
			{
				zeigeZusaetzlicheJahre = value;
			}
		}

		/// <summary>
		/// Text for the 45-year average. Its years end at LetztesJahr, like Wert45, which is taken
		/// from the last 45 entries of Jahre.
		/// </summary>
		public string Beschriftung45
		{
			get
			{
				return beschriftung45;
			}
			set
			{
				beschriftung45 = value;
			}
		}

		public string Beschriftung30
		{
			get
			{
				return beschriftung30;
			}
			set
			{
				beschriftung30 = value;
			}
		}

		public string Beschriftung25
		{
			get
			{
				return beschriftung25;
			}
			set
			{
				beschriftung25 = value;
			}
		}

		public string Beschriftung20
		{
			get
			{
				return beschriftung20;
			}
			set
			{
				beschriftung20 = value;
			}
		}

		public string Beschriftung15
		{
			get
			{
				return beschriftung15;
			}
			set
			{
				beschriftung15 = value;
			}
		}

		public double Wert45
		{
			get
			{
				return wert45;
			}
			set
			{
				wert45 = value;
			}
		}

		public double Wert30
		{
			get
			{
				return wert30;
			}
			set
			{
				wert30 = value;
			}
		}

		public double Wert25
		{
			get
			{
				return wert25;
			}
			set
			{
				wert25 = value;
			}
		}

		public double Wert20
		{
			get
			{
				return wert20;
			}
			set
			{
				wert20 = value;
			}
		}

		public double Wert15
		{
			get
			{
				return wert15;
			}
			set
			{
				wert15 = value;
			}
		}

		public BarChartDescription Chart1
		{
			get
			{
				return chart1;
			}
			set
			{
				chart1 = value;
			}
		}

		public BarChartDescription Chart2
		{
			get
			{
				return chart2;
			}
			set
			{
				chart2 = value;
			}
		}

		/// <summary>
		/// Fixed disclaimer text, identical for every instance.
		/// </summary>
		public string WichtigerHinweis => "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags- und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater.";

		public List<InflationSample> InflationSampleList
		{
			get
			{
				return inflationSampleList;
			}
			set
			{
				inflationSampleList = value;
			}
		}

		public string InflationSampleBeschreibung
		{
			get
			{
				return inflationSampleBeschreibung;
			}
			set
			{
				inflationSampleBeschreibung = value;
			}
		}

		public string InflationSampleQuelle
		{
			get
			{
				return inflationSampleQuelle;
			}
			set
			{
				inflationSampleQuelle = value;
			}
		}

		/// <summary>
		/// Starts with empty durations and an empty example list, so these properties are non-null
		/// before the calculator fills them.
		/// </summary>
		public InflationsrechnerErgebnis()
		{
			KaufkraftverlustGesamtdauer = new AlterErgebnis();
			ErforderlicheKaufkraftGesamtdauer = new AlterErgebnis();
			InflationSampleList = new List<InflationSample>();
		}
	}
}
