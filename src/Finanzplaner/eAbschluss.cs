using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Existenz einer Altersvorsorge
    /// </summary>
    public enum eAbschluss	// Abschlussvorhandener Vorsorge 
	{
		/// <summary>
		/// Vorsorgevertrag existiert
		/// </summary>
		[StringValue("Ja")]
		ja = 0,
		/// <summary>
		/// noch kein Vorsorgevertrag existiert
		/// </summary>
		[StringValue("Nein")]
		nein = 1,
		/// <summary>
		/// Vorsorgevertrag nicht bestimmt 
		/// </summary>
		[StringValue("offen")]
		offen = 2
	}

}
