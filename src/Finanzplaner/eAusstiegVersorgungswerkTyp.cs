using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Art der Versorgung im Versorgungswerk
    /// </summary>
    public enum eAusstiegVersorgungswerkTyp
	{
		/// <summary>
		/// Versorgung durch Kapitalkonto für die Restlaufzeit verzinst
		/// </summary>
		[StringValue("Kapitalkonto")]
		Kapitalkonto = 0,
		/// <summary>
		/// Versorgung durch Rentenzahlungen über die Restlpaufzeit 
		/// </summary>
		[StringValue("Leibrente")]
		Leibrente = 1,
		/// <summary>
		/// Versorgung durch Rentenzahlungen temporär
		/// </summary>
		[StringValue("Zeitrente")]
		Zeitrente = 2
	}
}
