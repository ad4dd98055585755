/*
 * Converts between eErfassungsstreckenType and its byte code, and maps each type to a short
 * link-type code. Both Convert overloads check the same dictionary, so a value missing from it
 * throws in either direction. ErfassungsstreckeTypeToLinktyp uses its own switch instead and maps
 * all three members.
 */
using Finanzplaner.SharedEnums.Enums;

using System;
using System.Collections.Generic;

namespace Finanzplaner.SharedEnums.Enums
{
    public class ErfassungsstreckenTypeConverter
    {
        /// <summary>
        /// Holds only Finanzanalyse (key 0), so both Convert overloads reject byte 1 or 2 and
        /// reject Ruhestandsplanung or bAV.
        /// </summary>
        public static Dictionary<byte, eErfassungsstreckenType> ErfassungsstreckenTypeDictionary = new Dictionary<byte, eErfassungsstreckenType>()
        {
            {(byte)eErfassungsstreckenType.Finanzanalyse, eErfassungsstreckenType.Finanzanalyse }
        };

        public static eErfassungsstreckenType Convert(byte value)
        {
            if (ErfassungsstreckenTypeDictionary.TryGetValue(value, out eErfassungsstreckenType outValue))
                return outValue;
            else
                throw new ArgumentOutOfRangeException("EnumValue unknown");
        }

        /// <summary>
        /// Returns the enum's own numeric value once its key is found, e.g. Finanzanalyse gives 0.
        /// </summary>
        public static byte Convert(eErfassungsstreckenType value)
        {
            if (ErfassungsstreckenTypeDictionary.ContainsKey((byte)value))
                return (byte)value;
            else
                throw new ArgumentOutOfRangeException("EnumValue unknown");
        }

        public static string ErfassungsstreckeTypeToLinktyp(eErfassungsstreckenType typ)
        {
            // Unknown values fall back to "mirinia", the same code as Finanzanalyse, so this never
            // throws.
            switch (typ)
            {
                case eErfassungsstreckenType.Finanzanalyse:
                    return "mirinia";
                case eErfassungsstreckenType.Ruhestandsplanung:
                    return "rsp";
                case eErfassungsstreckenType.bAV:
                    return "bav";
                default:
                    return "mirinia";
            }
        }
    }
}
