using System;
using System.Linq;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.RechnerOnline
{
	public class AbschlussWohnen
	{
		public AbschlussWohnen()
		{
		}

		/// <summary>
		/// Annual rent increase in percent. It is passed to Steigerungsrechnung as
		/// SteigerungProzent and also copied into the result.
		/// </summary>
		private static readonly double mietsteigerungPerAnnum = 1.52;

		/// <summary>
		/// Die durchschnittliche Lebenserwartung (bis auf das Jahr genau).
		/// Angesetzt wird immer das Lebensalter der jüngsten Person im Haushalt.
		/// </summary>
		private static readonly int lebenserwartungMaennlich = 81;

		/// <summary>
		/// Die maximale Lebenserwartung.
		/// </summary>
		private static readonly int maximaleLebenserwartung = 110;

		/// <summary>
		/// Erstellt den Abschluss "Wohnen"
		/// </summary>
		/// <returns>Der Abschluss "Wohnen".</returns>
		public AbschlussWohnenErgebnis ErstelleAbschlussWohnen(
			EingabenHaushalt haushalt,
			List<Immobilie3P_VI> immobilien)
		{
			// A null list is treated as empty, so the method returns the "no rented property"
			// result instead of throwing.
			immobilien = immobilien ?? new List<Immobilie3P_VI>();

			// Deferred query that is evaluated again by Any and by both Aggregate calls. It keeps
			// only rented properties whose Mietausgaben is set and not 0.
			var miethaushalt = immobilien.Where(i => i.Eigentumsverhaeltnis == eEigentumsverhaeltnis3P_VI.Miete && i.Mietausgaben.HasValue && i.Mietausgaben != 0);

			// A missing household gives the same result as a household with no rented property.
			if (haushalt == null || !miethaushalt.Any())
			{
				return new AbschlussWohnenErgebnis { KeineGemieteteImmobilie = true };
			}

			// Supplies the ages and shows whether a partner is present. The age and income steps
			// below both depend on it.
			var abschluss = new AbschlussPersoenlicheDaten().ErtselleAbschluss(haushalt);
			// Lebensalter berechnen
			Alter juengstesAlter = JuengstesAlter(abschluss);

			// Lebensende berechnen
			int prognostiziertesLebensende = LebensendeBerechnen(juengstesAlter);

			// Anzahl Monate bis zum Prognoseende
			int monateBisPrognoseende = prognostiziertesLebensende * 12 - juengstesAlter.MonateGesamt;

			// nun kann die Hochrechnung für jede gemietete Immobilie begonnen werden
			var summeMietzahlungen = miethaushalt.Aggregate(0.0, (current, i) => current + i.Mietausgaben.Value);
			// Months from the youngest age to the projected end. For example, 40 years 6 months is
			// 486 months, so 81 * 12 - 486 = 486 months of rent to project.
			var summeMietzahlungenBisLebensende = miethaushalt.Aggregate(0.0, (current, i) => current + Mietzahlungen(i, monateBisPrognoseende));

			// Nun berechnen wir den Anteil der Miete in den Nettoerwerbseinkommen
			double nettoerwerbseinkommen = Nettoerwerbseinkommen(haushalt, abschluss);
			// Without net earned income, e.g. for retirees, the share is 0, not infinity or NaN.
			// Example: rent 900 against income 3000 gives 30.
			double anteilMieteNettoerwerbseinkommen = nettoerwerbseinkommen > 0 ? summeMietzahlungen / nettoerwerbseinkommen * 100 : 0;

			return new AbschlussWohnenErgebnis
				{
					KeineGemieteteImmobilie = false,
					SummeMietzahlungen = summeMietzahlungen,
					SummeMietzahlungenBisLebensende = summeMietzahlungenBisLebensende,
					AnteilMieteNettoerwerbseinkommen = anteilMieteNettoerwerbseinkommen,
					JuengstesAlter = juengstesAlter,
					MietsteigerungPerAnnum = mietsteigerungPerAnnum,
					PrognostiziertesLebensende = prognostiziertesLebensende
				};
		}

		/// <summary>
		/// Von den im Haushalt lebenden Personen ermittelt die Haushaltsfunktion das Lebensalter weniger
		/// fortgeschrittener Jahre.
		/// </summary>
		/// <returns>Das jüngste Alter.</returns>
		private Alter JuengstesAlter(ErgebnisseHaushalt abschlussHaushaltsPersonen)
		{
			// Without a partner the customer's age is always used.
			if (abschlussHaushaltsPersonen.Partner != null)
			{
				// When both ages are equal, the customer's age is returned.
				if (abschlussHaushaltsPersonen.Partner.Alter.MonateGesamt < abschlussHaushaltsPersonen.Kunde.Alter.MonateGesamt)
				{
					return abschlussHaushaltsPersonen.Partner.Alter;
				}
			}

			return abschlussHaushaltsPersonen.Kunde.Alter;
		}

		/// <summary>
		/// Ermittelt das prognostizierte Lebensende in Jahren.
		/// </summary>
		/// <returns>Das Lebensalter bei Lebensende.</returns>
		private int LebensendeBerechnen(Alter juengstesAlter)
		{
			// Ist man bereits 81 Jahre alt, wird die maximale Lebenserwartung von 110 Jahren angenommen,
			// ansonsten die durchschnittliche Lebenserwartung von 81 Jahren
			if (juengstesAlter.Jahre >= lebenserwartungMaennlich)
			{
				// Once the youngest person has reached 81, the end moves to 110. This keeps the
				// month count positive, e.g. age 85 gives 25 more years.
				return maximaleLebenserwartung;
			}

			return lebenserwartungMaennlich;
		}

		/// <summary>
		/// Projects one property's current rent over the given months at mietsteigerungPerAnnum.
		/// The same month count goes into both AnzahlMonate and Laufzeit.
		/// </summary>
		private double Mietzahlungen(Immobilie3P_VI immobilieMiete, int anzahlAnMonatsmieten)
		{
			// Hochrechnung mit der jährlichen Mietsteigerung im Zeitablauf
			return Steigerungsrechnung.Berechne(new SteigerungsParameter
				{
					Betrag = immobilieMiete.Mietausgaben.Value,
					SteigerungProzent = mietsteigerungPerAnnum,
					Intervall = 1,
					AnzahlMonate = anzahlAnMonatsmieten,
					Laufzeit = anzahlAnMonatsmieten
				}, false);
		}

		/// <summary>
		/// Ermittelt die Summe der Nettoerwerbseinkommen.
		/// </summary>
		/// <returns>Die Summe aller Nettoerwerbseinkommen.</returns>
		private double Nettoerwerbseinkommen(EingabenHaushalt eingaben, ErgebnisseHaushalt ausrechnungsHaushalt)
		{
			// Partner income is added only when the result has a partner. In that case
			// eingaben.Partner must be set.
			double nettoerwerbseinkommen = eingaben.Kunde.Nettoerwerbseinkommen;

			if (ausrechnungsHaushalt.Partner != null)
				nettoerwerbseinkommen += eingaben.Partner.Nettoerwerbseinkommen;

			return nettoerwerbseinkommen;
		}
	}

	/// <summary>
	/// When KeineGemieteteImmobilie is true, every other property keeps its default: 0 for numbers,
	/// null for JuengstesAlter.
	/// </summary>
	public class AbschlussWohnenErgebnis
	{
		#region Member

		private bool keineGemieteteImmobilie;
		private double summeMietzahlungen;
		private double summeMietzahlungenBisLebensende;
		private double anteilMieteNettoerwerbseinkommen;
		private Alter juengstesAlter;
		private int prognostiziertesLebensende;
		private double mietsteigerungPerAnnum;

		#endregion

		public AbschlussWohnenErgebnis()
		{
		}

		public bool KeineGemieteteImmobilie
		{
			get
			{
				return this.keineGemieteteImmobilie;
			}
			set
			{
				this.keineGemieteteImmobilie = value;
			}
		}

		public double SummeMietzahlungen
		{
			get
			{
				return this.summeMietzahlungen;
			}
			set
			{
				this.summeMietzahlungen = value;
			}
		}

		public double SummeMietzahlungenBisLebensende
		{
			get
			{
				return this.summeMietzahlungenBisLebensende;
			}
			set
			{
				this.summeMietzahlungenBisLebensende = value;
			}
		}

		public double AnteilMieteNettoerwerbseinkommen
		{
			get
			{
				return this.anteilMieteNettoerwerbseinkommen;
			}
			set
			{
				this.anteilMieteNettoerwerbseinkommen = value;
			}
		}

		public Alter JuengstesAlter
		{
			get
			{
				return this.juengstesAlter;
			}
			set
			{
				this.juengstesAlter = value;
			}
		}

		public int PrognostiziertesLebensende
		{
			get
			{
				return this.prognostiziertesLebensende;
			}
			set
			{
				this.prognostiziertesLebensende = value;
			}
		}

		public double MietsteigerungPerAnnum
		{
			get
			{
				return this.mietsteigerungPerAnnum;
			}
			set
			{
				this.mietsteigerungPerAnnum = value;
			}
		}

		/// <summary>
		/// Hinweis1 ends with "ca." and Hinweis2 starts with "Miete zahlen", so the lifetime rent
		/// amount was meant to go between the two texts.
		/// </summary>
		[Obsolete("Dieses Feld wird ab Version 0.8.0 der Erfassungsstrecke nicht mehr verwendet", false)]
		public string Hinweis1
		{
			get
			{
				return
					"Ausgehend von Ihrer aktuellen Wohnsituation werden Sie im Laufe Ihres Lebens noch ca.";
			}
		}

		[Obsolete("Dieses Feld wird ab Version 0.8.0 der Erfassungsstrecke nicht mehr verwendet", false)]
		public string Hinweis2
		{
			get
			{
				return "Miete zahlen. Sie können diese Ausgaben auch in Eigentum umwandeln.";
			}
		}
	}
}
