using System;
using System.Collections.Generic;

namespace Finanzplaner.RechnerOnline
{
	/// <summary>
	/// Das Abschlussergebnis zum Haushalt.
	/// </summary>
	public class ErgebnisseHaushalt
	{
		#region Private member

		private ErgebnissePerson kunde;
		/// <summary>
		/// Null means there is no partner. AbschlussWohnen uses this to choose both the youngest
		/// age and whether to add partner income.
		/// </summary>
		private ErgebnissePerson partner;
		private List<ErgebnisKind> kinder;
		/// <summary>
		/// Null until set, which keeps "not calculated" apart from an actual sum of 0.
		/// </summary>
		private double? summeKindergeld;
		/// <summary>
		/// Same as summeKindergeld: null until set, which keeps "not calculated" apart from 0.
		/// </summary>
		private double? summeKostenStudium;

		#endregion

		#region Constructors

		public ErgebnisseHaushalt()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Das Ergebnis des Kunden.
		/// </summary>
		public ErgebnissePerson Kunde
		{
			get
			{
				return this.kunde;
			}
			set
			{
				this.kunde = value;
			}
		}

		/// <summary>
		/// Das Ergebnis des Partners.
		/// </summary>
		public ErgebnissePerson Partner
		{
			get
			{
				return this.partner;
			}
			set
			{
				this.partner = value;
			}
		}

		/// <summary>
		/// Die Ergebnisseliste der Kinder.
		/// </summary>
		public List<ErgebnisKind> Kinder
		{
			get
			{
				return this.kinder;
			}
			set
			{
				this.kinder = value;
			}
		}

		/// <summary>
		/// Die Summe des Kindergelds über alles.
		/// </summary>
		public double? SummeKindergeld
		{
			get
			{
				return this.summeKindergeld;
			}
			set
			{
				this.summeKindergeld = value;
			}
		}

		/// <summary>
		/// Die Summe der Kosten des Studiums.
		/// </summary>
		public double? SummeKostenStudium
		{
			get
			{
				return this.summeKostenStudium;
			}
			set
			{
				this.summeKostenStudium = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Das Abschlussergebnis einer Person.
	/// </summary>
	public class ErgebnissePerson
	{
		#region Private member

		/// <summary>
		/// AbschlussWohnen compares ages through MonateGesamt, so the customer's Alter must be set
		/// whenever the result is used there.
		/// </summary>
		private Alter alter;
		private Alter regelRentenbeginn;
		/// <summary>
		/// DateTime.MinValue until assigned.
		/// </summary>
		private DateTime regelRentenbeginnZeitpunkt;
		private Alter lebenswerwartung;
		private Alter dauerBisRentenbeginn;
		private Alter dauerBisLebensende;
		/// <summary>
		/// Backs the property Lebensarbeitseinkommen. The field and property names differ.
		/// </summary>
		private double einnahmeArbeit;
		/// <summary>
		/// Backs LebensarbeitseinkommenMitSteigerung.
		/// </summary>
		private double einnahmeArbeitMitSteigerung;
		/// <summary>
		/// Backs Renteneinkommen.
		/// </summary>
		private double einnahmeRente;
		/// <summary>
		/// Backs RenteneinkommenMitSteigerung.
		/// </summary>
		private double einnahmeRenteMitSteigerung;

		#endregion

		#region Constructors

		public ErgebnissePerson()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Das Alter der Person bei Erstellung.
		/// </summary>
		public Alter Alter
		{
			get
			{
				return this.alter;
			}
			set
			{
				this.alter = value;
			}
		}

		/// <summary>
		/// Das Alter Alter der Person an Rentenbeginn.
		/// </summary>
		public Alter RegelRentenbeginn
		{
			get
			{
				return this.regelRentenbeginn;
			}
			set
			{
				this.regelRentenbeginn = value;
			}
		}

		/// <summary>
		/// Der Zeitpunkt bei Regelrentenbeginn.
		/// </summary>
		public DateTime RegelRentenbeginnZeitpunkt
		{
			get
			{
				return this.regelRentenbeginnZeitpunkt;
			}

			set
			{
				this.regelRentenbeginnZeitpunkt = value;
			}
		}

		/// <summary>
		/// Die Lebenserwartung.
		/// </summary>
		public Alter Lebenswerwartung
		{
			get
			{
				return this.lebenswerwartung;
			}

			set
			{
				this.lebenswerwartung = value;
			}
		}

		/// <summary>
		/// Die Dauer bis Rentenbeginn.
		/// </summary>
		public Alter DauerBisRentenbeginn
		{
			get
			{
				return this.dauerBisRentenbeginn;
			}
			set
			{
				this.dauerBisRentenbeginn = value;
			}
		}

		/// <summary>
		/// Die Dauer bis Lebensende.
		/// </summary>
		public Alter DauerBisLebensende
		{
			get
			{
				return this.dauerBisLebensende;
			}
			set
			{
				this.dauerBisLebensende = value;
			}
		}

		/// <summary>
		/// Das Lebensarbeitseinkommen.
		/// </summary>
		public double Lebensarbeitseinkommen
		{
			get
			{
				return this.einnahmeArbeit;
			}
			set
			{
				this.einnahmeArbeit = value;
			}
		}

		/// <summary>
		/// Gibt das Lebensarbeitseinkommen mit Steigerung zurück oder setzt es.
		/// </summary>
		/// <value>Das Lebensarbeitseinkommen mit Steigerung</value>
		public double LebensarbeitseinkommenMitSteigerung
		{
			get
			{
				return this.einnahmeArbeitMitSteigerung;
			}

			set
			{
				this.einnahmeArbeitMitSteigerung = value;
			}
		}

		/// <summary>
		/// Das Renteneinkommen.
		/// </summary>
		public double Renteneinkommen
		{
			get
			{
				return this.einnahmeRente;
			}
			set
			{
				this.einnahmeRente = value;
			}
		}

		/// <summary>
		/// Das Renteneinkommen mit Rechnung Steigerung.
		/// </summary>
		public double RenteneinkommenMitSteigerung
		{
			get
			{
				return this.einnahmeRenteMitSteigerung;
			}
			set
			{
				this.einnahmeRenteMitSteigerung = value;
			}
		}
		#endregion
	}

	/// <summary>
	/// Ein Kind im Ergebnissehaushalt.
	/// </summary>
	public class ErgebnisKind
	{
		#region Private member

		/// <summary>
		/// Null until assigned.
		/// </summary>
		private Alter alter;

		#endregion

		#region Constructors

		public ErgebnisKind()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Das Alter des Kindes.
		/// </summary>
		public Alter Alter
		{
			get
			{
				return this.alter;
			}
			set
			{
				this.alter = value;
			}
		}

		#endregion
	}
}
