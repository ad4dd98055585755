using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Maps eRürupOption (contribution option of the Basis-Rente) to its display text and back.
    /// </summary>
    public sealed class RürupOptionConverter : EnumConverterBase<eRürupOption>
    {
        private static readonly List<eRürupOption> werte = new List<eRürupOption> { eRürupOption.kein, eRürupOption.Konstant, eRürupOption.Dynamisch, eRürupOption.JaehrlichOptimiertSteuerfinanziert, eRürupOption.DurchschnittlichSteuerfinanziert, eRürupOption.Netto, eRürupOption.ThesauriertSteuerfinanziertAusBR, eRürupOption.MaximalBeitrag, eRürupOption.Individuell };

        public RürupOptionConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eRürupOption)i);
        }

        public override eRürupOption ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eRürupOption e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Text as stored in case files; a text that matches no member throws.
        /// </summary>
        public static eRürupOption Convert(string s)
        {
            foreach (eRürupOption e in werte)
            {
                if (Convert(e) == s)
                {
                    return e;
                }
            }
            throw new Exception("Can not convert string to \"eRürupOption\"!!");
        }
    }
}
