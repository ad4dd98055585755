/*
 * Lists the kinds of statutory and occupational old-age provision a person can hold; each member
 * carries a German label through the StringValue attribute from Finanzplaner.Allgemein.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
	/// <summary>
	/// Every member has an explicit number from 0 to 10 with no gaps, so a member keeps its number
	/// even if the lines are reordered.
	/// </summary>
	public enum eGesetzlicheAltersvorsorge3P
	{
		[StringValue("Gesetzliche Altersrente")]
		GesetzlicheAltersrente = 0,
		[StringValue("Gesetzliche Altersrente (freiwilliger Beitrag)")]
		GesetzlicheAltersrenteFreiwilligerBeitrag = 1,
		[StringValue("Beamtenpension")]
		Beamtenpension = 2,
		[StringValue("Landwirtschaftliche Alterskasse")]
		LandwirtschaftlicheAlterskasse = 3,
		[StringValue("Berufsständische Versorgung")]
		BerufsstaendigeVersorgung = 4,
		/// <summary>
		/// Same kind of provision as BerufsstaendigeVersorgung (4), kept as a separate value so the
		/// older taxation rule up to 2004 can be told apart.
		/// </summary>
		[StringValue("Berufsständische Versorgung (alte Besteuerung bis 2004)")]
		BerufsstaendigeVersorgung_alt = 5,
		[StringValue("Seekasse")]
		Seekasse = 6,
		[StringValue("Zusatzversorgung Öffentlicher Dienst")]
		ZusatzversorgungOeffentlicherDienst = 7,
		[StringValue("Zusatzversorgung Öffentlicher Dienst (Nachgelagert Besteuert))")]
		ZusatzversorgungOeffentlicherDienstNachgelagerteBesteuerung = 8,
		[StringValue("Knappschaft")]
		Knappschaft =9,
		[StringValue("Künstlersozialkasse")]
		Kuenstlersozialkasse = 10
	}
}
