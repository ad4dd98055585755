/*
 * Holds a caption string paired with an fpColor value, both readable and writable through plain
 * properties.
 */
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
	public sealed class ErbfolgergebnisseLegende
	{
		private string beschriftung;

		private fpColor farbe;

		public string Beschriftung
		{
			get
			{
				return beschriftung;
			}
			set
			{
				// Stores the value unchanged without any checks, so null or empty captions are
				// kept as given.
				beschriftung = value;
			}
		}

		public fpColor Farbe
		{
			get
			{
				return farbe;
			}
			set
			{
				farbe = value;
			}
		}
	}
}
