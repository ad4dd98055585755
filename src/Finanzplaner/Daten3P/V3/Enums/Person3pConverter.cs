/*
 * Translates between ePerson3P_V3 and eZuordnung in both directions, for single values and for
 * lists. A single nullable person maps one-to-one. A list is folded into the private ePersonFlags
 * bit set through PersonFlagsHelfer.ToFlag and then reduced to one eZuordnung by
 * PersonFlagsHelfer.ToZuordnung. The reverse methods return a single nullable person or a list,
 * and both give null for assignments they have no case for. Missing input falls back to the
 * caller's istWert, while an unlisted single person throws.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;
namespace Finanzplaner.Daten3P.V3.Enums
{
    public class Person3pConverter : EnumConverter3PBase<ePerson3P_V3>
    {
        /// <summary>
        /// Each person gets its own bit, so a whole list can be OR-ed into one value, and Beide is
        /// exactly Kunde | Partner, so a list holding both yields it directly. Sonstige sits at bit
        /// 30, which leaves bits 17 to 29 unused.
        /// </summary>
        [Flags]
        private enum ePersonFlags
        {
            [StringValue("keine")]
            None = 0,
            [StringValue("Kunde")]
            Kunde = 1 << 0,
            [StringValue("Partner")]
            Partner = 1 << 1,
            [StringValue("Beide")]
            Beide = Kunde | Partner,
            [StringValue("Kind 1")]
            Kind1 = 1 << 2,
            [StringValue("Kind 2")]
            Kind2 = 1 << 3,
            [StringValue("Kind 3")]
            Kind3 = 1 << 4,
            [StringValue("Kind 4")]
            Kind4 = 1 << 5,
            [StringValue("Kind 5")]
            Kind5 = 1 << 6,
            [StringValue("Kind 6")]
            Kind6 = 1 << 7,
            [StringValue("Kind 7")]
            Kind7 = 1 << 8,
            [StringValue("Kind 8")]
            Kind8 = 1 << 9,
            [StringValue("Kind 9")]
            Kind9 = 1 << 10,
            [StringValue("Kind 10")]
            Kind10 = 1 << 11,
            [StringValue("Kind 11")]
            Kind11 = 1 << 12,
            [StringValue("Kind 12")]
            Kind12 = 1 << 13,
            [StringValue("Kind 13")]
            Kind13 = 1 << 14,
            [StringValue("Kind 14")]
            Kind14 = 1 << 15,
            [StringValue("Kind 15")]
            Kind15 = 1 << 16,
            [StringValue("Sonstige")]
            Sonstige = 1 << 30
        }
        /// <summary>
        /// Private helpers on ePersonFlags, used only by the list overload of ToZuordnung.
        /// </summary>
        private class PersonFlagsHelfer
        {
            /// <summary>
            /// Returns the eZuordnung for a flag value that is exactly one listed member, and
            /// istWert for None. Any other combination is retried with only its Kunde and Partner
            /// bits. As a result, children and Sonstige are dropped whenever they are mixed with
            /// anything else.
            /// </summary>
            public static eZuordnung ToZuordnung(ePersonFlags flags, eZuordnung istWert)
            {
                // Kind8 is 1 << 9, so this branch covers None through Kind8 and the other
                // branch covers Kind9 up to Sonstige. A new bit must go into the switch on the
                // matching side of this split.
                if (flags <= ePersonFlags.Kind8)
                {
                    switch (flags)
                    {
                    case ePersonFlags.None: return istWert;
                    case ePersonFlags.Kunde: return eZuordnung.Kunde;
                    case ePersonFlags.Partner: return eZuordnung.Partner;
                    case ePersonFlags.Beide: return eZuordnung.Beide;
                    case ePersonFlags.Kind1: return eZuordnung.Kind1;
                    case ePersonFlags.Kind2: return eZuordnung.Kind2;
                    case ePersonFlags.Kind3: return eZuordnung.Kind3;
                    case ePersonFlags.Kind4: return eZuordnung.Kind4;
                    case ePersonFlags.Kind5: return eZuordnung.Kind5;
                    case ePersonFlags.Kind6: return eZuordnung.Kind6;
                    case ePersonFlags.Kind7: return eZuordnung.Kind7;
                    case ePersonFlags.Kind8: return eZuordnung.Kind8;
                    }
                }
                else
                {
                    switch (flags)
                    {
                    case ePersonFlags.Kind9: return eZuordnung.Kind9;
                    case ePersonFlags.Kind10: return eZuordnung.Kind10;
                    case ePersonFlags.Kind11: return eZuordnung.Kind11;
                    case ePersonFlags.Kind12: return eZuordnung.Kind12;
                    case ePersonFlags.Kind13: return eZuordnung.Kind13;
                    case ePersonFlags.Kind14: return eZuordnung.Kind14;
                    case ePersonFlags.Kind15: return eZuordnung.Kind15;
                    case ePersonFlags.Sonstige: return eZuordnung.Sonstige;
                    }
                }
                // Reached only when flags matched no case. Masking with Beide leaves 0, 1, 2 or 3,
                // all of which are cases above, so the recursion stops after one step. For
                // example, Kunde | Kind1 = 5 becomes 1 and gives Kunde, Kunde | Partner | Kind3 =
                // 19 becomes 3 and gives Beide, and Kind1 | Kind2 = 12 becomes 0 and gives
                // istWert.
                return ToZuordnung(flags & ePersonFlags.Beide, istWert);
            }
            /// <summary>
            /// Maps one person to its bit. keineAngabe has no case, so it and any unlisted value
            /// end in the ArgumentOutOfRangeException below, which the list overload of ToZuordnung
            /// catches before skipping the entry.
            /// </summary>
            [Obsolete("Achtung: Bei Verwendung der Methode sollte eine möglicherweise geworfene Ausnahme aufgefangen werden!")]
            public static ePersonFlags ToFlag(ePerson3P_V3 person)
            {
                switch (person)
                {
                case ePerson3P_V3.Kunde: return ePersonFlags.Kunde;
                case ePerson3P_V3.Partner: return ePersonFlags.Partner;
                case ePerson3P_V3.Kind1: return ePersonFlags.Kind1;
                case ePerson3P_V3.Kind2: return ePersonFlags.Kind2;
                case ePerson3P_V3.Kind3: return ePersonFlags.Kind3;
                case ePerson3P_V3.Kind4: return ePersonFlags.Kind4;
                case ePerson3P_V3.Kind5: return ePersonFlags.Kind5;
                case ePerson3P_V3.Kind6: return ePersonFlags.Kind6;
                case ePerson3P_V3.Kind7: return ePersonFlags.Kind7;
                case ePerson3P_V3.Kind8: return ePersonFlags.Kind8;
                case ePerson3P_V3.Kind9: return ePersonFlags.Kind9;
                case ePerson3P_V3.Kind10: return ePersonFlags.Kind10;
                case ePerson3P_V3.Kind11: return ePersonFlags.Kind11;
                case ePerson3P_V3.Kind12: return ePersonFlags.Kind12;
                case ePerson3P_V3.Kind13: return ePersonFlags.Kind13;
                case ePerson3P_V3.Kind14: return ePersonFlags.Kind14;
                case ePerson3P_V3.Kind15: return ePersonFlags.Kind15;
                case ePerson3P_V3.Sonstige: return ePersonFlags.Sonstige;
                }
                throw new System.ArgumentOutOfRangeException("person3p", person, "Unexpected value for type ePerson3P_V3.");
            }
        }
        public Person3pConverter() { }
        /// <summary>
        /// Null and keineAngabe both give istWert, and every other listed person maps to the
        /// eZuordnung of the same name. A value with no case throws ArgumentOutOfRangeException
        /// instead of falling back to istWert.
        /// </summary>
        public static eZuordnung ToZuordnung(ePerson3P_V3? person3p, eZuordnung istWert)
        {
            if (!person3p.HasValue)
            {
                return istWert;
            }

            switch (person3p.Value)
            {
                case ePerson3P_V3.keineAngabe: return istWert;
                case ePerson3P_V3.Kunde: return eZuordnung.Kunde;
                case ePerson3P_V3.Partner: return eZuordnung.Partner;
                case ePerson3P_V3.Kind1: return eZuordnung.Kind1;
                case ePerson3P_V3.Kind2: return eZuordnung.Kind2;
                case ePerson3P_V3.Kind3: return eZuordnung.Kind3;
                case ePerson3P_V3.Kind4: return eZuordnung.Kind4;
                case ePerson3P_V3.Kind5: return eZuordnung.Kind5;
                case ePerson3P_V3.Kind6: return eZuordnung.Kind6;
                case ePerson3P_V3.Kind7: return eZuordnung.Kind7;
                case ePerson3P_V3.Kind8: return eZuordnung.Kind8;
                case ePerson3P_V3.Kind9: return eZuordnung.Kind9;
                case ePerson3P_V3.Kind10: return eZuordnung.Kind10;
                case ePerson3P_V3.Kind11: return eZuordnung.Kind11;
                case ePerson3P_V3.Kind12: return eZuordnung.Kind12;
                case ePerson3P_V3.Kind13: return eZuordnung.Kind13;
                case ePerson3P_V3.Kind14: return eZuordnung.Kind14;
                case ePerson3P_V3.Kind15: return eZuordnung.Kind15;
                case ePerson3P_V3.Sonstige: return eZuordnung.Sonstige;
            }

            throw new ArgumentOutOfRangeException("person3p", person3p, "Unexpected value for type Nullable<ePerson3P_V3>.");
        }
        /// <summary>
        /// A null or empty list returns istWert. Otherwise each person's bit is OR-ed in and the
        /// union is resolved by PersonFlagsHelfer.ToZuordnung. Duplicates set the same bit again
        /// and change nothing. For example, [Kunde, Partner] gives Beide and [Kunde, Kind2] gives
        /// Kunde. [keineAngabe] gives istWert, because that entry is skipped and the flags stay
        /// None.
        /// </summary>
        public static eZuordnung ToZuordnung(List<ePerson3P_V3> personen3p, eZuordnung istWert)
        {
            if (personen3p == null || personen3p.Count == 0)
            {
                return istWert;
            }

            var flags = ePersonFlags.None;
            foreach (var person in personen3p)
            {
                // Any exception from ToFlag, such as the one for keineAngabe, is swallowed. Such
                // an entry adds no bit and does not make the whole conversion fail.
                try
                {
                    flags |= PersonFlagsHelfer.ToFlag(person);
                }
                catch { }
            }
            return PersonFlagsHelfer.ToZuordnung(flags, istWert);
        }
        /// <summary>
        /// Reverse of the single-person ToZuordnung. Sonstige and Berater both become Sonstige, so
        /// a round trip turns Berater into Sonstige. Beide, Haushalt and any other assignment
        /// without a case yield null; ListFromZuordnung handles Beide and Haushalt instead.
        /// </summary>
        public static ePerson3P_V3? FromZuordnung(eZuordnung zuordnung)
        {
            switch (zuordnung)
            {
            case eZuordnung.Kunde: return ePerson3P_V3.Kunde;
            case eZuordnung.Partner: return ePerson3P_V3.Partner;
            case eZuordnung.Kind1: return ePerson3P_V3.Kind1;
            case eZuordnung.Kind2: return ePerson3P_V3.Kind2;
            case eZuordnung.Kind3: return ePerson3P_V3.Kind3;
            case eZuordnung.Kind4: return ePerson3P_V3.Kind4;
            case eZuordnung.Kind5: return ePerson3P_V3.Kind5;
            case eZuordnung.Kind6: return ePerson3P_V3.Kind6;
            case eZuordnung.Kind7: return ePerson3P_V3.Kind7;
            case eZuordnung.Kind8: return ePerson3P_V3.Kind8;
            case eZuordnung.Kind9: return ePerson3P_V3.Kind9;
            case eZuordnung.Kind10: return ePerson3P_V3.Kind10;
            case eZuordnung.Kind11: return ePerson3P_V3.Kind11;
            case eZuordnung.Kind12: return ePerson3P_V3.Kind12;
            case eZuordnung.Kind13: return ePerson3P_V3.Kind13;
            case eZuordnung.Kind14: return ePerson3P_V3.Kind14;
            case eZuordnung.Kind15: return ePerson3P_V3.Kind15;
            case eZuordnung.keineAngabe: return ePerson3P_V3.keineAngabe;
            case eZuordnung.Sonstige:
            case eZuordnung.Berater: return ePerson3P_V3.Sonstige;
            }

            return default(ePerson3P_V3?);
        }
        /// <summary>
        /// Each child, Kunde and Partner gives a one-element list, and Beide and Haushalt both
        /// expand to Kunde and Partner. keineAngabe gives a list holding keineAngabe, which the
        /// list ToZuordnung skips, so it turns back into istWert. Any assignment without a case
        /// returns null rather than an empty list.
        /// </summary>
        public static List<ePerson3P_V3> ListFromZuordnung(eZuordnung zuordnung)
        {
            switch (zuordnung)
            {
            case eZuordnung.Kunde:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kunde };
            case eZuordnung.Partner:    return new List<ePerson3P_V3>() { ePerson3P_V3.Partner };
            case eZuordnung.Kind1:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind1 };
            case eZuordnung.Kind2:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind2 };
            case eZuordnung.Kind3:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind3 };
            case eZuordnung.Kind4:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind4 };
            case eZuordnung.Kind5:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind5 };
            case eZuordnung.Kind6:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind6 };
            case eZuordnung.Kind7:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind7 };
            case eZuordnung.Kind8:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind8 };
            case eZuordnung.Kind9:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kind9 };
            case eZuordnung.Kind10:     return new List<ePerson3P_V3>() { ePerson3P_V3.Kind10 };
            case eZuordnung.Kind11:     return new List<ePerson3P_V3>() { ePerson3P_V3.Kind11 };
            case eZuordnung.Kind12:     return new List<ePerson3P_V3>() { ePerson3P_V3.Kind12 };
            case eZuordnung.Kind13:     return new List<ePerson3P_V3>() { ePerson3P_V3.Kind13 };
            case eZuordnung.Kind14:     return new List<ePerson3P_V3>() { ePerson3P_V3.Kind14 };
            case eZuordnung.Kind15:     return new List<ePerson3P_V3>() { ePerson3P_V3.Kind15 };

            case eZuordnung.Beide:      return new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Partner };
            case eZuordnung.Haushalt:   return new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Partner };

            case eZuordnung.Sonstige:
            case eZuordnung.Berater:    return new List<ePerson3P_V3>() { ePerson3P_V3.Sonstige };

            case eZuordnung.keineAngabe: return new List<ePerson3P_V3>() { ePerson3P_V3.keineAngabe };
            }

            return null;
        }
        /// <summary>
        /// Berechnet den zugehörigen Index aus einer Person (0 = Kind1, Kind2 = 1, etc...)
        /// Methode sollte nur verwendet werden bei keine_position und sic. Ansonsten sollte direkt auf die
        /// Position der Person zugegriffen werden, hierdurch kann eine mögliche IndexOutOfRange ausgelöst
        /// werden
        /// </summary>
        /// <param name="kind"></param>
        /// <returns></returns>
        [Obsolete("('Obsolete'-Attribut ggf. von 'IndexDesKindes(ePerson3P)' entfernen.)")]
        public static int IndexDesKindes(ePerson3P_V3 kind)
        {
            // Accepts only values numerically between Kind1 and Kind15 inclusive. This range
            // equals the fifteen children only while they stay consecutive in ePerson3P_V3.
            // Anything outside it throws before an index is computed.
            if (kind < ePerson3P_V3.Kind1 || kind > ePerson3P_V3.Kind15)
                throw new ArgumentOutOfRangeException("person", kind,
                    "Das angegebene Argument liegt außerhalb des zulässigen Wertebereichs.");

            // The index is the enum's integer value minus 2. It matches the summary's 0 for Kind1
            // and 14 for Kind15 only while Kind1 has the value 2 and the children are numbered one
            // apart.
            return ((int)kind) - 2;
        }
    }
}
