/*
 * Maps eEMRentenAnnahme values to German display texts and back, through the static Convert pair
 * that the EnumConverterBase overrides call.
 */
using System;

namespace Finanzplaner
{
    using System.Collections.Generic;
    using Allgemein;

    public sealed class EMRentenAnnahmeConverter : EnumConverterBase<eEMRentenAnnahme>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        /// <summary>
        /// The int is cast straight to the enum, so an int that matches none of the five named
        /// cases ends at the exception in Convert.
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eEMRentenAnnahme)i);
        }

        public override eEMRentenAnnahme ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        /// <summary>
        /// A new list is built on each read, and it offers only three choices; BURente and
        /// ohneAnspruch convert both ways but are not listed.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                return new List<string>()
                      {
                            Convert(eEMRentenAnnahme.keine),
                            Convert(eEMRentenAnnahme.halbeEMRente),
                            Convert(eEMRentenAnnahme.volleEMRente)
                      };
            }
        }

        public static string Convert(eEMRentenAnnahme e)
        {
            switch (e)
            {
                case eEMRentenAnnahme.keine      :
                    return "keine"; 
                case eEMRentenAnnahme.halbeEMRente:
                    return "halbe EM-Rente"; 
                case eEMRentenAnnahme.volleEMRente:
                    return "volle EM-Rente";
                case eEMRentenAnnahme.BURente:
                    return "BU-Rente";
                case eEMRentenAnnahme.ohneAnspruch:
                    return "ohne Anspruch";
            }
            // Reached for any value outside the five cases, such as an undefined integer cast to
            // the enum.
            throw new Exception("Fehler public static string Convert(eEMRentenAnnahme e)");
        }

        /// <summary>
        /// The comparisons are exact and case-sensitive, and any unmatched text falls through to
        /// volleEMRente, including "volle EM-Rente", null and "Keine".
        /// </summary>
        public static eEMRentenAnnahme Convert(string s)
        {
            if(s == "keine")
                return eEMRentenAnnahme.keine;
            if(s == "halbe EM-Rente")
                return eEMRentenAnnahme.halbeEMRente;
            if(s == "BU-Rente")
                return eEMRentenAnnahme.BURente;
            if(s == "ohne Anspruch")
                return eEMRentenAnnahme.ohneAnspruch;
            return eEMRentenAnnahme.volleEMRente;
        }
    }
}
