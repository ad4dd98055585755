/*
 * Stores Leistungen and Gesamtkosten figures for PG1 through PG5 as get/set properties over
 * private fields. Nothing here computes or derives these values; callers fill and read them.
 */
namespace Finanzplaner.Rechner
{
	using System.Windows;

	public class PflegekostenErgebnisse
	{		
		/// <summary>
		/// Each field defaults to 0.0, so a level that is never set reads as zero, not as missing.
		/// </summary>
		private double leistungenPG1;
		private double leistungenPG2;
		private double leistungenPG3;
		private double leistungenPG4;
		private double leistungenPG5;
		/// <summary>
		/// Each Gesamtkosten field pairs with the Leistungen field of the same PG number, but no
		/// code links or checks them.
		/// </summary>
		private double gesamtkostenPG1;
		private double gesamtkostenPG2;
		private double gesamtkostenPG3;
		private double gesamtkostenPG4;
		private double gesamtkostenPG5;

		public PflegekostenErgebnisse(){}

		/// <summary>
		/// Setters store any double unchanged, including negative values, NaN and infinity.
		/// </summary>
		public double LeistungenPG1 {
            get { return leistungenPG1; } set { leistungenPG1 = value; }
		}
		public double LeistungenPG2 {
            get { return leistungenPG2; } set { leistungenPG2 = value; }
		}
		public double LeistungenPG3 {
            get { return leistungenPG3; } set { leistungenPG3 = value; }
		}
		public double LeistungenPG4 {
            get { return leistungenPG4; } set { leistungenPG4 = value; }
		}
		public double LeistungenPG5 {
            get { return leistungenPG5; } set { leistungenPG5 = value; }
		}
		public double GesamtkostenPG1 {
			get { return gesamtkostenPG1; } set { gesamtkostenPG1 = value; }
		}
		public double GesamtkostenPG2 {
			get { return gesamtkostenPG2; } set { gesamtkostenPG2 = value; }
		}
		public double GesamtkostenPG3 {
			get { return gesamtkostenPG3; } set { gesamtkostenPG3 = value; }
		}
		public double GesamtkostenPG4 {
			get { return gesamtkostenPG4; } set { gesamtkostenPG4 = value; }
		}
		/// <summary>
		/// The getter returns exactly what was last set, or 0.0.
		/// </summary>
		public double GesamtkostenPG5 {
            get { return gesamtkostenPG5; } set { gesamtkostenPG5 = value; }
		}
	}
}
