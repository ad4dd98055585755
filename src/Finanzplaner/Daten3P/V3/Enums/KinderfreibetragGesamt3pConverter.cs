/*
 * Translates the child tax allowance setting between the V3 third-party enum and the application's
 * own enum. Both directions are plain switches that pair each of the 45 members with the member of
 * the same name on the other side. Reading (ToKinderfreibetragGesamt) takes a nullable V3 value
 * and falls back to a value the caller passes in. Writing (FromKinderfreibetragGesamt) returns a
 * nullable V3 value. The two directions fail differently: reading throws on a value it does not
 * know, while writing returns null. Adding a member to either enum therefore needs a new case in
 * both switches.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
	/// <summary>
	/// The base class is closed over the V3 enum type. The two methods below are static, so they
	/// need no instance of this class or any state from the base.
	/// </summary>
	public class KinderfreibetragGesamt3pConverter : EnumConverter3PBase<eKinderfreibetragGesamt3P_V3>
	{
		/// <summary>
		/// Does no work of its own; any setup comes from the base class constructor.
		/// </summary>
		public KinderfreibetragGesamt3pConverter()
		{
		}
		
		/// <summary>
		/// Turns an optional V3 allowance value into the application enum. istWert is the value the
		/// caller already holds, and it comes back unchanged when the V3 side supplies nothing.
		/// Callers can therefore pass their current setting and assign the result straight back
		/// without checking for null first.
		/// </summary>
		public static eKinderfreibetragGesamt ToKinderfreibetragGesamt(eKinderfreibetragGesamt3P_V3? kfbGesamt3p, eKinderfreibetragGesamt istWert)
		{
			// The null check has to come before the switch, because reading .Value on an empty
			// Nullable throws InvalidOperationException rather than reaching the default case.
			if (!kfbGesamt3p.HasValue) {
				return istWert;
			}
			
			// The switch works on the unwrapped value, so every case label is a non-nullable V3
			// member.
			switch (kfbGesamt3p.Value) {									
					
				// This first run has 21 members, Freibetrag00 up to Freibetrag100 in steps of five
				// in the name. Each one maps to the member with the same name.
				case eKinderfreibetragGesamt3P_V3.Freibetrag00:
					return eKinderfreibetragGesamt.Freibetrag00;
				case eKinderfreibetragGesamt3P_V3.Freibetrag05:
					return eKinderfreibetragGesamt.Freibetrag05;
				case eKinderfreibetragGesamt3P_V3.Freibetrag10:
					return eKinderfreibetragGesamt.Freibetrag10;
				case eKinderfreibetragGesamt3P_V3.Freibetrag15:
					return eKinderfreibetragGesamt.Freibetrag15;
				case eKinderfreibetragGesamt3P_V3.Freibetrag20:
					return eKinderfreibetragGesamt.Freibetrag20;
				case eKinderfreibetragGesamt3P_V3.Freibetrag25:
					return eKinderfreibetragGesamt.Freibetrag25;
				case eKinderfreibetragGesamt3P_V3.Freibetrag30:
					return eKinderfreibetragGesamt.Freibetrag30;
				case eKinderfreibetragGesamt3P_V3.Freibetrag35:
					return eKinderfreibetragGesamt.Freibetrag35;
				case eKinderfreibetragGesamt3P_V3.Freibetrag40:
					return eKinderfreibetragGesamt.Freibetrag40;
				case eKinderfreibetragGesamt3P_V3.Freibetrag45:
					return eKinderfreibetragGesamt.Freibetrag45;
				case eKinderfreibetragGesamt3P_V3.Freibetrag50:
					return eKinderfreibetragGesamt.Freibetrag50;
				case eKinderfreibetragGesamt3P_V3.Freibetrag55:
					return eKinderfreibetragGesamt.Freibetrag55;
				case eKinderfreibetragGesamt3P_V3.Freibetrag60:
					return eKinderfreibetragGesamt.Freibetrag60;
				case eKinderfreibetragGesamt3P_V3.Freibetrag65:
					return eKinderfreibetragGesamt.Freibetrag65;
				case eKinderfreibetragGesamt3P_V3.Freibetrag70:
					return eKinderfreibetragGesamt.Freibetrag70;
				case eKinderfreibetragGesamt3P_V3.Freibetrag75:
					return eKinderfreibetragGesamt.Freibetrag75;
				case eKinderfreibetragGesamt3P_V3.Freibetrag80:
					return eKinderfreibetragGesamt.Freibetrag80;
				case eKinderfreibetragGesamt3P_V3.Freibetrag85:
					return eKinderfreibetragGesamt.Freibetrag85;
				case eKinderfreibetragGesamt3P_V3.Freibetrag90:
					return eKinderfreibetragGesamt.Freibetrag90;
				case eKinderfreibetragGesamt3P_V3.Freibetrag95:
					return eKinderfreibetragGesamt.Freibetrag95;
				case eKinderfreibetragGesamt3P_V3.Freibetrag100:
					return eKinderfreibetragGesamt.Freibetrag100;
				// The members with the _24 suffix form a second run of 24 names, 00_24 through
				// 23_24, and each is again passed through by name. A V3 member that is missing
				// from either run ends up in the default case below.
				case eKinderfreibetragGesamt3P_V3.Freibetrag00_24:
					return eKinderfreibetragGesamt.Freibetrag00_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag01_24:
					return eKinderfreibetragGesamt.Freibetrag01_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag02_24:
					return eKinderfreibetragGesamt.Freibetrag02_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag03_24:
					return eKinderfreibetragGesamt.Freibetrag03_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag04_24:
					return eKinderfreibetragGesamt.Freibetrag04_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag05_24:
					return eKinderfreibetragGesamt.Freibetrag05_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag06_24:
					return eKinderfreibetragGesamt.Freibetrag06_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag07_24:
					return eKinderfreibetragGesamt.Freibetrag07_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag08_24:
					return eKinderfreibetragGesamt.Freibetrag08_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag09_24:
					return eKinderfreibetragGesamt.Freibetrag09_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag10_24:
					return eKinderfreibetragGesamt.Freibetrag10_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag11_24:
					return eKinderfreibetragGesamt.Freibetrag11_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag12_24:
					return eKinderfreibetragGesamt.Freibetrag12_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag13_24:
					return eKinderfreibetragGesamt.Freibetrag13_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag14_24:
					return eKinderfreibetragGesamt.Freibetrag14_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag15_24:
					return eKinderfreibetragGesamt.Freibetrag15_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag16_24:
					return eKinderfreibetragGesamt.Freibetrag16_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag17_24:
					return eKinderfreibetragGesamt.Freibetrag17_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag18_24:
					return eKinderfreibetragGesamt.Freibetrag18_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag19_24:
					return eKinderfreibetragGesamt.Freibetrag19_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag20_24:
					return eKinderfreibetragGesamt.Freibetrag20_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag21_24:
					return eKinderfreibetragGesamt.Freibetrag21_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag22_24:
					return eKinderfreibetragGesamt.Freibetrag22_24;
				case eKinderfreibetragGesamt3P_V3.Freibetrag23_24:
					return eKinderfreibetragGesamt.Freibetrag23_24;
				default:
					// Reached only by a V3 value that matches none of the 45 cases, for example
					// one cast from an integer. string.Format prints the contained value, so a
					// cast value of 99 with no name produces a message ending in 99. The type is
					// plain System.Exception, so callers can only catch it broadly.
					throw new Exception(string.Format("failed to convert Nullable<eKinderfreibetragGesamt3P_V3>: {0}", kfbGesamt3p));
			}
		}
		
		/// <summary>
		/// Maps the application's allowance value to its V3 counterpart so it can be written out.
		/// The return type is nullable, which lets an unmapped value come back as null rather than
		/// stopping the export.
		/// </summary>
		public static eKinderfreibetragGesamt3P_V3? FromKinderfreibetragGesamt(eKinderfreibetragGesamt kfbGesamt)
		{
			// The cases here match the 45 cases of the reading direction one for one. Any value
			// converted out and then read back with ToKinderfreibetragGesamt returns as the same
			// member.
			switch (kfbGesamt) {
								
				case eKinderfreibetragGesamt.Freibetrag00:
					return eKinderfreibetragGesamt3P_V3.Freibetrag00;
				case eKinderfreibetragGesamt.Freibetrag05:
					return eKinderfreibetragGesamt3P_V3.Freibetrag05;
				case eKinderfreibetragGesamt.Freibetrag10:
					return eKinderfreibetragGesamt3P_V3.Freibetrag10;
				case eKinderfreibetragGesamt.Freibetrag15:
					return eKinderfreibetragGesamt3P_V3.Freibetrag15;
				case eKinderfreibetragGesamt.Freibetrag20:
					return eKinderfreibetragGesamt3P_V3.Freibetrag20;
				case eKinderfreibetragGesamt.Freibetrag25:
					return eKinderfreibetragGesamt3P_V3.Freibetrag25;
				case eKinderfreibetragGesamt.Freibetrag30:
					return eKinderfreibetragGesamt3P_V3.Freibetrag30;
				case eKinderfreibetragGesamt.Freibetrag35:
					return eKinderfreibetragGesamt3P_V3.Freibetrag35;
				case eKinderfreibetragGesamt.Freibetrag40:
					return eKinderfreibetragGesamt3P_V3.Freibetrag40;
				case eKinderfreibetragGesamt.Freibetrag45:
					return eKinderfreibetragGesamt3P_V3.Freibetrag45;
				case eKinderfreibetragGesamt.Freibetrag50:
					return eKinderfreibetragGesamt3P_V3.Freibetrag50;
				case eKinderfreibetragGesamt.Freibetrag55:
					return eKinderfreibetragGesamt3P_V3.Freibetrag55;
				case eKinderfreibetragGesamt.Freibetrag60:
					return eKinderfreibetragGesamt3P_V3.Freibetrag60;
				case eKinderfreibetragGesamt.Freibetrag65:
					return eKinderfreibetragGesamt3P_V3.Freibetrag65;
				case eKinderfreibetragGesamt.Freibetrag70:
					return eKinderfreibetragGesamt3P_V3.Freibetrag70;
				case eKinderfreibetragGesamt.Freibetrag75:
					return eKinderfreibetragGesamt3P_V3.Freibetrag75;
				case eKinderfreibetragGesamt.Freibetrag80:
					return eKinderfreibetragGesamt3P_V3.Freibetrag80;
				case eKinderfreibetragGesamt.Freibetrag85:
					return eKinderfreibetragGesamt3P_V3.Freibetrag85;
				case eKinderfreibetragGesamt.Freibetrag90:
					return eKinderfreibetragGesamt3P_V3.Freibetrag90;
				case eKinderfreibetragGesamt.Freibetrag95:
					return eKinderfreibetragGesamt3P_V3.Freibetrag95;
				case eKinderfreibetragGesamt.Freibetrag100:
					return eKinderfreibetragGesamt3P_V3.Freibetrag100;
				// The _24 run is listed in the same order as in the reading switch, which makes it
				// easy to check the two directions against each other.
				case eKinderfreibetragGesamt.Freibetrag00_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag00_24;
				case eKinderfreibetragGesamt.Freibetrag01_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag01_24;
				case eKinderfreibetragGesamt.Freibetrag02_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag02_24;
				case eKinderfreibetragGesamt.Freibetrag03_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag03_24;
				case eKinderfreibetragGesamt.Freibetrag04_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag04_24;
				case eKinderfreibetragGesamt.Freibetrag05_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag05_24;
				case eKinderfreibetragGesamt.Freibetrag06_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag06_24;
				case eKinderfreibetragGesamt.Freibetrag07_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag07_24;
				case eKinderfreibetragGesamt.Freibetrag08_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag08_24;
				case eKinderfreibetragGesamt.Freibetrag09_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag09_24;
				case eKinderfreibetragGesamt.Freibetrag10_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag10_24;
				case eKinderfreibetragGesamt.Freibetrag11_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag11_24;
				case eKinderfreibetragGesamt.Freibetrag12_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag12_24;
				case eKinderfreibetragGesamt.Freibetrag13_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag13_24;
				case eKinderfreibetragGesamt.Freibetrag14_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag14_24;
				case eKinderfreibetragGesamt.Freibetrag15_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag15_24;
				case eKinderfreibetragGesamt.Freibetrag16_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag16_24;
				case eKinderfreibetragGesamt.Freibetrag17_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag17_24;
				case eKinderfreibetragGesamt.Freibetrag18_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag18_24;
				case eKinderfreibetragGesamt.Freibetrag19_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag19_24;
				case eKinderfreibetragGesamt.Freibetrag20_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag20_24;
				case eKinderfreibetragGesamt.Freibetrag21_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag21_24;
				case eKinderfreibetragGesamt.Freibetrag22_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag22_24;
				case eKinderfreibetragGesamt.Freibetrag23_24:
					return eKinderfreibetragGesamt3P_V3.Freibetrag23_24;
				default:
					// An application value with no V3 counterpart produces null. If that null is
					// later passed to ToKinderfreibetragGesamt, it returns the istWert given there
					// instead of this value.
					return null;
			}
		}
	}
}
