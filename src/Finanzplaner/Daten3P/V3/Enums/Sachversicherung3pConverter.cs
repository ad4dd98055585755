/*
 * Translates insurance-line values between the 3P V3 enum eSachversicherung3P_V3 and the program's
 * eVersicherungssparte enum in both directions, and turns a 3P value into display text.
 * ToVersicherungssparte and FromVersicherungssparte are hand-written switches over the same 34
 * members, so each of those members survives a round trip unchanged. The two directions fail
 * differently. Going from 3P to internal throws on a value with no case, while going from internal
 * to 3P returns null. GetString reuses ToVersicherungssparte with Undefiniert as the fallback and
 * passes the result to VersicherungsspartenConverter.Convert.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace Finanzplaner.Daten3P.V3.Enums
{
	/// <summary>
	/// Derives from EnumConverter3PBase closed over the 3P enum; the three conversion methods here
	/// are static and need no instance.
	/// </summary>
	public class Sachversicherung3pConverter : EnumConverter3PBase<eSachversicherung3P_V3>
	{
		/// <summary>
		/// Passes straight to the parameterless base constructor and sets no state of its own.
		/// </summary>
		public Sachversicherung3pConverter()
			: base()
		{
		}

		/// <summary>
		/// Maps a possibly null 3P value to the internal enum. A null input is not an error:
		/// istWert comes back unchanged, which keeps the caller's current value, e.g. (null,
		/// Hausrat) yields Hausrat.
		/// </summary>
		public static eVersicherungssparte ToVersicherungssparte(eSachversicherung3P_V3? sv3p, eVersicherungssparte istWert)
		{
			if (sv3p != null)
			{
				// Each case names its target explicitly instead of casting, so the two enums may
				// differ in numeric values and even in member spelling without breaking the
				// mapping.
				switch (sv3p)
				{
					case eSachversicherung3P_V3.PrivatHaftpflicht:
						return eVersicherungssparte.PrivatHaftpflicht;
					case eSachversicherung3P_V3.TierhalterHaftpflicht:
						return eVersicherungssparte.TierhalterHaftpflicht;
					case eSachversicherung3P_V3.Betreiberhaftpflicht:
						return eVersicherungssparte.Betreiberhaftpflicht;
					case eSachversicherung3P_V3.JagdHaftpflicht:
						return eVersicherungssparte.JagdHaftpflicht;
					case eSachversicherung3P_V3.BauherrenHP:
						return eVersicherungssparte.BauherrenHP;
					case eSachversicherung3P_V3.GewaesserschadenHaftpflicht:
						// The internal member is named GewaesserschadenHaftplficht, unlike the 3P
						// side, so this pair must be kept in step with the matching case in
						// FromVersicherungssparte.
						return eVersicherungssparte.GewaesserschadenHaftplficht;
					case eSachversicherung3P_V3.HausGrundHP:
						return eVersicherungssparte.HausGrundHP;
					case eSachversicherung3P_V3.BerufHP:
						return eVersicherungssparte.BerufHP;
					case eSachversicherung3P_V3.DienstHP:
						return eVersicherungssparte.DienstHP;
					case eSachversicherung3P_V3.GewerbeHP:
						return eVersicherungssparte.GewerbeHP;
					case eSachversicherung3P_V3.KFZ:
						return eVersicherungssparte.KFZ;
					case eSachversicherung3P_V3.Wassersporthaftpflicht:
						return eVersicherungssparte.Wassersporthaftpflicht;
					case eSachversicherung3P_V3.Luftfahrthaftpflicht:
						return eVersicherungssparte.Luftfahrthaftpflicht;
					case eSachversicherung3P_V3.Wohngebaeudeversicherung:
						return eVersicherungssparte.Wohngebaeudeversicherung;
					case eSachversicherung3P_V3.Hausrat:
						return eVersicherungssparte.Hausrat;
					case eSachversicherung3P_V3.Vermoegensschadenhaftpflicht:
						return eVersicherungssparte.Vermoegensschadenhaftpflicht;
					case eSachversicherung3P_V3.DundO_Versicherung:
						return eVersicherungssparte.DundO_Versicherung;
					case eSachversicherung3P_V3.Bauleistungsversicherung:
						return eVersicherungssparte.Bauleistungsversicherung;
					case eSachversicherung3P_V3.Feuerrohbauversicherung:
						return eVersicherungssparte.Feuerrohbauversicherung;
					case eSachversicherung3P_V3.Elementar:
						return eVersicherungssparte.Elementar;
					case eSachversicherung3P_V3.Glasbruch:
						return eVersicherungssparte.Glasbruch;
					case eSachversicherung3P_V3.Elektronik:
						return eVersicherungssparte.Elektronik;
					case eSachversicherung3P_V3.Inhalt:
						return eVersicherungssparte.Inhalt;
					case eSachversicherung3P_V3.Sammlungen:
						return eVersicherungssparte.Sammlungen;
					case eSachversicherung3P_V3.Oldtimer:
						return eVersicherungssparte.Oldtimer;
					case eSachversicherung3P_V3.AuslandsUnfall:
						return eVersicherungssparte.AuslandsUnfall;
					case eSachversicherung3P_V3.Reiserücktritt:
						return eVersicherungssparte.Reiserücktritt;
					case eSachversicherung3P_V3.Reisegepäck:
						return eVersicherungssparte.Reisegepäck;
					case eSachversicherung3P_V3.ReiseHaftpflicht:
						return eVersicherungssparte.ReiseHaftpflicht;
					case eSachversicherung3P_V3.Rechtsschutzversicherung:
						return eVersicherungssparte.Rechtsschutzversicherung;
					case eSachversicherung3P_V3.TierKV:
						return eVersicherungssparte.TierKV;
					case eSachversicherung3P_V3.TierLeben:
						return eVersicherungssparte.TierLeben;
					case eSachversicherung3P_V3.Unfallversicherung:
						return eVersicherungssparte.Unfallversicherung;
					case eSachversicherung3P_V3.SonstigeSachversicherung:
						return eVersicherungssparte.SonstigeSachversicherung;
				}
			}
			else
			{
				// Null is handled here, before the switch, so only non-null values can reach the
				// exception below.
				return istWert;
			}

			// Reached only when a non-null value matches no case, such as an integer cast to
			// eSachversicherung3P_V3 without a named member, or a member added to the enum without
			// a case here; an unnamed value appears as its number in the message.
			throw new Exception(String.Format("failed to convert Nullable<eSachversicherung3P_V3>: {0}", sv3p));
		}


		/// <summary>
		/// Reverse mapping from the internal enum to the 3P enum. Internal members without a case,
		/// Undefiniert among them, yield null instead of an exception, e.g. Hausrat maps to Hausrat
		/// but Undefiniert maps to null, so callers must handle a missing 3P value.
		/// </summary>
		public static eSachversicherung3P_V3? FromVersicherungssparte(eVersicherungssparte sv)
		{
			switch (sv)
			{
				case eVersicherungssparte.PrivatHaftpflicht:
					return eSachversicherung3P_V3.PrivatHaftpflicht;
				case eVersicherungssparte.TierhalterHaftpflicht:
					return eSachversicherung3P_V3.TierhalterHaftpflicht;
				case eVersicherungssparte.Betreiberhaftpflicht:
					return eSachversicherung3P_V3.Betreiberhaftpflicht;
				case eVersicherungssparte.JagdHaftpflicht:
					return eSachversicherung3P_V3.JagdHaftpflicht;
				case eVersicherungssparte.GewaesserschadenHaftplficht:
					return eSachversicherung3P_V3.GewaesserschadenHaftpflicht;
				case eVersicherungssparte.BauherrenHP:
					return eSachversicherung3P_V3.BauherrenHP;
				case eVersicherungssparte.HausGrundHP:
					return eSachversicherung3P_V3.HausGrundHP;
				case eVersicherungssparte.BerufHP:
					return eSachversicherung3P_V3.BerufHP;
				case eVersicherungssparte.DienstHP:
					return eSachversicherung3P_V3.DienstHP;
				case eVersicherungssparte.GewerbeHP:
					return eSachversicherung3P_V3.GewerbeHP;
				case eVersicherungssparte.KFZ:
					return eSachversicherung3P_V3.KFZ;
				case eVersicherungssparte.Wassersporthaftpflicht:
					return eSachversicherung3P_V3.Wassersporthaftpflicht;
				case eVersicherungssparte.Luftfahrthaftpflicht:
					return eSachversicherung3P_V3.Luftfahrthaftpflicht;
				case eVersicherungssparte.Vermoegensschadenhaftpflicht:
					return eSachversicherung3P_V3.Vermoegensschadenhaftpflicht;
				case eVersicherungssparte.DundO_Versicherung:
					return eSachversicherung3P_V3.DundO_Versicherung;
				case eVersicherungssparte.Bauleistungsversicherung:
					return eSachversicherung3P_V3.Bauleistungsversicherung;
				case eVersicherungssparte.Feuerrohbauversicherung:
					return eSachversicherung3P_V3.Feuerrohbauversicherung;
				case eVersicherungssparte.Wohngebaeudeversicherung:
					return eSachversicherung3P_V3.Wohngebaeudeversicherung;
				case eVersicherungssparte.Elementar:
					return eSachversicherung3P_V3.Elementar;
				case eVersicherungssparte.Hausrat:
					return eSachversicherung3P_V3.Hausrat;
				case eVersicherungssparte.Glasbruch:
					return eSachversicherung3P_V3.Glasbruch;
				case eVersicherungssparte.Elektronik:
					return eSachversicherung3P_V3.Elektronik;
				case eVersicherungssparte.Inhalt:
					return eSachversicherung3P_V3.Inhalt;
				case eVersicherungssparte.Sammlungen:
					return eSachversicherung3P_V3.Sammlungen;
				case eVersicherungssparte.Oldtimer:
					return eSachversicherung3P_V3.Oldtimer;
				case eVersicherungssparte.AuslandsUnfall:
					return eSachversicherung3P_V3.AuslandsUnfall;
				case eVersicherungssparte.Reiserücktritt:
					return eSachversicherung3P_V3.Reiserücktritt;
				case eVersicherungssparte.Reisegepäck:
					return eSachversicherung3P_V3.Reisegepäck;
				case eVersicherungssparte.ReiseHaftpflicht:
					return eSachversicherung3P_V3.ReiseHaftpflicht;
				case eVersicherungssparte.Rechtsschutzversicherung:
					return eSachversicherung3P_V3.Rechtsschutzversicherung;
				case eVersicherungssparte.TierKV:
					return eSachversicherung3P_V3.TierKV;
				case eVersicherungssparte.TierLeben:
					return eSachversicherung3P_V3.TierLeben;
				case eVersicherungssparte.Unfallversicherung:
					return eSachversicherung3P_V3.Unfallversicherung;
				case eVersicherungssparte.SonstigeSachversicherung:
					return eSachversicherung3P_V3.SonstigeSachversicherung;
			}

			// Every eVersicherungssparte member not listed above ends here, leaving the 3P side
			// empty rather than failing.
			return null;
		}


		public static String GetString(eSachversicherung3P_V3? sparte)
		{
			// Because Undefiniert is the fallback, a null sparte becomes Undefiniert before
			// reaching VersicherungsspartenConverter.Convert, while a non-null value with no case
			// still throws from ToVersicherungssparte.
			return VersicherungsspartenConverter.Convert(ToVersicherungssparte(sparte, eVersicherungssparte.Undefiniert));
		}
	}
}
