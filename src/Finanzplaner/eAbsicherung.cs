using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Gibt an ob Krankenversicherung besteht bzw. wenn besteht der Umfang der Leitstungen (VVaG)
    /// </summary>
    public enum eAbsicherung
	{
		/// <summary>
		/// nicht versichert
		/// </summary>
		[StringValue("nein")]
		nein = 0,
		/// <summary>
		/// teilweise durch GKV/Beihilfe abgesichert
		/// </summary>
		[StringValue("ja - teilweise")]
		jaTeilweise = 1,
		/// <summary>
		/// hundertprozentig durch GKV/Beihilfe abgesichert
		/// </summary>
		[StringValue("ja - komplett")]
		jaKomplett = 2,
	}
}
