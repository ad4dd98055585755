using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Baumassnahme
    /// </summary>
    public enum eBaumassnahme
	{
		/// <summary>
		/// keine
		/// </summary>
		[StringValue("keine")]
		keine = 0,
		/// <summary>
		/// im Bau befindlich
		/// </summary>
		[StringValue("im Bau befindlich")]
		imBauBefindlich = 1,
		/// <summary>
		/// Sanierung/Renovierung
		/// </summary>
		[StringValue("Sanierung/Renovierung")]
		SanierungRenovierung = 2

	}

}
