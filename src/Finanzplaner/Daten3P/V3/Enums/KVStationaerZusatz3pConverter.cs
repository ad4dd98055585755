/*
 * Translates the stationary health-insurance supplement between the V3 third-party enum and the
 * application's own enum, one member at a time by matching name. ToKVStationaerZusatz reads an
 * optional V3 value and keeps the caller's current value when none is supplied.
 * FromKVStationaerZusatz writes the other way and returns null for a value it has no case for,
 * instead of throwing.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
	public class KVStationaerZusatz3pConverter : EnumConverter3PBase<eKVStationaerZusatz3P_V3>
	{
		public KVStationaerZusatz3pConverter()
		{
		}
		
		public static eKVStationaerZusatz ToKVStationaerZusatz(eKVStationaerZusatz3P_V3? kvStationaerZusatz3p, eKVStationaerZusatz istWert)
		{
			// A null V3 value returns istWert unchanged, so an absent field leaves the existing
			// setting as it is.
			if (!kvStationaerZusatz3p.HasValue) {
				return istWert;
			}
			
			switch (kvStationaerZusatz3p.Value) {								
					
				case eKVStationaerZusatz3P_V3.kein:
					return eKVStationaerZusatz.kein;
				case eKVStationaerZusatz3P_V3.EinBettZimmer:
					return eKVStationaerZusatz.EinBettZimmer;
				case eKVStationaerZusatz3P_V3.EinOderZweiBettZimmer:
					return eKVStationaerZusatz.EinOderZweiBettZimmer;
				case eKVStationaerZusatz3P_V3.ZweiBettZimmer:
					return eKVStationaerZusatz.ZweiBettZimmer;
				case eKVStationaerZusatz3P_V3.Mehrbettzimmer:
					return eKVStationaerZusatz.Mehrbettzimmer;
				default:
					// Reached only by a V3 value outside the five named cases, such as an integer
					// cast to the enum; the message shows that raw value.
					throw new Exception(string.Format("failed to convert Nullable<eKVStationaerZusatz3P_V3>: {0}", kvStationaerZusatz3p));
			}
		}
		
		public static eKVStationaerZusatz3P_V3? FromKVStationaerZusatz(eKVStationaerZusatz kvStationaerZusatz)
		{
			switch (kvStationaerZusatz)
			{
				case eKVStationaerZusatz.kein:
					return eKVStationaerZusatz3P_V3.kein;
				case eKVStationaerZusatz.EinBettZimmer:
					return eKVStationaerZusatz3P_V3.EinBettZimmer;
				case eKVStationaerZusatz.EinOderZweiBettZimmer:
					return eKVStationaerZusatz3P_V3.EinOderZweiBettZimmer;
				case eKVStationaerZusatz.ZweiBettZimmer:
					return eKVStationaerZusatz3P_V3.ZweiBettZimmer;
				case eKVStationaerZusatz.Mehrbettzimmer:
					return eKVStationaerZusatz3P_V3.Mehrbettzimmer;
				default:
					return null;
			}
		}
	}
}
