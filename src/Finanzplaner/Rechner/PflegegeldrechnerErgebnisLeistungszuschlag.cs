/*
 * Holds a label and a surcharge as two plain strings with no validation, so the surcharge is text,
 * not a number.
 */
namespace Finanzplaner.Rechner
{
	public sealed class PflegegeldrechnerErgebnisLeistungszuschlag
	{
		private string beschriftung;

		private string zuschlag;

		public string Beschriftung
		{
			get
			{
				return beschriftung;
			}
			set
			{
				beschriftung = value;
			}
		}

		/// <summary>
		/// Stored exactly as assigned, including null.
		/// </summary>
		public string Zuschlag
		{
			get
			{
				return zuschlag;
			}
			set
			{
				zuschlag = value;
			}
		}

		public PflegegeldrechnerErgebnisLeistungszuschlag()
		{
		}
	}
}
