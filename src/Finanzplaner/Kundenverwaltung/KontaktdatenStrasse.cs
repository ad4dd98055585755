
/*
 * Holds a street name and house number as two strings, which the constructor initialises to empty
 * rather than null.
 */
namespace Finanzplaner.Kundenverwaltung
{
	public sealed class KontaktdatenStrasse
	{
		private string _Strasse;

		private string _Hausnummer;

		public string Strasse
		{
			get
			{
				return _Strasse;
			}
			set
			{
				_Strasse = value;
			}
		}

		public string Hausnummer
		{
			get
			{
				return _Hausnummer;
			}
			set
			{
				_Hausnummer = value;
			}
		}

		public KontaktdatenStrasse()
		{
			Strasse = string.Empty;
			Hausnummer = string.Empty;
		}
	}
}
