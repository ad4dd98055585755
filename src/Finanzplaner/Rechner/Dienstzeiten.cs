/*
 * Declares an empty sealed class that holds no state and has only a parameterless constructor.
 */
namespace Finanzplaner.Rechner
{
	public sealed class Dienstzeiten
	{
		public Dienstzeiten()
		{
		}
	}
}
