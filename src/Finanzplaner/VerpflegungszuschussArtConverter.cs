/*
 * Maps eVerpflegungszuschussArt to the texts "Verpflegungszuschuss / Tag" and "Essensgutscheine /
 * Monat" and back with explicit comparisons, and offers both texts through EnumItems. The
 * EnumConverterBase overrides forward to these static methods.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class VerpflegungszuschussArtConverter : EnumConverterBase<eVerpflegungszuschussArt>
    {
        #region Konstruktoren

        public VerpflegungszuschussArtConverter()
        {
        }
        #endregion

        #region Public Methods

        public override string ConvertFromBase(int i)
        {
            return Convert((eVerpflegungszuschussArt)i);
        }

        public override eVerpflegungszuschussArt ConvertFromBase(string s)
        {
            return Convert(s);
        }

        #endregion

        #region Public Properties

        public static List<string> EnumItems => new List<string>
            {Convert(eVerpflegungszuschussArt.verpflegungszuschuss),
            Convert(eVerpflegungszuschussArt.essensgutscheine) };

        #endregion

        #region Public Methods

        /// <summary>
        /// A value that is not one of the two members, for example an integer cast through
        /// ConvertFromBase, throws.
        /// </summary>
        public static string Convert(eVerpflegungszuschussArt e)
        {
            switch (e)
            {
                case eVerpflegungszuschussArt.essensgutscheine:
                    return "Essensgutscheine / Monat";

                case eVerpflegungszuschussArt.verpflegungszuschuss:
                    return "Verpflegungszuschuss / Tag";
                default:
                    throw new System.Exception("Fehler public static string Convert(eVerpflegungszuschussArt e)");
            }
        }

        /// <summary>
        /// Only the exact text "Verpflegungszuschuss / Tag" yields verpflegungszuschuss. Every
        /// other input, including null, empty or a different spelling, yields essensgutscheine, so
        /// this method never throws.
        /// </summary>
        public static eVerpflegungszuschussArt Convert(string s)
        {
            if (s == "Verpflegungszuschuss / Tag")
            {
                return eVerpflegungszuschussArt.verpflegungszuschuss;
            }
            else
            {
                return eVerpflegungszuschussArt.essensgutscheine;
            }
        }

        #endregion
    }
}
