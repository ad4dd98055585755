using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.RechnerOnline
{
	/// <summary>
	/// Die Eingaben des Haushalts für die Erstellung eines Abschlusses.
	/// </summary>
	public class EingabenHaushalt
	{
		#region Private member

		private DateTime prognoseDatum;
		private eFamilienstand3P_VI familienstand;
		private EingabePerson kunde;
		/// <summary>
		/// Stays null for a household without a partner. AbschlussWohnen reads it only when the
		/// result also has a partner.
		/// </summary>
		private EingabePerson partner;
		/// <summary>
		/// Never initialised here, so it stays null until assigned. Callers must check for null
		/// before iterating.
		/// </summary>
		private List<EingabeKind> kinder;

		#endregion

		#region Constructos

		public EingabenHaushalt()
		{
			// Defaults to today's date with no time part, so results change from day to day unless
			// the date is set explicitly.
			this.PrognoseDatum = DateTime.Today;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Das Datum der Prognoseberechnung.
		/// </summary>
		public DateTime PrognoseDatum
		{
			get
			{
				return this.prognoseDatum;
			}

			set
			{
				this.prognoseDatum = value;
			}
		}

		/// <summary>
		/// Der Familienstand
		/// </summary>
		public eFamilienstand3P_VI Familienstand
		{
			get
			{
				return this.familienstand;
			}

			set
			{
				this.familienstand = value;
			}
		}

		/// <summary>
		/// Gibt den Kunden zurück oder setzt ihn.
		/// </summary>
		/// <value>Der Kunde.</value>
		public EingabePerson Kunde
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
		/// Gibt den Partner zurück oder setzt ihn.
		/// </summary>
		/// <value>Der Partner.</value>
		public EingabePerson Partner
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
		/// Die Kinder
		/// </summary>
		public List<EingabeKind> Kinder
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

		#endregion
	}

	/// <summary>
	/// Eine Person des Haushalts.
	/// </summary>
	public class EingabePerson
	{
		#region Private member

		private eAnrede3P_VI anrede;
		/// <summary>
		/// DateTime.MinValue until assigned, which gives a very large age in any age calculation.
		/// </summary>
		private DateTime geburtsdatum;
		private eBerufsgruppe3P_VI berufsgruppe;
		/// <summary>
		/// AbschlussWohnen divides the rent by this value (plus the partner's); without any such
		/// income the share is 0.
		/// </summary>
		private double nettoerwerbseinkommen;
		private double renteneinkommen;
		private double einkommenAusBetrieb;

		#endregion

		public EingabePerson()
		{
		}

		#region Properties

		/// <summary>
		/// Gibt die Anrede zurück oder setzt sie.
		/// </summary>
		/// <value>Die Anrede.</value>
		public eAnrede3P_VI Anrede
		{
			get
			{
				return this.anrede;
			}

			set
			{
				this.anrede = value;
			}
		}

		/// <summary>
		/// Gibt das Geburtsdatum zurück oder setzt es.
		/// </summary>
		/// <value>Das Geburtsdatum.</value>
		public DateTime Geburtsdatum
		{
			get
			{
				return this.geburtsdatum;
			}

			set
			{
				this.geburtsdatum = value;
			}
		}

		/// <summary>
		/// Gibt die Berufsgruppe zurück oder setzt sie.
		/// </summary>
		/// <value>Die Berufsgruppe.</value>
		public eBerufsgruppe3P_VI Berufsgruppe
		{
			get
			{
				return this.berufsgruppe;
			}

			set
			{
				this.berufsgruppe = value;
			}
		}

		/// <summary>
		/// Gibt des Nettoerwerbseinkommen zurück oder setzt es.
		/// </summary>
		/// <value>Das Nettoerwerbseinkommen.</value>
		public double Nettoerwerbseinkommen
		{
			get
			{
				return this.nettoerwerbseinkommen;
			}

			set
			{
				this.nettoerwerbseinkommen = value;
			}
		}

		/// <summary>
		/// Gibt das Renteneinkommen zurück oder setzt es.
		/// </summary>
		/// <value>Das Renteneinkommen.</value>
		public double Renteneinkommen
		{
			get
			{
				return this.renteneinkommen;
			}

			set
			{
				this.renteneinkommen = value;
			}
		}

		/// <summary>
		/// Gibt den das Einkommen aus Betrieb zurück oder setzt es.
		/// </summary>
		/// <value>Das Einkommen aus Betrieb.</value>
		public double EinkommenAusBetrieb
		{
			get
			{
				return this.einkommenAusBetrieb;
			}

			set
			{
				this.einkommenAusBetrieb = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Ein Kind im Eingabenhaushalt.
	/// </summary>
	public class EingabeKind
	{
		#region Private memberbr

		/// <summary>
		/// DateTime.MinValue until assigned. For such a child, the 25th birthday in the child
		/// benefit projection lies in the past.
		/// </summary>
		private DateTime geburtsdatum;

		#endregion

		#region Properties

		/// <summary>
		/// Gibt das Geburtsdatum zurück oder setzt es.
		/// </summary>
		/// <value>Das Geburtsdatum.</value>
		public DateTime Geburtsdatum
		{
			get
			{
				return this.geburtsdatum;
			}

			set
			{
				this.geburtsdatum = value;
			}
		}

		#endregion
	}
}
