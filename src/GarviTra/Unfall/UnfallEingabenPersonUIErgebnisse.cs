/*
 * Holds two display flags, one for child inputs and one for adult inputs.
 */
namespace GarviTra.Unfall
{
	public sealed class UnfallEingabenPersonUIErgebnisse
	{
		public bool ZeigeEingabenKind { get; set; }

		public bool ZeigeEIngabenErwachsener { get; set; }
	}
}
