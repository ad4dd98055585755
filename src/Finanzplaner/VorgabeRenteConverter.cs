/*
 * Maps eVorgabeRente values to German display texts, and reads several alternative wordings back
 * to the same value. The EnumConverterBase overrides delegate to the static Convert pair. Both
 * directions throw ArgumentException on input they do not recognise.
 */
namespace Finanzplaner
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner.Allgemein;

    public sealed class VorgabeRenteConverter : EnumConverterBase<eVorgabeRente>
    {
        /// <summary>
        /// EnumItems and both Convert methods share this constant, so the displayed text and the
        /// accepted text stay identical.
        /// </summary>
        private const string Naeherungsverfahren = "Näherungsverfahren";
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eVorgabeRente)i);
        }

        public override eVorgabeRente ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        /// <summary>
        /// Only two choices are offered; AusVertrag converts both ways but is not listed.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                return new List<string>()
                       {
                            "Renteninformation",
                            Naeherungsverfahren
                       };
            }
        }

        public static string Convert(eVorgabeRente e)
        {
            switch(e)
            {
                case eVorgabeRente.Renteninformation: return "Renteninformation";
                case eVorgabeRente.Naeherungsverfahren: return Naeherungsverfahren;
                case eVorgabeRente.AusVertrag: return "Aus Vertrag";

            }
            // Reached for any value outside the three cases.
            throw new ArgumentException("Ungültiger Wert", "value");
        }

        /// <summary>
        /// The matching is exact and case-sensitive: two wordings map to Naeherungsverfahren and
        /// four map to Renteninformation.
        /// </summary>
        public static eVorgabeRente Convert(string s)
        {
            switch (s)
            {
                case "Rentenschätzung nach Näherungsverfahren":
                case Naeherungsverfahren: return eVorgabeRente.Naeherungsverfahren;
                case            "Renteninformation":
                case  "Rente gemäß Renten-Auskunft":
                case            "Renten-Auskunft":
                case "Erwerbsminderungsrente gemäß Renten-Auskunft":
                    return eVorgabeRente.Renteninformation;
                case     "Aus Vertrag":
                            return eVorgabeRente.AusVertrag;
                
            }
            // Any text not matched above throws, null included, because no case matches a null
            // string.
            throw new ArgumentException("Ungültiger Wert", "value");
        }
    }
}
