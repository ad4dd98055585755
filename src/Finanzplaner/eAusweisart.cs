using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Identifikationsausweis (bitte Auswählen, Personalausweis, Reisepass, vorläufiger Pass, sonstige)
    /// </summary>
    public enum eAusweisart
	{
		/// <summary>
		/// Value 0 is the default when no identity document has been chosen.
		/// </summary>
		[StringValue("nicht gesetzt")]
		nichtgesetzt = 0,
		[StringValue("Personalausweis")]
		Personalausweis = 1,
		[StringValue("Reisepass")]
		Reisepass = 2,
		[StringValue("vorläufiger Pass")]
		vorläufigerPass = 3,
		[StringValue("sonstige")]
		sonstige = 4
	}
}
