/*
 * Holds the inputs read by ArbeitslosengeldRechner.Berechnen. Unset fields stay 0 or
 * DateTime.MinValue because the constructor sets nothing.
 */
using System;

namespace Finanzplaner.Rechner
{
	public sealed class ArbeitslosengeldRechnerEingaben
	{
		private double _svBrutto;
		private double _sonderzahlung;
		private int _steuerklasse;
		private double _steuerklasseFaktor;
		private double _kinderfreibetrag;
		private DateTime _prognoseDatum;
		public ArbeitslosengeldRechnerEingaben()
		{
		}

		/// <summary>
		/// Passed on as the billing date of the monthly tax calculation.
		/// </summary>
		public DateTime PrognoseDatum
		{
			get
			{
				return _prognoseDatum;
			}
			set
			{
				_prognoseDatum = value;
			}
		}
		/// <summary>
		/// Monthly amount, which the calculator multiplies by twelve.
		/// </summary>
		public double SVBrutto
		{
			get
			{
				return _svBrutto;
			}
			set
			{
				_svBrutto = value;
			}
		}
		/// <summary>
		/// Yearly total, added once to twelve monthly wages.
		/// </summary>
		public double Sonderzahlung
		{
			get
			{
				return _sonderzahlung;
			}
			set
			{
				_sonderzahlung = value;
			}
		}
		public int Steuerklasse
		{
			get
			{
				return _steuerklasse;
			}
			set
			{
				_steuerklasse = value;
			}
		}
		public double SteuerklasseFaktor
		{
			get
			{
				return _steuerklasseFaktor;
			}
			set
			{
				_steuerklasseFaktor = value;
			}
		}
		/// <summary>
		/// Only compared with zero: any other value raises the benefit rate from 60 to 67 percent.
		/// </summary>
		public double Kinderfreibetrag
		{
			get
			{
				return _kinderfreibetrag;
			}
			set
			{
				_kinderfreibetrag = value;
			}
		}
	}
}
