/*
 * Declares a sealed class that holds no state and has an empty constructor.
 */
namespace Steuerelemente
{
	public sealed class fpCProgressbar
	{
		public fpCProgressbar()
		{
		}
	}
}
