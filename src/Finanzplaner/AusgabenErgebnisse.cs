/*
 * Supplies two fixed HTML tooltip texts for the start and end fields of an expense entry, plus a
 * copy method that returns a new instance.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner;

public sealed class AusgabenErgebnisse : ViewModelBase, IDeepCopy<AusgabenErgebnisse> {
	#region Ausgaben

	/// <summary>
	/// Built anew on each read; it says an entered start stays fixed if the desired pension start
	/// changes later.
	/// </summary>
	public string BeginnTTT => "<p>Füllen Sie dieses Feld nur aus, wenn der Zeitpunkt nicht dem Rentenbeginnzeitpunkt entspricht. Durch das Eintragen eines Wertes wird dieser als fest angenommen und ändert sich nicht bei einer nachträglichen Änderung des gewünschten Rentenbeginns.</p><p>Durch Klicken auf die blaue Jahreszahl können Sie alternativ das gewünschte Alter vorgeben.</p>";

	/// <summary>
	/// The end counterpart is tied to the assumed life expectancy.
	/// </summary>
	public string EndeTTT => "<p>Füllen Sie dieses Feld nur aus, wenn der Zeitpunkt nicht dem erwarteten Lebensendezeitpunkt entspricht. Durch das Eintragen eines Wertes wird dieser als fest angenommen und ändert sich nicht bei einer nachträglichen Änderung der vorgegebenen Kapitalverrentungszeitpunktes (fiktive Lebenserwartung).</p><p>Durch Klicken auf die blaue Jahreszahl können Sie alternativ das gewünschte Alter vorgeben.</p>";

	/// <summary>
	/// The class's own members are constant properties, so a fresh instance carries identical
	/// values.
	/// </summary>
	public AusgabenErgebnisse DeepCopy() => new AusgabenErgebnisse();
	#endregion
}
