/*
 * Stores the start and end assets of two persons in four settable doubles with no checks, so
 * negative, zero or NaN values are kept exactly as given.
 */
namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Aufnahmebehälter der Eingaben zum Ermitteln des Zugewinnausgleichs
	/// </summary>
	public sealed class ZugewinnausgleichEingaben
	{
		/// <summary>
		/// Each field starts at 0.0, so an amount never assigned reads as zero.
		/// </summary>
		private double person1Anfangsvermoegen, person2Anfangsvermoegen, person1Endvermoegen, person2Endvermoegen ;

		public ZugewinnausgleichEingaben ( )
		{

		}

		public double Person1Anfangsvermoegen { get => person1Anfangsvermoegen ; set => person1Anfangsvermoegen = value ; }

		public double Person2Anfangsvermoegen { get => person2Anfangsvermoegen ; set => person2Anfangsvermoegen = value ; }

		public double Person1Endvermoegen { get => person1Endvermoegen ; set => person1Endvermoegen = value ; }

		public double Person2Endvermoegen { get => person2Endvermoegen ; set => person2Endvermoegen = value ; }

	}
}
