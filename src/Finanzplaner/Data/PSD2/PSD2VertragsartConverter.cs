/*
 * Maps ePSD2Vertragsart values to display strings and back. Its static constructor fills a name
 * list in the order Enum.GetValues returns. Enum-to-string lookups index that list by the enum's
 * integer value.
 */
namespace Finanzplaner.Data.PSD2
{
	using System;
	using System.Collections.Generic;
	using Finanzplaner.Allgemein;
	using Finanzplaner.Data;

	public sealed class PSD2VertragsartConverter : EnumConverterBase<ePSD2Vertragsart>
	{
		private static List<string> baseStringArray;

		static PSD2VertragsartConverter()
		{
			baseStringArray = new List<string>();
			var stringArray = Enum.GetValues(typeof(ePSD2Vertragsart));
			for (int i = 0; i <= stringArray.GetUpperBound(0); i++)
			{
				baseStringArray.Add(FastStringEnumHelper.stringValueOf((Enum)stringArray.GetValue(i)));
			}
		}

		public PSD2VertragsartConverter() { }

		public override string ConvertFromBase(int i) => Convert((ePSD2Vertragsart)i);

		public override ePSD2Vertragsart ConvertFromBase(string s) => Convert(s);

		private static List<string> enumItems;

		public static List<string> EnumItems
		{
			get
			{
				if (enumItems == null)
				{
					enumItems = new List<string>();
					try
					{
						int i = 0;
						// Counts up until Convert indexes past the end of baseStringArray, which
						// throws. The empty catch ends the loop, and the list is kept from then
						// on.
						while (true)
						{
							enumItems.Add((Convert((ePSD2Vertragsart)i)));
							i++;
						}
					}
					catch { }
				}
				return enumItems;
			}
		}

		public static string Convert(ePSD2Vertragsart e) => baseStringArray[(int)e];

		public static ePSD2Vertragsart Convert(string s)
		{
			// A single Replace pass collapses each pair of spaces, so three spaces become two.
			if (s.Contains("  "))
			{
				s = s.Replace("  ", " ");
			}

			return (ePSD2Vertragsart)FastStringEnumHelper.StringtoEnum(s, baseStringArray);
		}
	}
}
