using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Ausbildung 
    /// </summary>
    public enum eAusbildung
	{
		/// <summary>
		/// Value 0 means nothing was entered. It is different from value 1, which means no
		/// vocational training.
		/// </summary>
		[StringValue("keine Angabe")]
		keineAngabe = 0,
		/// <summary>
		/// keine
		/// </summary>
		[StringValue("keine Berufsausbildung")]
		keineBerufsausbildung = 1,
		/// <summary>
		/// handwerklich
		/// </summary>
		[StringValue("Berufsausbildung (handwerklich)")]
		Berufsausbildung_Handwerklich = 2,
		/// <summary>
		/// kaufmännisch
		/// </summary>
		[StringValue("Berufsausbildung (kaufmännisch)")]
		Berufsausbildung_kaufmaennisch = 3,
		/// <summary>
		/// technisch
		/// </summary>
		[StringValue("Berufsausbildung (technisch)")]
		Berufsausbildung_technisch = 4,
		/// <summary>
		/// sonstige
		/// </summary>
		[StringValue("Berufsausbildung (sonstige)")]
		Berufsausbildung_sonstige = 5,
		/// <summary>
		/// Betriebswirt/Fachwirt
		/// </summary>
		[StringValue("Betriebs-, Fachwirt")]
		Betriebswirt_Fachwirt = 6,
		/// <summary>
		/// Meister
		/// </summary>
		[StringValue("Meister")]
		Meister = 7,
		/// <summary>
		/// Techniker
		/// </summary>
		[StringValue("Techniker")]
		Techniker = 8,
		/// <summary>
		/// Berufsfachschule
		/// </summary>
		[StringValue("Berufsfachschule")]
		Berufsfachschule = 9
	}
}
