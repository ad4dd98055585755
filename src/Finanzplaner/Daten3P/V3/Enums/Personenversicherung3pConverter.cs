/*
 * Converts ePersonenversicherung3P_V3 values to eVersicherungssparte and back, and builds display
 * text by passing the converted value to VersicherungsspartenConverter.Convert. Most pairs share a
 * name. Pflegepflichtversicherung, however, goes to Undefiniert, and FromVersicherungssparte has
 * no case for Undefiniert, so it returns null. Null input falls back to the caller's value, while
 * an unlisted value throws in one direction and gives null in the other.
 */
using Finanzplaner.Allgemein;
using System;
namespace Finanzplaner.Daten3P.V3.Enums
{
    public class Personenversicherung3pConverter : EnumConverter3PBase<ePersonenversicherung3P_V3>
    {
        public Personenversicherung3pConverter() { }


        /// <summary>
        /// Null gives istWert and each listed value maps to its eVersicherungssparte. A value with
        /// no case throws a plain Exception whose message contains the value.
        /// </summary>
        public static eVersicherungssparte ToVersicherungssparte(ePersonenversicherung3P_V3? pv3p, eVersicherungssparte istWert)
        {
            if (pv3p == null)
                return istWert;

            switch (pv3p.Value)
            {
                case ePersonenversicherung3P_V3.Erwerbsunfaehigkeit: return eVersicherungssparte.Erwerbsunfaehigkeit;
                case ePersonenversicherung3P_V3.Berufsunfaehigkeit: return eVersicherungssparte.Berufsunfaehigkeit;
                case ePersonenversicherung3P_V3.RisikoLebensversicherung: return eVersicherungssparte.RisikoLebensversicherung;
                case ePersonenversicherung3P_V3.Pflege_BahrRente: return eVersicherungssparte.Pflege_BahrRente;
                case ePersonenversicherung3P_V3.Pflege_Rentenversicherung: return eVersicherungssparte.Pflege_Rentenversicherung;
                // Pflegepflichtversicherung becomes Undefiniert. A later FromVersicherungssparte
                // call on that result returns null, not Pflegepflichtversicherung.
                case ePersonenversicherung3P_V3.Pflegepflichtversicherung: return eVersicherungssparte.Undefiniert;
                case ePersonenversicherung3P_V3.Pflegekostenversicherung: return eVersicherungssparte.Pflegekostenversicherung;
                case ePersonenversicherung3P_V3.KrankenversicherungPrivat: return eVersicherungssparte.KrankenversicherungPrivat;
                case ePersonenversicherung3P_V3.Krankenzusatzversicherung: return eVersicherungssparte.Krankenzusatzversicherung;
                case ePersonenversicherung3P_V3.KinderInvaliditaet: return eVersicherungssparte.KinderInvaliditaet;
                case ePersonenversicherung3P_V3.Pflegetagegeldversicherung: return eVersicherungssparte.Pflegetagegeldversicherung;
                case ePersonenversicherung3P_V3.MultiRiskPolice: return eVersicherungssparte.MultiRiskPolice;
                case ePersonenversicherung3P_V3.Grundfaehigkeit: return eVersicherungssparte.Grundfaehigkeit;
                case ePersonenversicherung3P_V3.funktionelleInvaliditaetsversicherung: return eVersicherungssparte.funktionelleInvaliditaetsversicherung;
                case ePersonenversicherung3P_V3.Auslandsreise: return eVersicherungssparte.Auslandsreise;
                case ePersonenversicherung3P_V3.DreadDisease: return eVersicherungssparte.DreadDisease;
                case ePersonenversicherung3P_V3.Insassen: return eVersicherungssparte.Insassen;
                case ePersonenversicherung3P_V3.Sterbegeld: return eVersicherungssparte.Sterbegeld;
                case ePersonenversicherung3P_V3.SonstigePersonenversicherung: return eVersicherungssparte.SonstigePersonenversicherung;
            }
            throw new Exception(string.Format("failed to convert Nullable<ePersonenversicherung3P_V3>: {0}", pv3p));
        }

        /// <summary>
        /// Inverse of ToVersicherungssparte for the listed sparten. Any sparte without a case,
        /// Undefiniert included, returns null instead of throwing.
        /// </summary>
        public static ePersonenversicherung3P_V3? FromVersicherungssparte(eVersicherungssparte pv)
        {
            switch (pv)
            {
                case eVersicherungssparte.Berufsunfaehigkeit: return ePersonenversicherung3P_V3.Berufsunfaehigkeit;
                case eVersicherungssparte.Erwerbsunfaehigkeit: return ePersonenversicherung3P_V3.Erwerbsunfaehigkeit;
                case eVersicherungssparte.DreadDisease: return ePersonenversicherung3P_V3.DreadDisease;
                case eVersicherungssparte.Grundfaehigkeit: return ePersonenversicherung3P_V3.Grundfaehigkeit;
                case eVersicherungssparte.KinderInvaliditaet: return ePersonenversicherung3P_V3.KinderInvaliditaet;
                case eVersicherungssparte.funktionelleInvaliditaetsversicherung: return ePersonenversicherung3P_V3.funktionelleInvaliditaetsversicherung;
                case eVersicherungssparte.Insassen: return ePersonenversicherung3P_V3.Insassen;
                case eVersicherungssparte.Auslandsreise: return ePersonenversicherung3P_V3.Auslandsreise;
                case eVersicherungssparte.MultiRiskPolice: return ePersonenversicherung3P_V3.MultiRiskPolice;
                case eVersicherungssparte.Krankenzusatzversicherung: return ePersonenversicherung3P_V3.Krankenzusatzversicherung;
                case eVersicherungssparte.Pflegetagegeldversicherung: return ePersonenversicherung3P_V3.Pflegetagegeldversicherung;
                case eVersicherungssparte.Pflege_Rentenversicherung: return ePersonenversicherung3P_V3.Pflege_Rentenversicherung;
                case eVersicherungssparte.Pflegekostenversicherung: return ePersonenversicherung3P_V3.Pflegekostenversicherung;
                case eVersicherungssparte.Pflege_BahrRente: return ePersonenversicherung3P_V3.Pflege_BahrRente;
                case eVersicherungssparte.KrankenversicherungPrivat: return ePersonenversicherung3P_V3.KrankenversicherungPrivat;
                case eVersicherungssparte.RisikoLebensversicherung: return ePersonenversicherung3P_V3.RisikoLebensversicherung;
                case eVersicherungssparte.Sterbegeld: return ePersonenversicherung3P_V3.Sterbegeld;
                case eVersicherungssparte.SonstigePersonenversicherung: return ePersonenversicherung3P_V3.SonstigePersonenversicherung;
            }
            return default(ePersonenversicherung3P_V3?);
        }

        /// <summary>
        /// A null sparte becomes Undefiniert, so it still reaches Convert. An unlisted non-null
        /// value throws inside ToVersicherungssparte, and Convert is never called.
        /// </summary>
        public static string GetString(ePersonenversicherung3P_V3? sparte)
        {
            return VersicherungsspartenConverter.Convert(ToVersicherungssparte(sparte, eVersicherungssparte.Undefiniert));
        }

    }
}
