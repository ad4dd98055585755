/*
 * Converts the health-insurance type between eKrankenversicherung3P_VI and eKrankenversicherung,
 * in both directions, using two static switch tables over nine members. Reading takes a nullable
 * 3P value and keeps the caller's current value when it is null. Writing returns a nullable 3P
 * value. The member names differ in case and spelling on the two sides, so the mapping is spelled
 * out case by case rather than derived from names.
 */
using System;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public class Krankenversicherung3pConverter : EnumConverter3PBase<eKrankenversicherung3P_VI>
    {
        public Krankenversicherung3pConverter() : base()
        {
        }

        /// <summary>
        /// The result comes from three paths: null returns istWert, a listed member returns its
        /// internal counterpart, and anything else throws. For example, null with istWert Privat
        /// returns Privat.
        /// </summary>
        public static eKrankenversicherung ToKrankenversicherung(eKrankenversicherung3P_VI? kv3p, eKrankenversicherung istWert)
        {
            if (kv3p != null)
            {
                switch (kv3p.Value)
                {
                    case eKrankenversicherung3P_VI.Pflicht:
                        return eKrankenversicherung.Pflicht;
                    case eKrankenversicherung3P_VI.Freiwillig:
                        return eKrankenversicherung.Freiwillig;
                    case eKrankenversicherung3P_VI.Privat:
                        return eKrankenversicherung.Privat;
                    // From here the names no longer match exactly, for example
                    // SelbstPflichtversichert to selbstPflichtversichert and FreieHeilfuersorge to
                    // freie_Heilfuersorge. A conversion by member name would miss these, even one
                    // that ignored case, because of the underscore.
                    case eKrankenversicherung3P_VI.SelbstPflichtversichert:
                        return eKrankenversicherung.selbstPflichtversichert;
                    case eKrankenversicherung3P_VI.FreieHeilfuersorge:
                        return eKrankenversicherung.freie_Heilfuersorge;
                    case eKrankenversicherung3P_VI.BeihilfeMitPKV:
                        return eKrankenversicherung.BeihilfeMitPKV;
                    case eKrankenversicherung3P_VI.FamilienMitversicherung:
                        return eKrankenversicherung.FamilienMitversicherung;
                    case eKrankenversicherung3P_VI.KeineKrankenversicherung:
                        return eKrankenversicherung.keineKrankenversicherung;
                    // KeineAngabe is an ordinary member and is converted like the others. Only a
                    // null input falls back to istWert.
                    case eKrankenversicherung3P_VI.KeineAngabe:
                        return eKrankenversicherung.keineAngabe;
                    default:
                        // Reached for a value outside the nine listed members, such as a cast
                        // integer, whose number then appears in the message.
                        throw new Exception(string.Format("failed to convert Nullable<eKrankenversicherung3P_VI>: {0}", kv3p));
                }
            }

            return istWert;
        }

        public static eKrankenversicherung3P_VI? FromKrankenversicherung(eKrankenversicherung kv)
        {
            switch (kv)
            {
                case eKrankenversicherung.Pflicht:
                    return eKrankenversicherung3P_VI.Pflicht;
                case eKrankenversicherung.Freiwillig:
                    return eKrankenversicherung3P_VI.Freiwillig;
                case eKrankenversicherung.Privat:
                    return eKrankenversicherung3P_VI.Privat;
                // This reverses the renamed pairs from the reading switch, so every case there has
                // its inverse here.
                case eKrankenversicherung.selbstPflichtversichert:
                    return eKrankenversicherung3P_VI.SelbstPflichtversichert;
                case eKrankenversicherung.freie_Heilfuersorge:
                    return eKrankenversicherung3P_VI.FreieHeilfuersorge;
                case eKrankenversicherung.BeihilfeMitPKV:
                    return eKrankenversicherung3P_VI.BeihilfeMitPKV;
                case eKrankenversicherung.FamilienMitversicherung:
                    return eKrankenversicherung3P_VI.FamilienMitversicherung;
                case eKrankenversicherung.keineKrankenversicherung:
                    return eKrankenversicherung3P_VI.KeineKrankenversicherung;
                case eKrankenversicherung.keineAngabe:
                    return eKrankenversicherung3P_VI.KeineAngabe;
                default:
                    // An unlisted internal value returns null rather than throwing, which is the
                    // opposite of the reading direction.
                    return null;
            }
        }
    }
}
