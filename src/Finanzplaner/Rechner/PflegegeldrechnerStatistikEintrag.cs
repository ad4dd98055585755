/*
 * Holds one chart point: an x-axis label and six numeric values.
 */
namespace Finanzplaner.Rechner
{
	public sealed class PflegegeldrechnerStatistikEintrag
	{
		public string XBeschriftung;

		public double Wert1;

		public double Wert2;

		public double Wert3;

		public double Wert4;

		/// <summary>
		/// The constructor never sets Wert5 or Wert6, so they stay 0.0 unless assigned directly.
		/// </summary>
		public double Wert5;

		public double Wert6;

		public PflegegeldrechnerStatistikEintrag(string xbeschriftung, double wert1, double wert2, double wert3, double wert4)
		{
			XBeschriftung = xbeschriftung;
			Wert1 = wert1;
			Wert2 = wert2;
			Wert3 = wert3;
			Wert4 = wert4;
		}
	}
}
