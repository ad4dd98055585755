/*
 * Carries four settable doubles, a Zugewinn and a Zugewinnausgleich per person; nothing here
 * computes or checks them, so values stay as assigned.
 */
namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Transportbelhälter einer Zugewinnausgleichsberechnung.
	/// </summary>
	public sealed class ZugewinnausgleichErgebnis
	{
		/// <summary>
		/// Fields default to 0.0, so an unassigned result reads as zero.
		/// </summary>
		private double person1Zugewinn, person1Zugewinnausgleich, person2Zugewinn, person2Zugewinnausgleich ;

		public ZugewinnausgleichErgebnis ( )
		{
		}

		public double Person1Zugewinn { get => person1Zugewinn ; set => person1Zugewinn = value ; }

		public double Person1Zugewinnausgleich { get => person1Zugewinnausgleich ; set => person1Zugewinnausgleich = value ; }

		public double Person2Zugewinn { get => person2Zugewinn ; set => person2Zugewinn = value ; }

		public double Person2Zugewinnausgleich { get => person2Zugewinnausgleich ; set => person2Zugewinnausgleich = value ; }
	}
}
