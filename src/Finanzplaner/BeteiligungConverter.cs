/*
 * Translates cBeteiligung values to their string values and back, using a list that the static
 * constructor fills once before any member is used; the base-class overrides forward to the static
 * Convert methods.
 */
namespace Finanzplaner
{
	public sealed class BeteiligungConverter : Finanzplaner.Allgemein.EnumConverterBase<cBeteiligung>
	{
		
		public BeteiligungConverter() { }

		public override string ConvertFromBase(int i) => Convert((cBeteiligung)(i));
		public override cBeteiligung ConvertFromBase(string s) => Convert(s);

		/// <summary>
		/// Builds a new list on each access.
		/// </summary>
		public static System.Collections.Generic.List<string> EnumItems => new System.Collections.Generic.List<string> {
			Convert(cBeteiligung.besteht),
			Convert(cBeteiligung.bestehtNicht)
		};
		
		static BeteiligungConverter()
		{
			StringValues = new System.Collections.Generic.List<string>();
			var arrValues = (cBeteiligung[])(System.Enum.GetValues(typeof(cBeteiligung)));
			for (int sValue = 0; sValue <= arrValues.GetUpperBound(0); sValue++)
				StringValues.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(arrValues[sValue]));
		}
		
		/// <summary>
		/// Indexes by the numeric value, so each member's value must equal its position in
		/// declaration order.
		/// </summary>
		public static string Convert(cBeteiligung e) => StringValues[(int)e];

		public static cBeteiligung Convert(string s) => (cBeteiligung)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, StringValues);
		
		private static System.Collections.Generic.List<string> StringValues;
		
	}
}
