/*
 * Translates the health-insurance type between the V3 third-party enum and the application's own
 * enum. The reading direction falls back to the caller's current value when the V3 value is null
 * and throws on an unknown value. The writing direction returns null for a value it cannot map.
 */
using System;

namespace Finanzplaner.Daten3P.V3.Enums
{
	public class Krankenversicherung3pConverter : EnumConverter3PBase<eKrankenversicherung3P_V3>
	{
		public Krankenversicherung3pConverter()
		{
		}
		
		/// <summary>
		/// istWert comes back untouched when kv3p is null. Any non-null value must be one of the
		/// nine cases, or the method throws.
		/// </summary>
		public static eKrankenversicherung ToKrankenversicherung(eKrankenversicherung3P_V3? kv3p, eKrankenversicherung istWert)
		{
			if (!kv3p.HasValue) {
				return istWert;
			}
			
			switch (kv3p.Value) {									
					
				case eKrankenversicherung3P_V3.Pflicht:
					return eKrankenversicherung.Pflicht;
				case eKrankenversicherung3P_V3.Freiwillig:
					return eKrankenversicherung.Freiwillig;
				case eKrankenversicherung3P_V3.Privat:
					return eKrankenversicherung.Privat ;				
				// From here on the two enums spell the same idea differently.
				// SelbstPflichtversichert becomes selbstPflichtversichert, and FreieHeilfuersorge
				// becomes freie_Heilfuersorge, as the next lines show. For this reason a
				// conversion by member name string would not find these pairs.
				case eKrankenversicherung3P_V3.SelbstPflichtversichert:
					return eKrankenversicherung.selbstPflichtversichert;
				case eKrankenversicherung3P_V3.FreieHeilfuersorge:
					return eKrankenversicherung.freie_Heilfuersorge;
				case eKrankenversicherung3P_V3.BeihilfeMitPKV:
					return eKrankenversicherung.BeihilfeMitPKV;					
				case eKrankenversicherung3P_V3.FamilienMitversicherung:
					return eKrankenversicherung.FamilienMitversicherung;
				// Again only the first letter differs: KeineKrankenversicherung and KeineAngabe on
				// the V3 side map to keineKrankenversicherung and keineAngabe.
				case eKrankenversicherung3P_V3.KeineKrankenversicherung:
					return eKrankenversicherung.keineKrankenversicherung;			
				case eKrankenversicherung3P_V3.KeineAngabe:
					return eKrankenversicherung.keineAngabe;
				default:
					throw new Exception(string.Format("failed to convert Nullable<eKrankenversicherung3P_V3>: {0}", kv3p));
			}
		}
		
		/// <summary>
		/// This is the reverse of ToKrankenversicherung and covers the same nine pairs, with the
		/// spelling differences reversed.
		/// </summary>
		public static eKrankenversicherung3P_V3? FromKrankenversicherung(eKrankenversicherung kv)
		{
			switch (kv) {
								
				case eKrankenversicherung.Pflicht:
					return eKrankenversicherung3P_V3.Pflicht;
					
				case eKrankenversicherung.Freiwillig:		
					return eKrankenversicherung3P_V3.Freiwillig;
					
				case eKrankenversicherung.Privat:	
					return eKrankenversicherung3P_V3.Privat;					
				
				case eKrankenversicherung.selbstPflichtversichert:	
					return eKrankenversicherung3P_V3.SelbstPflichtversichert;
				
				case eKrankenversicherung.freie_Heilfuersorge:	
					return eKrankenversicherung3P_V3.FreieHeilfuersorge;
				
				case eKrankenversicherung.BeihilfeMitPKV:	
					return eKrankenversicherung3P_V3.BeihilfeMitPKV;	
					
				case eKrankenversicherung.FamilienMitversicherung:	
					return eKrankenversicherung3P_V3.FamilienMitversicherung;
					
				case eKrankenversicherung.keineKrankenversicherung:	
					return eKrankenversicherung3P_V3.KeineKrankenversicherung;		
				
				case eKrankenversicherung.keineAngabe:	
					return eKrankenversicherung3P_V3.KeineAngabe;
					
				default:
					// An unmapped application value becomes null rather than an exception, unlike
					// the reading direction.
					return null;
			}
		}
		
	}
}
