/*
 * Collects chart data: two titles, a source line and three series labels as strings, plus entries
 * that AddElement appends.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
	public sealed class PflegegeldrechnerStatistik
	{
		/// <summary>
		/// Public field set by the constructor, so it starts as an empty list; callers can still
		/// replace it.
		/// </summary>
		public List<PflegegeldrechnerStatistikEintrag> Liste;

		public string Titel1 = "";

		public string Titel2 = "";

		public string Quelle = "";

		public string BeschriftungDatenreihe1 = "";

		public string BeschriftungDatenreihe2 = "";

		public string BeschriftungDatenreihe3 = "";

		public PflegegeldrechnerStatistik()
		{
			Liste = new List<PflegegeldrechnerStatistikEintrag>();
		}

		/// <summary>
		/// wert3 and wert4 default to 0.0; entries keep the order in which they were added.
		/// </summary>
		public void AddElement(string XBeschriftung, double wert1, double wert2, double wert3 = 0.0, double wert4 = 0.0)
		{
			Liste.Add(new PflegegeldrechnerStatistikEintrag(XBeschriftung, wert1, wert2, wert3, wert4));
		}
	}
}
