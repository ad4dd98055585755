using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Maps eVariante to its display text (Variante G1-L1-W1 ...) and back.
    /// </summary>
    public sealed class VarianteConverter : EnumConverterBase<eVariante>
    {
        private static readonly List<eVariante> werte = new List<eVariante> { eVariante.G1L1W1, eVariante.G1L1W2, eVariante.G1L2W1, eVariante.G2L1W2 };

        public VarianteConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eVariante)i);
        }

        public override eVariante ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eVariante e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Text as stored in case files; a text that matches no member throws.
        /// </summary>
        public static eVariante Convert(string s)
        {
            foreach (eVariante e in werte)
            {
                if (Convert(e) == s)
                {
                    return e;
                }
            }
            throw new Exception("Can not convert string to \"eVariante\"!!");
        }
    }
}
