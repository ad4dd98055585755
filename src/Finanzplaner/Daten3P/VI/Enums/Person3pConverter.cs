/*
 * Converts person assignments between the ePerson3P_VI enum and the program's eZuordnung enum, in
 * both directions and for single values as well as lists. A list is folded into the private
 * bit-flag enum Flags3p by the nested Flags3pConverter, and the combined flags are then mapped
 * back to one eZuordnung, so entries for customer and partner together become Beide. Going the
 * other way, ListFromZuordnung expands the combined assignments Beide and Haushalt into two list
 * entries, while FromZuordnung has no single value for them and returns null. Null, empty or
 * keineAngabe input yields the caller-supplied istWert instead of overwriting it.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Enums;
namespace Finanzplaner.Daten3P.VI.Enums
{
    public class Person3pConverter : EnumConverter3PBase<ePerson3P_VI>
    {
        /// <summary>
        /// Wandelt eine ePerson3P_VI? in der eZuordnung um
        /// </summary>
        /// <param name="person3p"></param>
        public static eZuordnung ToZuordnung(ePerson3P_VI? person3p, eZuordnung istWert)
        {
            // Both null and keineAngabe return istWert, so neither clears an existing assignment;
            // only the named members are translated.
            if (person3p != null)
            {
                switch (person3p)
                {
                    case ePerson3P_VI.Kunde:
                        return eZuordnung.Kunde;
                    case ePerson3P_VI.Partner:
                        return eZuordnung.Partner;
                    case ePerson3P_VI.Kind1:
                        return eZuordnung.Kind1;
                    case ePerson3P_VI.Kind2:
                        return eZuordnung.Kind2;
                    case ePerson3P_VI.Kind3:
                        return eZuordnung.Kind3;
                    case ePerson3P_VI.Kind4:
                        return eZuordnung.Kind4;
                    case ePerson3P_VI.Kind5:
                        return eZuordnung.Kind5;
                    case ePerson3P_VI.Kind6:
                        return eZuordnung.Kind6;
                    case ePerson3P_VI.Kind7:
                        return eZuordnung.Kind7;
                    case ePerson3P_VI.Kind8:
                        return eZuordnung.Kind8;
                    case ePerson3P_VI.Kind9:
                        return eZuordnung.Kind9;
                    case ePerson3P_VI.Kind10:
                        return eZuordnung.Kind10;
                    case ePerson3P_VI.Kind11:
                        return eZuordnung.Kind11;
                    case ePerson3P_VI.Kind12:
                        return eZuordnung.Kind12;
                    case ePerson3P_VI.Kind13:
                        return eZuordnung.Kind13;
                    case ePerson3P_VI.Kind14:
                        return eZuordnung.Kind14;
                    case ePerson3P_VI.Kind15:
                        return eZuordnung.Kind15;
                    case ePerson3P_VI.Sonstige:
                        return eZuordnung.Sonstige;
                    case ePerson3P_VI.keineAngabe:
                        return istWert;
                };
            }
            else
            {
                return istWert;
            }
            // Reached only for a non-null value that is none of the listed members, such as an
            // out-of-range integer cast; the exception carries that value.
            throw new ArgumentOutOfRangeException("person3p", person3p, "Unexpected value for type Nullable<ePerson3P_VI>.");
        }

        /// <summary>
        /// Wandelt eine Liste von ePerson3P_VI in der eZuordnung um
        /// </summary>
        /// <param name="personen3p"></param>
        public static eZuordnung ToZuordnung(List<ePerson3P_VI> personen3p, eZuordnung istWert)
        {
            // Null and empty lists both yield istWert without building any flags.
            if ((personen3p != null) && (personen3p.Count > 0))
            {
                // Starts at keine (0) so that OR-ing in each entry builds the union; duplicate
                // entries set the same bit again and have no further effect.
                Flags3p flags3p = Flags3p.keine;
                foreach (var person in personen3p)
                {
                    try
                    {
                        // keineAngabe and any unnamed value make convertFrom throw; the empty
                        // catch drops that entry and keeps the flags gathered so far. Example:
                        // [Kunde, keineAngabe, Partner] gives Kunde|Partner, which is Beide.
                        flags3p = flags3p | Flags3pConverter.convertFrom(person);
                    }
                    catch { }// person konnte nicht in flag umgewandelt werden, einfach nächsten Schleifendurchlauf nehmen
                }
                // If every entry was skipped the flags are still keine and istWert comes back;
                // otherwise the union is reduced to one eZuordnung, which can drop entries as
                // shown in the default case of convertFrom.
                return Flags3pConverter.convertFrom(flags3p, istWert);
            }
            else
            {
                return istWert;
            }
        }

        /// <summary>
        /// Wandelt eine eZuordnung in die ePerson3P_VI.
        /// </summary>
        /// <param name="zuordnung"></param>
        public static ePerson3P_VI? FromZuordnung(eZuordnung zuordnung)
        {
            // Berater and Sonstige both become Sonstige, so Berater cannot be recovered by
            // converting back. Beide and Haushalt, which stand for two people, have no single
            // counterpart and fall to the default null, as do unlisted members.
            switch (zuordnung)
            {
                case eZuordnung.Kunde:
                    return ePerson3P_VI.Kunde;
                case eZuordnung.Partner:
                    return ePerson3P_VI.Partner;
                case eZuordnung.Kind1:
                    return ePerson3P_VI.Kind1;
                case eZuordnung.Kind2:
                    return ePerson3P_VI.Kind2;
                case eZuordnung.Kind3:
                    return ePerson3P_VI.Kind3;
                case eZuordnung.Kind4:
                    return ePerson3P_VI.Kind4;
                case eZuordnung.Kind5:
                    return ePerson3P_VI.Kind5;
                case eZuordnung.Kind6:
                    return ePerson3P_VI.Kind6;
                case eZuordnung.Kind7:
                    return ePerson3P_VI.Kind7;
                case eZuordnung.Kind8:
                    return ePerson3P_VI.Kind8;
                case eZuordnung.Kind9:
                    return ePerson3P_VI.Kind9;
                case eZuordnung.Kind10:
                    return ePerson3P_VI.Kind10;
                case eZuordnung.Kind11:
                    return ePerson3P_VI.Kind11;
                case eZuordnung.Kind12:
                    return ePerson3P_VI.Kind12;
                case eZuordnung.Kind13:
                    return ePerson3P_VI.Kind13;
                case eZuordnung.Kind14:
                    return ePerson3P_VI.Kind14;
                case eZuordnung.Kind15:
                    return ePerson3P_VI.Kind15;
                case eZuordnung.keineAngabe:
                    return ePerson3P_VI.keineAngabe;
                case eZuordnung.Sonstige:
                case eZuordnung.Berater:
                    return ePerson3P_VI.Sonstige;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Wandelt eine eZuordnung in die entsprechende ePerson3P*_VI-Liste.
        /// </summary>
        /// <param name="zuordnung"></param>
        public static List<ePerson3P_VI> ListFromZuordnung(eZuordnung zuordnung)
        {
            // Each call builds a new list. Beide and Haushalt both expand to Kunde and Partner;
            // passing that list back through the list version of ToZuordnung yields Beide, so
            // Haushalt does not survive a round trip.
            switch (zuordnung)
            {
                case eZuordnung.Kunde:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kunde };
                case eZuordnung.Partner:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Partner };
                case eZuordnung.Kind1:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind1 };
                case eZuordnung.Kind2:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind2 };
                case eZuordnung.Kind3:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind3 };
                case eZuordnung.Kind4:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind4 };
                case eZuordnung.Kind5:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind5 };
                case eZuordnung.Kind6:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind6 };
                case eZuordnung.Kind7:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind7 };
                case eZuordnung.Kind8:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind8 };
                case eZuordnung.Kind9:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind9 };
                case eZuordnung.Kind10:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind10 };
                case eZuordnung.Kind11:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind11 };
                case eZuordnung.Kind12:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind12 };
                case eZuordnung.Kind13:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind13 };
                case eZuordnung.Kind14:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind14 };
                case eZuordnung.Kind15:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kind15 };
                case eZuordnung.Beide:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Partner };
                case eZuordnung.Haushalt:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Partner };
                case eZuordnung.Sonstige:
                case eZuordnung.Berater:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.Sonstige };
                // keineAngabe becomes a one-entry list rather than an empty one; the list version
                // of ToZuordnung later skips that entry and returns its istWert.
                case eZuordnung.keineAngabe:
                    return new List<ePerson3P_VI>() { ePerson3P_VI.keineAngabe };
                // Unlisted members give null, not an empty list.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Gibt den 0-basierten Index des übergebenen ePerson3P-Werts zurück,
        /// sofern der Wert für ein Kind 1-15 steht.
        /// </summary>
        /// <param name="kind">Hat der ePerson3P-Wert einen gültigen Wert für Kinder 1-15, wird dessen Index zurückgegeben.
        /// Das erste Kind hat Index 0, das letzte Kind Index 14.</param>
        /// <returns>Gültige ePerson3P-Werte sind alle Kinder-Werte von Kind1 bis Kind15.</returns>
        /// <exception cref="ArgumentException">Gültige ePerson3P-Werte sind alle Kinder-Werte von Kind1 bis Kind15.</exception>
        [Obsolete("('Obsolete'-Attribut ggf. von 'IndexDesKindes(ePerson3P)' entfernen.)")]
        public static int IndexDesKindes(ePerson3P_VI kind)
        {
            // The check compares underlying integer values, so any value ordered between Kind1 and
            // Kind15 passes.
            if ((kind < ePerson3P_VI.Kind1) || (kind > ePerson3P_VI.Kind15))
            {
                throw new ArgumentOutOfRangeException("person", kind, "Das angegebene Argument liegt außerhalb des zulässigen Wertebereichs.");
            }
            // The index is the underlying value minus 2; it equals the documented 0 for Kind1 and
            // 14 for Kind15 only while Kind1 through Kind15 are numbered consecutively starting at
            // 2.
            return (int)kind - 2;
        }
        /// <summary>
        /// Private helper used by the list version of ToZuordnung: first each ePerson3P_VI entry is
        /// turned into a bit, then the OR-ed bit pattern is turned into one eZuordnung.
        /// </summary>
        class Flags3pConverter
        {

            public static eZuordnung convertFrom(Flags3p person, eZuordnung istWert)
            {
                // Exact single-bit values and Beide map directly, and keine, meaning no usable
                // entry was found, gives istWert.
                switch (person)
                {
                    case Flags3p.keine:
                        return istWert;
                    case Flags3p.Kunde:
                        return eZuordnung.Kunde;
                    case Flags3p.Partner:
                        return eZuordnung.Partner;
                    case Flags3p.Beide:
                        return eZuordnung.Beide;
                    case Flags3p.Kind1:
                        return eZuordnung.Kind1;
                    case Flags3p.Kind2:
                        return eZuordnung.Kind2;
                    case Flags3p.Kind3:
                        return eZuordnung.Kind3;
                    case Flags3p.Kind4:
                        return eZuordnung.Kind4;
                    case Flags3p.Kind5:
                        return eZuordnung.Kind5;
                    case Flags3p.Kind6:
                        return eZuordnung.Kind6;
                    case Flags3p.Kind7:
                        return eZuordnung.Kind7;
                    case Flags3p.Kind8:
                        return eZuordnung.Kind8;
                    case Flags3p.Kind9:
                        return eZuordnung.Kind9;
                    case Flags3p.Kind10:
                        return eZuordnung.Kind10;
                    case Flags3p.Kind11:
                        return eZuordnung.Kind11;
                    case Flags3p.Kind12:
                        return eZuordnung.Kind12;
                    case Flags3p.Kind13:
                        return eZuordnung.Kind13;
                    case Flags3p.Kind14:
                        return eZuordnung.Kind14;
                    case Flags3p.Kind15:
                        return eZuordnung.Kind15;
                    case Flags3p.Sonstige:
                        return eZuordnung.Sonstige;
                    default:
                        // Any other combination is reduced to its Kunde and Partner bits and
                        // converted again. Example: Kunde|Kind1 = 1|4 = 5 is no case, and 5 & 3 =
                        // 1 gives Kunde; Kind1|Kind2 = 12 gives 12 & 3 = 0, so istWert. The masked
                        // value is always keine, Kunde, Partner or Beide, all handled above, so
                        // the recursion stops after one step. Child and Sonstige bits in a
                        // combination are lost this way.
                        return convertFrom(person & Flags3p.Beide, istWert);

                }
            }

            [Obsolete("Achtung: Bei Verwendung der Methode sollte eine möglicherweise geworfene Ausnahme aufgefangen werden!")]
            public static Flags3p convertFrom(ePerson3P_VI person3p)
            {
                // keineAngabe has no bit and lands in the default, which throws; the list
                // conversion relies on catching that exception to skip such entries.
                switch (person3p)
                {
                    case ePerson3P_VI.Kunde:
                        return Flags3p.Kunde;
                    case ePerson3P_VI.Partner:
                        return Flags3p.Partner;
                    case ePerson3P_VI.Kind1:
                        return Flags3p.Kind1;
                    case ePerson3P_VI.Kind2:
                        return Flags3p.Kind2;
                    case ePerson3P_VI.Kind3:
                        return Flags3p.Kind3;
                    case ePerson3P_VI.Kind4:
                        return Flags3p.Kind4;
                    case ePerson3P_VI.Kind5:
                        return Flags3p.Kind5;
                    case ePerson3P_VI.Kind6:
                        return Flags3p.Kind6;
                    case ePerson3P_VI.Kind7:
                        return Flags3p.Kind7;
                    case ePerson3P_VI.Kind8:
                        return Flags3p.Kind8;
                    case ePerson3P_VI.Kind9:
                        return Flags3p.Kind9;
                    case ePerson3P_VI.Kind10:
                        return Flags3p.Kind10;
                    case ePerson3P_VI.Kind11:
                        return Flags3p.Kind11;
                    case ePerson3P_VI.Kind12:
                        return Flags3p.Kind12;
                    case ePerson3P_VI.Kind13:
                        return Flags3p.Kind13;
                    case ePerson3P_VI.Kind14:
                        return Flags3p.Kind14;
                    case ePerson3P_VI.Kind15:
                        return Flags3p.Kind15;
                    case ePerson3P_VI.Sonstige:
                        return Flags3p.Sonstige;
                    default:
                        throw new ArgumentOutOfRangeException("person3p", person3p, "Unexpected value for type ePerson3P_VI.");
                }
            }
        }

        /// <summary>
        /// Each person gets its own bit so that a list can be collected by OR; Beide is the only
        /// combined member and equals Kunde|Partner, i.e. 3.
        /// </summary>
        [Flags]
        enum Flags3p
        {
            [StringValue("keine")]                                          keine = 0,
            [StringValue("Kunde")]                                          Kunde = (1 << 0),
            [StringValue("Partner")]                                        Partner = (1 << 1),
            [StringValue("Beide")]                                          Beide = Kunde | Partner,

            /// <summary>
            /// Children occupy bits 2 to 16, one bit each, leaving bits 17 to 29 unused below
            /// Sonstige.
            /// </summary>
            [StringValue("Kind 1")]                                         Kind1 = (1 << 2),
            [StringValue("Kind 2")]                                         Kind2 = (1 << 3),
            [StringValue("Kind 3")]                                         Kind3 = (1 << 4),
            [StringValue("Kind 4")]                                         Kind4 = (1 << 5),
            [StringValue("Kind 5")]                                         Kind5 = (1 << 6),
            [StringValue("Kind 6")]                                         Kind6 = (1 << 7),
            [StringValue("Kind 7")]                                         Kind7 = (1 << 8),
            [StringValue("Kind 8")]                                         Kind8 = (1 << 9),
            [StringValue("Kind 9")]                                         Kind9 = (1 << 10),
            [StringValue("Kind 10")]                                        Kind10 = (1 << 11),
            [StringValue("Kind 11")]                                        Kind11 = (1 << 12),
            [StringValue("Kind 12")]                                        Kind12 = (1 << 13),
            [StringValue("Kind 13")]                                        Kind13 = (1 << 14),
            [StringValue("Kind 14")]                                        Kind14 = (1 << 15),
            [StringValue("Kind 15")]                                        Kind15 = (1 << 16),

            /// <summary>
            /// Sonstige at bit 30 is the highest flag; 1 &lt;&lt; 30 is still a positive int,
            /// whereas bit 31 would be the sign bit.
            /// </summary>
            [StringValue("Sonstige")]                                       Sonstige = (1 << 30)
        }
    }
}
