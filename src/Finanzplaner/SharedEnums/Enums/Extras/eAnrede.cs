/*
 * Salutation texts kept as string constants; KeineAnrede holds "Keine Anrede", with a space.
 */
namespace Finanzplaner.SharedEnums.Enums.Extras
{
	public static class eAnrede
	{
		public const string Herr = "Herr";
		public const string Frau = "Frau";
		public const string Firma = "Firma";
		public const string Divers = "Divers";
		public const string KeineAnrede = "Keine Anrede";
	}
}
