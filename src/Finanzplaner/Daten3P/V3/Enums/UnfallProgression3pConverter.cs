/*
 * Converts progression values between the 3P V3 enum eUnfallProgression3P_V3 and the internal
 * eUnfallProgression enum. Both directions are explicit switches over the same 14 members, so each
 * of them round-trips unchanged. Going from 3P to internal returns the caller's fallback on null
 * and throws on an unmatched value, while the reverse returns null for an unmatched value.
 */
using System;


namespace Finanzplaner.Daten3P.V3.Enums
{
	public class UnfallProgression3pConverter : EnumConverter3PBase<eUnfallProgression3P_V3>
	{
		public UnfallProgression3pConverter()
			: base()
		{
		}

		/// <summary>
		/// Null yields istWert, e.g. (null, keine) returns keine; a non-null value must match one
		/// of the 14 cases or the method throws.
		/// </summary>
		public static eUnfallProgression ToUnfallProgression(eUnfallProgression3P_V3? progression3p, eUnfallProgression istWert)
		{
			if (progression3p != null)
			{
				switch (progression3p)
				{
					case eUnfallProgression3P_V3.keine:
						return eUnfallProgression.keine;
					case eUnfallProgression3P_V3.Variante200:
						return eUnfallProgression.Variante200;
					case eUnfallProgression3P_V3.Variante225:
						return eUnfallProgression.Variante225;
					case eUnfallProgression3P_V3.Variante300:
						return eUnfallProgression.Variante300;
					case eUnfallProgression3P_V3.Variante350:
						return eUnfallProgression.Variante350;
					case eUnfallProgression3P_V3.Variante400:
						return eUnfallProgression.Variante400;
					case eUnfallProgression3P_V3.Variante400Plus:
						return eUnfallProgression.Variante400Plus;
					case eUnfallProgression3P_V3.Variante500:
						return eUnfallProgression.Variante500;
					case eUnfallProgression3P_V3.Variante600Plus:
						return eUnfallProgression.Variante600Plus;
					case eUnfallProgression3P_V3.Variante650:
						return eUnfallProgression.Variante650;
					case eUnfallProgression3P_V3.Variante1000:
						return eUnfallProgression.Variante1000;
                    // The two member names differ only in letter case (Ab70DreifacheAb90 versus
                    // ab70dreifacheab90), so a case-sensitive lookup by name would not find the
                    // match; the pair is written out here and again in FromUnfallProgression.
                    case eUnfallProgression3P_V3.DoppelteLeistungAb70DreifacheAb90:
					    return eUnfallProgression.DoppelteLeistungab70dreifacheab90;
					case eUnfallProgression3P_V3.DoppelteLeistungAb90:
						return eUnfallProgression.DoppelteLeistungab90;
					case eUnfallProgression3P_V3.selbst_definiert:
						return eUnfallProgression.selbst_definiert;
				}
			}
			else
			{
				return istWert;
			}

			// Reached only for a non-null value with no case, such as an integer cast to the enum
			// that has no named member.
			throw new Exception(String.Format("failed to convert Nullable<eUnfallProgression3P_V3>: {0}", progression3p));
		}


		/// <summary>
		/// Reverse direction: an internal value without a case returns null instead of throwing,
		/// and the caller decides how to store the missing 3P value.
		/// </summary>
		public static eUnfallProgression3P_V3? FromUnfallProgression(eUnfallProgression progression)
		{
			switch (progression)
			{
				case eUnfallProgression.keine:
					return eUnfallProgression3P_V3.keine;
				case eUnfallProgression.Variante200:
					return eUnfallProgression3P_V3.Variante200;
				case eUnfallProgression.Variante225:
					return eUnfallProgression3P_V3.Variante225;
				case eUnfallProgression.Variante300:
					return eUnfallProgression3P_V3.Variante300;
				case eUnfallProgression.Variante350:
					return eUnfallProgression3P_V3.Variante350;
				case eUnfallProgression.Variante400:
					return eUnfallProgression3P_V3.Variante400;
				case eUnfallProgression.Variante400Plus:
					return eUnfallProgression3P_V3.Variante400Plus;
				case eUnfallProgression.Variante500:
					return eUnfallProgression3P_V3.Variante500;
				case eUnfallProgression.Variante600Plus:
					return eUnfallProgression3P_V3.Variante600Plus;
				case eUnfallProgression.Variante650:
					return eUnfallProgression3P_V3.Variante650;
				case eUnfallProgression.Variante1000:
					return eUnfallProgression3P_V3.Variante1000;
				case eUnfallProgression.DoppelteLeistungab70dreifacheab90:
					return eUnfallProgression3P_V3.DoppelteLeistungAb70DreifacheAb90;
				case eUnfallProgression.DoppelteLeistungab90:
					return eUnfallProgression3P_V3.DoppelteLeistungAb90;
				case eUnfallProgression.selbst_definiert:
					return eUnfallProgression3P_V3.selbst_definiert;
			}

			return null;
		}
	}
}
