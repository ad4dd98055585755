/*
 * Converts between the 3P V3 enum eVermoegenswert3P_V3 and the internal eVorsorgeart enum in the
 * same way as the Sachversicherung and UnfallProgression converters. A null input returns the
 * caller's fallback, an unmatched 3P value throws, and an unmatched eVorsorgeart returns null. The
 * ten listed members map one to one in both directions.
 */
using System;
using System.Security.Policy;

namespace Finanzplaner.Daten3P.V3.Enums
{
	/// <summary>
	/// Marked obsolete, so each reference to this class raises an obsolete warning at build time;
	/// the mappings still work as written.
	/// </summary>
	[Obsolete]
	public class Vermoegenswert3pConverter : EnumConverter3PBase<eVermoegenswert3P_V3>
	{
		public Vermoegenswert3pConverter()
			: base()
		{
		}

		/// <summary>
		/// Example: (Pferd, any fallback) returns eVorsorgeart.Pferd, and (null, KFZ) returns KFZ.
		/// </summary>
		public static eVorsorgeart ToVorsorgeart(eVermoegenswert3P_V3? vw3p, eVorsorgeart istWert)
		{
			if (vw3p != null)
			{
				switch (vw3p)
				{
					case eVermoegenswert3P_V3.KFZ:
						return eVorsorgeart.KFZ;
					case eVermoegenswert3P_V3.Kunst:
						return eVorsorgeart.Kunst;
					case eVermoegenswert3P_V3.Schmuck:
						return eVorsorgeart.Schmuck;
					case eVermoegenswert3P_V3.Sonstiges:
						return eVorsorgeart.Sonstiges;
					case eVermoegenswert3P_V3.Wasserfahrzeug:
						return eVorsorgeart.Wasserfahrzeug;
					case eVermoegenswert3P_V3.Luftfahrzeug:
						return eVorsorgeart.Luftfahrzeug;
					case eVermoegenswert3P_V3.Pferd:
						return eVorsorgeart.Pferd;
					case eVermoegenswert3P_V3.Hund:
						return eVorsorgeart.Hund;
					case eVermoegenswert3P_V3.Sammlungen:
						return eVorsorgeart.Sammlungen;
					case eVermoegenswert3P_V3.SonstigesLandfahrzeug:
						return eVorsorgeart.SonstigesLandfahrzeug;
				}
			}
			else
			{
				return istWert;
			}

			// Only a non-null value outside the ten cases gets here.
			throw new Exception(String.Format("failed to convert Nullable<eVermoegenswert3P_V3>: {0}", vw3p));
		}


		/// <summary>
		/// Any eVorsorgeart member other than the ten listed returns null, so this inverts
		/// ToVorsorgeart only over those ten.
		/// </summary>
		public static eVermoegenswert3P_V3? FromVorsorgeart(eVorsorgeart vw)
		{
			switch (vw)
			{
				case eVorsorgeart.KFZ:
					return eVermoegenswert3P_V3.KFZ;
				case eVorsorgeart.Kunst:
					return eVermoegenswert3P_V3.Kunst;
				case eVorsorgeart.Schmuck:
					return eVermoegenswert3P_V3.Schmuck;
				case eVorsorgeart.Sonstiges:
					return eVermoegenswert3P_V3.Sonstiges;
				case eVorsorgeart.Wasserfahrzeug:
					return eVermoegenswert3P_V3.Wasserfahrzeug;
				case eVorsorgeart.Luftfahrzeug:
					return eVermoegenswert3P_V3.Luftfahrzeug;
				case eVorsorgeart.Pferd:
					return eVermoegenswert3P_V3.Pferd;
				case eVorsorgeart.Hund:
					return eVermoegenswert3P_V3.Hund;
				case eVorsorgeart.SonstigesLandfahrzeug:
					return eVermoegenswert3P_V3.SonstigesLandfahrzeug;
				case eVorsorgeart.Sammlungen:
					return eVermoegenswert3P_V3.Sammlungen;
			}

			return null;
		}

	}
}
