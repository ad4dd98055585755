/*
 * Converts person assignments between the 3P enum ePerson3P and the program's eZuordnung, in both
 * directions. A single ePerson3P maps one to one. A list of them is first merged into the private
 * bit set Person and then reduced to one eZuordnung. The reverse direction gives either one
 * ePerson3P or a small list. Beide and Haushalt expand to Kunde plus Partner, and values with no
 * counterpart give null. Missing input (null or an empty list) returns the caller's istWert, so an
 * existing value is kept instead of being overwritten.
 */
using Finanzplaner.Allgemein;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.Enums
{
    public class Person3pConverter : EnumConverter3PBase<ePerson3P>
    {
        /// <summary>
        /// Private bit set used only to merge a list of persons. Each single person owns one bit:
        /// Kunde bit 0, Partner bit 1, Kind1 to Kind15 bits 2 to 16, Sonstige bit 19. OR-ing them
        /// therefore does not depend on order, and duplicates change nothing. Beide is exactly
        /// Kunde | Partner, so a merged 0b11 hits its own case.
        /// </summary>
        [Flags]
        private enum Person
        {
            /// <summary>
            /// Zero is the empty set and the start value of the merge; the private ToZuordnung
            /// answers it with the caller's istWert.
            /// </summary>
            [StringValue("keine")]
            Keine = 0,

            [StringValue("Kunde")]
            Kunde =                 0b00000000000000000001,

            [StringValue("Partner")]
            Partner =               0b00000000000000000010,

            [StringValue("Beide")]
            Beide =                 0b00000000000000000011,

            [StringValue("Kind 1")]
            Kind1 =                 0b00000000000000000100,

            [StringValue("Kind 2")]
            Kind2 =                 0b00000000000000001000,

            [StringValue("Kind 3")]
            Kind3 =                 0b00000000000000010000,

            [StringValue("Kind 4")]
            Kind4 =                 0b00000000000000100000,

            [StringValue("Kind 5")]
            Kind5 =                 0b00000000000001000000,

            [StringValue("Kind 6")]
            Kind6 =                 0b00000000000010000000,

            [StringValue("Kind 7")]
            Kind7 =                 0b00000000000100000000,

            [StringValue("Kind 8")]
            Kind8 =                 0b00000000001000000000,

            [StringValue("Kind 9")]
            Kind9 =                 0b00000000010000000000,

            [StringValue("Kind 10")]
            Kind10 =                0b00000000100000000000,

            [StringValue("Kind 11")]
            Kind11 =                0b00000001000000000000,

            [StringValue("Kind 12")]
            Kind12 =                0b00000010000000000000,

            [StringValue("Kind 13")]
            Kind13 =                0b00000100000000000000,

            [StringValue("Kind 14")]
            Kind14 =                0b00001000000000000000,

            [StringValue("Kind 15")]
            Kind15 =                0b00010000000000000000,

            /// <summary>
            /// Sonstige sits at bit 19, apart from the child bits, so masking with Beide turns it
            /// into Keine.
            /// </summary>
            [StringValue("Sonstige")]
            Sonstige =              0b10000000000000000000
        }


        /// <summary>
        /// Holds no state; every conversion in this class is static.
        /// </summary>
        public Person3pConverter()
        {
        }

        /// <summary>
        /// Maps one nullable ePerson3P to eZuordnung name for name; Sonstige maps to Sonstige.
        /// </summary>
        [NotNull]
        public static eZuordnung ToZuordnung(ePerson3P? person3p, eZuordnung istWert)
        {
            // A null person leaves the caller's current value istWert in place.
            if (person3p == null)
                return istWert;

            switch (person3p)
            {
                case ePerson3P.Kunde:
                    return eZuordnung.Kunde;
                case ePerson3P.Partner:
                    return eZuordnung.Partner;

                case ePerson3P.Kind1:
                    return eZuordnung.Kind1;
                case ePerson3P.Kind2:
                    return eZuordnung.Kind2;
                case ePerson3P.Kind3:
                    return eZuordnung.Kind3;
                case ePerson3P.Kind4:
                    return eZuordnung.Kind4;
                case ePerson3P.Kind5:
                    return eZuordnung.Kind5;
                case ePerson3P.Kind6:
                    return eZuordnung.Kind6;
                case ePerson3P.Kind7:
                    return eZuordnung.Kind7;
                case ePerson3P.Kind8:
                    return eZuordnung.Kind8;
                case ePerson3P.Kind9:
                    return eZuordnung.Kind9;
                case ePerson3P.Kind10:
                    return eZuordnung.Kind10;
                case ePerson3P.Kind11:
                    return eZuordnung.Kind11;
                case ePerson3P.Kind12:
                    return eZuordnung.Kind12;
                case ePerson3P.Kind13:
                    return eZuordnung.Kind13;
                case ePerson3P.Kind14:
                    return eZuordnung.Kind14;
                case ePerson3P.Kind15:
                    return eZuordnung.Kind15;
                case ePerson3P.Sonstige:
                    return eZuordnung.Sonstige;

                // Any ePerson3P value without a case here throws ArgumentException, whereas the
                // list overload silently skips such values.
                default:
                    throw new ArgumentException("failed to convert Nullable<ePerson3P>: " + person3p, "person3p");
            }
        }


        /// <summary>
        /// Merges several persons into one eZuordnung by OR-ing their bits and then reducing the
        /// result with the private overload.
        /// </summary>
        [NotNull]
        public static eZuordnung ToZuordnung(List<ePerson3P> personen3p, eZuordnung istWert)
        {
            // Null and empty lists both return istWert, the same as a null single value.
            if (personen3p == null || personen3p.Count == 0)
                return istWert;

            Person personBitmap = Person.Keine;

            foreach (var p in personen3p)
            {
                // ToBitmap throws for values it has no case for. The catch drops only that
                // element, so the others still count. Example: Kunde, an unmapped value, then
                // Partner gives 0b01 | 0b10 = 0b11, which becomes Beide.
                try
                {
                    personBitmap = personBitmap | ToBitmap(p);
                }
                catch
                {
                    // nothing to do...
                }
            }

            // If every element was skipped, the bitmap is still Keine and the caller gets istWert
            // back.
            return ToZuordnung(personBitmap, istWert);
        }


        /// <summary>
        /// Reverse of the single-value ToZuordnung; only eZuordnung values that stand for exactly
        /// one ePerson3P give a result.
        /// </summary>
        [CanBeNull]
        public static ePerson3P? FromZuordnung(eZuordnung zuordnung)
        {
            switch (zuordnung)
            {
                case eZuordnung.Kunde:
                    return ePerson3P.Kunde;
                case eZuordnung.Partner:
                    return ePerson3P.Partner;
                case eZuordnung.Kind1:
                    return ePerson3P.Kind1;
                case eZuordnung.Kind2:
                    return ePerson3P.Kind2;
                case eZuordnung.Kind3:
                    return ePerson3P.Kind3;
                case eZuordnung.Kind4:
                    return ePerson3P.Kind4;
                case eZuordnung.Kind5:
                    return ePerson3P.Kind5;
                case eZuordnung.Kind6:
                    return ePerson3P.Kind6;
                case eZuordnung.Kind7:
                    return ePerson3P.Kind7;
                case eZuordnung.Kind8:
                    return ePerson3P.Kind8;
                case eZuordnung.Kind9:
                    return ePerson3P.Kind9;
                case eZuordnung.Kind10:
                    return ePerson3P.Kind10;
                case eZuordnung.Kind11:
                    return ePerson3P.Kind11;
                case eZuordnung.Kind12:
                    return ePerson3P.Kind12;
                case eZuordnung.Kind13:
                    return ePerson3P.Kind13;
                case eZuordnung.Kind14:
                    return ePerson3P.Kind14;
                case eZuordnung.Kind15:
                    return ePerson3P.Kind15;

                // Beide, Haushalt and Sonstige end up here. So ToZuordnung(ePerson3P.Sonstige)
                // followed by FromZuordnung gives null rather than Sonstige.
                default:
                    return null;
            }
        }


        /// <summary>
        /// Returns a new list on every call, so callers may change it without affecting other
        /// results.
        /// </summary>
        [CanBeNull]
        public static List<ePerson3P> ListFromZuordnung(eZuordnung zuordnung)
        {
            switch (zuordnung)
            {
                case eZuordnung.Kunde:
                    return new List<ePerson3P> { ePerson3P.Kunde };
                case eZuordnung.Partner:
                    return new List<ePerson3P> { ePerson3P.Partner };
                
                case eZuordnung.Kind1:
                    return new List<ePerson3P> { ePerson3P.Kind1 };
                case eZuordnung.Kind2:
                    return new List<ePerson3P> { ePerson3P.Kind2 };
                case eZuordnung.Kind3:
                    return new List<ePerson3P> { ePerson3P.Kind3 };
                case eZuordnung.Kind4:
                    return new List<ePerson3P> { ePerson3P.Kind4 };
                case eZuordnung.Kind5:
                    return new List<ePerson3P> { ePerson3P.Kind5 };
                case eZuordnung.Kind6:
                    return new List<ePerson3P> { ePerson3P.Kind6 };
                case eZuordnung.Kind7:
                    return new List<ePerson3P> { ePerson3P.Kind7 };
                case eZuordnung.Kind8:
                    return new List<ePerson3P> { ePerson3P.Kind8 };
                case eZuordnung.Kind9:
                    return new List<ePerson3P> { ePerson3P.Kind9 };
                case eZuordnung.Kind10:
                    return new List<ePerson3P> { ePerson3P.Kind10 };
                case eZuordnung.Kind11:
                    return new List<ePerson3P> { ePerson3P.Kind11 };
                case eZuordnung.Kind12:
                    return new List<ePerson3P> { ePerson3P.Kind12 };
                case eZuordnung.Kind13:
                    return new List<ePerson3P> { ePerson3P.Kind13 };
                case eZuordnung.Kind14:
                    return new List<ePerson3P> { ePerson3P.Kind14 };
                case eZuordnung.Kind15:
                    return new List<ePerson3P> { ePerson3P.Kind15 };

                // Round trip: the list overload ORs Kunde 0b01 and Partner 0b10 into 0b11, which
                // is Person.Beide and maps back to eZuordnung.Beide.
                case eZuordnung.Beide:
                    return new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner };
                
                // Haushalt gives the same pair as Beide. Passing the list back through ToZuordnung
                // therefore yields Beide, not Haushalt.
                case eZuordnung.Haushalt:
                    return new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner };
                
                // Includes eZuordnung.Sonstige, for which no list is built.
                default:
                    return null;
            }
        }


        /// <summary>
        /// Reduces a merged bit set to one eZuordnung. Exact matches map directly; every other
        /// combination is retried with only the Kunde and Partner bits.
        /// </summary>
        [NotNull]
        private static eZuordnung ToZuordnung(Person person, eZuordnung istWert)
        {
            switch (person)
            {
                case Person.Keine:
                    return istWert;
                case Person.Kunde:
                    return eZuordnung.Kunde;
                case Person.Partner:
                    return eZuordnung.Partner;
                case Person.Beide:
                    return eZuordnung.Beide;

                case Person.Kind1:
                    return eZuordnung.Kind1;
                case Person.Kind2:
                    return eZuordnung.Kind2;
                case Person.Kind3:
                    return eZuordnung.Kind3;
                case Person.Kind4:
                    return eZuordnung.Kind4;
                case Person.Kind5:
                    return eZuordnung.Kind5;
                case Person.Kind6:
                    return eZuordnung.Kind6;
                case Person.Kind7:
                    return eZuordnung.Kind7;
                case Person.Kind8:
                    return eZuordnung.Kind8;
                case Person.Kind9:
                    return eZuordnung.Kind9;
                case Person.Kind10:
                    return eZuordnung.Kind10;
                case Person.Kind11:
                    return eZuordnung.Kind11;
                case Person.Kind12:
                    return eZuordnung.Kind12;
                case Person.Kind13:
                    return eZuordnung.Kind13;
                case Person.Kind14:
                    return eZuordnung.Kind14;
                case Person.Kind15:
                    return eZuordnung.Kind15;
                case Person.Sonstige:
                    return eZuordnung.Sonstige;

                // Masking leaves 0, 1, 2 or 3, all of which have cases, so the recursion stops
                // after one step. Examples: Kunde | Kind1 (0b101) becomes Kunde. Kunde | Partner |
                // Kind2 (0b1011) becomes Beide. Kind1 | Kind2 (0b1100) becomes Keine and returns
                // istWert. Children and Sonstige are lost whenever they come together with another
                // person.
                default:
                    return ToZuordnung(person & Person.Beide, istWert);
            }
        }


        /// <summary>
        /// Turns one ePerson3P into its single bit; the list overload of ToZuordnung is the only
        /// caller here and wraps each call in try/catch.
        /// </summary>
        [Obsolete("Achtung: Bei Verwendung der Methode sollte eine möglicherweise geworfene Ausnahme aufgefangen werden!")]
        private static Person ToBitmap(ePerson3P person)
        {
            switch (person)
            {
                case ePerson3P.Kunde:
                    return Person.Kunde;
                case ePerson3P.Partner:
                    return Person.Partner;

                case ePerson3P.Kind1:
                    return Person.Kind1;
                case ePerson3P.Kind2:
                    return Person.Kind2;
                case ePerson3P.Kind3:
                    return Person.Kind3;
                case ePerson3P.Kind4:
                    return Person.Kind4;
                case ePerson3P.Kind5:
                    return Person.Kind5;
                case ePerson3P.Kind6:
                    return Person.Kind6;
                case ePerson3P.Kind7:
                    return Person.Kind7;
                case ePerson3P.Kind8:
                    return Person.Kind8;
                case ePerson3P.Kind9:
                    return Person.Kind9;
                case ePerson3P.Kind10:
                    return Person.Kind10;
                case ePerson3P.Kind11:
                    return Person.Kind11;
                case ePerson3P.Kind12:
                    return Person.Kind12;
                case ePerson3P.Kind13:
                    return Person.Kind13;
                case ePerson3P.Kind14:
                    return Person.Kind14;
                case ePerson3P.Kind15:
                    return Person.Kind15;
                case ePerson3P.Sonstige:
                    return Person.Sonstige;

                // A plain Exception, not ArgumentException; the caller catches every exception
                // type, so nothing more specific is needed there.
                default:
                    throw new Exception("failed to convert ePerson3P: " + person);
            }
        }

        /// <summary>
        /// Turns a child value into an index by its position in ePerson3P.
        /// </summary>
        [Obsolete("('Obsolete'-Attribut ggf. von 'IndexDesKindes(ePerson3P)' entfernen.)")]
        public static int IndexDesKindes(ePerson3P kind)
        {
            // Works on the underlying integer of the enum, so it depends on the declared order and
            // numbering of ePerson3P.
            int index = (int)kind - 2;
            // Only results below zero are rejected; any value giving 2 or more passes without a
            // further check.
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("person", kind, "Das angegebene Argument liegt außerhalb des zulässigen Wertebereichs.");
            }

            return index;
        }
    }
}
