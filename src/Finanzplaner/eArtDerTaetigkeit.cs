using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Art der Tätigkeit (kaufmännisch, körperlich)
    /// </summary>
    public enum eArtDerTaetigkeit
	{
		/// <summary>
		/// kaufmännisch
		/// </summary>
		[StringValue("kaufmännisch")]
		kaufmaennisch = 0,
		/// <summary>
		/// körperlich
		/// </summary>
		[StringValue("körperlich")]
		koerplich = 1,

	}

}
