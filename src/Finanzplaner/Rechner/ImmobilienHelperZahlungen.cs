/*
 * One per-person slice of a monthly property payment, with its period, starting amount and yearly
 * growth in percent.
 */
using System;

namespace Finanzplaner.Rechner
{
	public class ImmobilienHelperZahlungen
	{
		public eZuordnung Zuordnung;
		public DateTime Beginn;
		public DateTime Ende;
		public double Betrag;
		public double Dynamik;

		public ImmobilienHelperZahlungen()
		{
		}

		/// <summary>
		/// Grows Betrag only over the whole years between the months of Beginn and Ende, ignoring
		/// days: 500 at 2 % over 131 months counts as 10 years, so 500 × 1.02^10 ≈ 609.50.
		/// </summary>
		public double LetzterBeitrag
		{
			get
			{
				if ( Dynamik == 0 )
					return Betrag;
				int monate = Ende.Year * 12 + Ende.Month - Beginn.Year * 12 - Beginn.Month;
				return Betrag * Math.Pow(1 + Dynamik * 0.01, monate / 12);
			}
		}
	}
}
