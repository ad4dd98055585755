/*
 * Plain holder for parental-allowance results and fixed explanatory texts. Nothing in the class
 * computes a value, so each amount is whatever a caller last assigned, and a fresh instance
 * reports 0 for every amount. Unlike the trade-tax results, the setters raise no change
 * notification, so a view bound to these properties sees new values only when it reads them again.
 * The hint properties return constant German text with embedded \r\n line breaks for display.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
	public sealed class ElterngeldRechnerErgebnisse
	{
		#region Felder

		private double nettogehalt;
		private double geschwisterbonus;
		private double geschwisterbonusOhneErwerbstaetigkeit;
		private double mehrlingsbonus;
		private double elterngeldOhneErwerbstaetigkeit;
		private double elterngeld;
		private double verringerungElterngeldanspruchDurchTaetigkeit;
		private double elterngeldPlusNetto;
		private double vorteilDurchNettogehalt;
		/// <summary>
		/// Stays at the default value of eVisibility until a caller assigns one.
		/// </summary>
		private eVisibility zeigeElterngeldNachNettogehalt;

		#endregion // Felder

		#region Konstruktor

		public ElterngeldRechnerErgebnisse()
		{

		}

		#endregion // Konstruktor

		#region Properties

		public double Nettogehalt
		{
			get
			{
				return this.nettogehalt;
			}
			set
			{
				this.nettogehalt = value;
			}
		}

		public double Geschwisterbonus
		{
			get
			{
				return this.geschwisterbonus;
			}
			set
			{
				this.geschwisterbonus = value;
			}
		}

		public double GeschwisterbonusOhneErwerbstaetigkeit
		{
			get
			{
				return this.geschwisterbonusOhneErwerbstaetigkeit;
			}
			set
			{
				this.geschwisterbonusOhneErwerbstaetigkeit = value;
			}
		}

		public double Mehrlingsbonus
		{
			get
			{
				return this.mehrlingsbonus;
			}
			set
			{
				this.mehrlingsbonus = value;
			}
		}

		public double ElterngeldOhneErwerbstaetigkeit
		{
			get
			{
				return this.elterngeldOhneErwerbstaetigkeit;
			}
			set
			{
				this.elterngeldOhneErwerbstaetigkeit = value;
			}
		}

		public double Elterngeld
		{
			get
			{
				return this.elterngeld;
			}
			set
			{
				this.elterngeld = value;
			}
		}

		public double VerringerungElterngeldanspruchDurchTaetigkeit
		{
			get
			{
				return this.verringerungElterngeldanspruchDurchTaetigkeit;
			}
			set
			{
				this.verringerungElterngeldanspruchDurchTaetigkeit = value;
			}
		}

		public double ElterngeldPlusNetto
		{
			get
			{
				return this.elterngeldPlusNetto;
			}
			set
			{
				this.elterngeldPlusNetto = value;
			}
		}

		public double VorteilDurchNettogehalt
		{
			get
			{
				return this.vorteilDurchNettogehalt;
			}
			set
			{
				this.vorteilDurchNettogehalt = value;
			}
		}

		public eVisibility ZeigeElterngeldNachNettogehalt
		{
			get
			{
				return this.zeigeElterngeldNachNettogehalt;
			}
			set
			{
				this.zeigeElterngeldNachNettogehalt = value;
			}
		}

		/// <summary>
		/// Getter-only and returns the same literal on every call; the 12-month window and the
		/// shifting rule it describes are not applied by any code in this class.
		/// </summary>
		public string HinweisNettoeinkommen
		{
			get
			{
				return "Tragen Sie hier ein, wie hoch Ihr durchschnittliches Nettoeinkommen der letzten 12 Monate\r\nvor der Geburt war. Im Fall von Arbeitsunfähigkeit/Krankheit die durch die Schwangerschaft\r\nbedingt ist verschiebt sich der Zeitraum entsprechend.";
			}
		}

		/// <summary>
		/// The 10% rate and the 75-euro minimum named in this text are not read by any code here,
		/// so changing the rule in a calculation means editing this text separately to keep the two
		/// in line.
		/// </summary>
		public string HinweisGeschwisterbonus
		{
			get
			{
				return "Falls Sie mindestens ein weiteres Kind unter 3 Jahren oder mindestens 2 weitere Kinder unter\r\n6 Jahren haben, wird ein Geschwisterbonus in Höhe 10% des ermittelten Elterngeldes\r\ngewährt. Der Geschwisterbonus beträgt mindestens 75,00 € (§ 2 Abs. 4 BEEG).";
			}
		}

		/// <summary>
		/// The per-child amount is text only; the example follows from it, as triplets are two
		/// further children at 300 each, giving 600.
		/// </summary>
		public string HinweisMehrlingsgeburt
		{
			get
			{
				return "Wenn Sie mehr als ein Kind erwarten wird ein Mehrlingszuschlag von 300,00 € für jedes\r\nweitere Kind gewährt. Bei Drillingen also z. B. 600,00 €.";
			}
		}

		/// <summary>
		/// Paragraphs are separated by \r\n\r\n; the 300 and 1,800 bounds it states are not
		/// enforced anywhere in this class.
		/// </summary>
		public string WichtigerHinweis1
		{
			get
			{
				return "Das Gesetz zum Elterngeld und zur Elternzeit (BEEG) regelt die Höhe und Anspruchsdauer für die Zahlung von Elterngeld. Die Dauer der Auszahlung ist auf 12 Monate begrenzt und kann um zwei Partnermonate auf insgesamt 14 Monate erweitert werden (§ 4 Abs. 3 BEEG). Bei Elterngeld handelt es sich um eine Entgeltersatzleistung, die dem Progressionsvorbehalt unterliegt.\r\n\r\nDie Höhe richtet Sie nach dem durchschnittlichen Nettoeinkommen (NEK) der letzten 12 Monate vor der Geburt. Da minimale Elterngeld liegt bei 300 €, das maximale bei 1.800 € (65% von 2.769,23 €).";
			}
		}

		/// <summary>
		/// The entitlement conditions are dash-prefixed lines joined by \r\n, so they appear as a
		/// list only where the display keeps line breaks.
		/// </summary>
		public string WichtigerHinweis2
		{
			get
			{
				return "Nach § 1 Abs. 1 BEEG hat Anspruch auf Elterngeld, wer\r\n\r\n- einen Wohnsitz oder seinen gewöhnlichen Aufenthalt in Deutschland hat,\r\n- mit seinem Kind in einem Haushalt lebt,\r\n- dieses Kind selbst betreut und erzieht und\r\n- keine oder keine volle Erwerbstätigkeit ausübt.";
			}
		}
		#endregion // Properties
	}
}
