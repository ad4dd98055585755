/*
 * Result labels as string constants whose texts equal their member names.
 */
namespace Finanzplaner.SharedEnums.Enums.Extras
{
	public static class eResult
	{
		public const string Success = "Success";
		public const string Error = "Error";
		public const string Failure = "Failure";
	}
}
