/*
 * Converts the stationary-supplement choice between eKVStationaerZusatz3P_VI and
 * eKVStationaerZusatz, in both directions, using two static switch tables. Reading a nullable 3P
 * value falls back to the caller's current value when it is null. Writing produces a nullable 3P
 * value. The directions handle unknown members differently: reading throws, while writing returns
 * null.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class KVStationaerZusatz3pConverter : EnumConverter3PBase<eKVStationaerZusatz3P_VI>
    {
        public KVStationaerZusatz3pConverter() : base()
        {
        }

        /// <summary>
        /// A null 3P value returns istWert unchanged, so passing null with istWert ZweiBettZimmer
        /// gives ZweiBettZimmer. Members are matched by case label, not by numeric cast, so the two
        /// enums' underlying numbers need not agree.
        /// </summary>
        public static eKVStationaerZusatz ToKVStationaerZusatz(eKVStationaerZusatz3P_VI? kvStationaerZusatz3p, eKVStationaerZusatz istWert)
        {
            if (kvStationaerZusatz3p != null)
            {
                switch (kvStationaerZusatz3p.Value)
                {
                    case eKVStationaerZusatz3P_VI.kein:
                        return eKVStationaerZusatz.kein;
                    case eKVStationaerZusatz3P_VI.EinBettZimmer:
                        return eKVStationaerZusatz.EinBettZimmer;
                    case eKVStationaerZusatz3P_VI.EinOderZweiBettZimmer:
                        return eKVStationaerZusatz.EinOderZweiBettZimmer;
                    case eKVStationaerZusatz3P_VI.ZweiBettZimmer:
                        return eKVStationaerZusatz.ZweiBettZimmer;
                    case eKVStationaerZusatz3P_VI.Mehrbettzimmer:
                        return eKVStationaerZusatz.Mehrbettzimmer;
                    default:
                        // Reached only for a value outside the five named members, such as an
                        // integer cast to the enum, whose number then appears in the message.
                        throw new Exception(string.Format("failed to convert Nullable<eKVStationaerZusatz3P_VI>: {0}", kvStationaerZusatz3p));
                }
            }

            return istWert;
        }

        public static eKVStationaerZusatz3P_VI? FromKVStationaerZusatz(eKVStationaerZusatz kvStationaerZusatz)
        {
            switch (kvStationaerZusatz)
            {
                case eKVStationaerZusatz.kein:
                    return eKVStationaerZusatz3P_VI.kein;
                case eKVStationaerZusatz.EinBettZimmer:
                    return eKVStationaerZusatz3P_VI.EinBettZimmer;
                case eKVStationaerZusatz.EinOderZweiBettZimmer:
                    return eKVStationaerZusatz3P_VI.EinOderZweiBettZimmer;
                case eKVStationaerZusatz.ZweiBettZimmer:
                    return eKVStationaerZusatz3P_VI.ZweiBettZimmer;
                case eKVStationaerZusatz.Mehrbettzimmer:
                    return eKVStationaerZusatz3P_VI.Mehrbettzimmer;
                default:
                    // An internal value with no 3P counterpart returns null instead of throwing.
                    return null;
            }
        }
    }
}
