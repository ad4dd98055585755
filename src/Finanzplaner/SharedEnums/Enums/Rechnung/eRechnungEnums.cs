/*
 * Invoice settings, each kept both as string constants holding stored texts and as numbered enums;
 * comparisons against the strings must match exactly.
 */
namespace Finanzplaner.SharedEnums.Enums.Rechnung
{
	public static class eRechnungPercentFixed
	{
		public const string fixed_product = "fixed_product";
		public const string percent_product = "percent_product";
	}

	/// <summary>
	/// Mirrors eRechnungPercentFixed by name, so Enum.Parse on those strings works; fixed_product
	/// is 0, percent_product is 1.
	/// </summary>
	public enum eRechnungPercentFixedEnum
	{
		fixed_product,
		percent_product
	}

	public static class eRechnungStatus
	{
		public const string Bezahlt = "Bezahlt";
		public const string Offen = "Offen";
	}

	public static class eRechnungTyp
	{
		/// <summary>
		/// The member name lacks an "i", but the value is spelled "InitialRechnung", matching
		/// eRechnungsart.InitialRechnung.
		/// </summary>
		public const string InitalRechnung = "InitialRechnung";
		public const string Rechnung = "Rechnung";
	}

	public static class eRechnungZahlungsart
	{
		/// <summary>
		/// The value contains "Ü", unlike the member name, so plain-ASCII input won't match.
		/// </summary>
		public const string Ueberweisung = "Überweisung";
		public const string Bankeinzug = "Bankeinzug";
	}

	public static class eRechnungZahlungsweise
	{
		public const string Jaehrlich = "Jährlich";
		public const string Monatlich = "Monatlich";
	}

	public static class eRechnungsEinstellung
	{
		public const string Buchhaltung = "Buchhaltung";
	}

	public enum eRechnungsart
	{
		Rechnung = 0,
		InitialRechnung = 1
	};

	public enum eZahlungsweise
	{
		monatlich = 0,
		/// <summary>
		/// The identifier contains an umlaut, so it is not equal to
		/// eRechnungZahlungsweise.Jaehrlich's text by name.
		/// </summary>
		jährlich = 1
	};
}
