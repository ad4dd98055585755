/*
 * Provides one static converter class per enum type, each turning enum values into strings and
 * back. Every class's static constructor walks its enum's values in Enum.GetValues order, asks
 * FastStringEnumHelper.stringValueOf for each value's string and stores the results in a private
 * list, which the runtime fills once, before that class is first used. Convert(enum) reads the
 * list at the value's underlying integer, and Convert(string) hands the same list to
 * FastStringEnumHelper.StringtoEnum and casts the result back. EnumItems exposes the list itself,
 * and where it exists EnumItemsPflicht returns a copy without the first entry.
 */
using System;
using System.Collections.Generic;

namespace GarviTra.Rechtsschutz.Enums
{
    public sealed class sbeinmal_vConverter
    {
        /// <summary>
        /// The runtime runs this once, before the first member of the class is touched, so the list
        /// is complete before any Convert or EnumItems call reads it.
        /// </summary>
        static sbeinmal_vConverter()
        {
            _liste=new List<string>();
            // Enum.GetValues yields values sorted by unsigned magnitude, not by declaration order,
            // so list position k holds the string of the k-th smallest value; for values 0, 1 and
            // 2 that is indices 0, 1 and 2.
            foreach (esbeinmal_v enumValue in Enum.GetValues(typeof(esbeinmal_v)))
            {
                // The order of Add calls fixes each string's index, and both Convert methods
                // depend on that index.
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        /// <summary>
        /// Every member of the class shares this list; a value's position in it must equal the
        /// enum's underlying value, or Convert(e) returns another value's string.
        /// </summary>
        private static List<string> _liste;
        /// <summary>
        /// Returns the list instance itself, not a copy, so an Add, Remove or Sort by any caller
        /// shifts the positions both Convert methods rely on for the rest of the process.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        /// <summary>
        /// Skips index 0 and returns a new list of the remaining entries; with four enum values the
        /// result holds the strings at indices 1, 2 and 3. If the enum had no values, the count
        /// argument would be -1 and GetRange would throw ArgumentOutOfRangeException.
        /// </summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        /// <summary>
        /// Casts the value to its underlying int and uses it as the index, so value 2 returns
        /// _liste[2]; a value below zero or at or beyond the list's count throws
        /// ArgumentOutOfRangeException from the indexer.
        /// </summary>
        public static string Convert(esbeinmal_v e)
        {
            return _liste[(int)e];
        }
        /// <summary>
        /// Passes the shared list to StringtoEnum and casts its int result to the enum with no
        /// range check, so the value matches s only if the helper returns a position in _liste.
        /// </summary>
        public static esbeinmal_v Convert(string s)
        {
            return (esbeinmal_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Builds and looks up strings the same way as the class above, but has no EnumItemsPflicht, so
    /// callers can only get the full list, including its first entry.
    /// </summary>
    public sealed class schaden1jahrConverter
    {
        static schaden1jahrConverter()
        {
            // The list is built empty and filled below; it stays null only if the static
            // constructor itself throws, and then every later access to the class fails with
            // TypeInitializationException.
            _liste=new List<string>();
            foreach (eschaden1jahr enumValue in Enum.GetValues(typeof(eschaden1jahr)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        /// <summary>
        /// A round trip Convert(Convert(e)) gives back e only while each enum value's integer
        /// equals its list position.
        /// </summary>
        public static string Convert(eschaden1jahr e)
        {
            return _liste[(int)e];
        }
        public static eschaden1jahr Convert(string s)
        {
            return (eschaden1jahr)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// This class and the next three are built identically; each holds its own list, so filling one
    /// does not run another's static constructor.
    /// </summary>
    public sealed class schaden2jahrConverter
    {
        static schaden2jahrConverter()
        {
            _liste=new List<string>();
            foreach (eschaden2jahr enumValue in Enum.GetValues(typeof(eschaden2jahr)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(eschaden2jahr e)
        {
            // Indexes by the raw integer; an enum value produced by casting an arbitrary int
            // outside 0 to Count-1 throws instead of returning a string.
            return _liste[(int)e];
        }
        public static eschaden2jahr Convert(string s)
        {
            return (eschaden2jahr)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Uses its own private list, so its strings and indices are independent of the converters
    /// around it.
    /// </summary>
    public sealed class schaden3jahrConverter
    {
        static schaden3jahrConverter()
        {
            _liste=new List<string>();
            foreach (eschaden3jahr enumValue in Enum.GetValues(typeof(eschaden3jahr)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(eschaden3jahr e)
        {
            return _liste[(int)e];
        }
        public static eschaden3jahr Convert(string s)
        {
            // StringtoEnum gets this class's list, so a string is only matched against this enum's
            // strings.
            return (eschaden3jahr)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Every converter repeats the same pattern, so a change to the pattern has to be made in each
    /// class separately.
    /// </summary>
    public sealed class schaden4jahrConverter
    {
        static schaden4jahrConverter()
        {
            _liste=new List<string>();
            foreach (eschaden4jahr enumValue in Enum.GetValues(typeof(eschaden4jahr)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        /// <summary>
        /// Value 0 maps to the first string added in the static constructor, which is the string of
        /// the smallest enum value.
        /// </summary>
        public static string Convert(eschaden4jahr e)
        {
            return _liste[(int)e];
        }
        public static eschaden4jahr Convert(string s)
        {
            return (eschaden4jahr)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Has only the full list view; the later classes that offer EnumItemsPflicht differ from this
    /// one in that property alone.
    /// </summary>
    public sealed class schaeden5Converter
    {
        static schaeden5Converter()
        {
            _liste=new List<string>();
            foreach (eschaeden5 enumValue in Enum.GetValues(typeof(eschaeden5)))
            {
                // Each string comes from stringValueOf, so this list reflects whatever string that
                // helper gives each value, not necessarily the value's ToString text.
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(eschaeden5 e)
        {
            return _liste[(int)e];
        }
        public static eschaeden5 Convert(string s)
        {
            return (eschaeden5)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Like the converters above, it has no property that drops the first entry.
    /// </summary>
    public sealed class schul_vConverter
    {
        static schul_vConverter()
        {
            _liste=new List<string>();
            foreach (eschul_v enumValue in Enum.GetValues(typeof(eschul_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(eschul_v e)
        {
            return _liste[(int)e];
        }
        /// <summary>
        /// Reverse lookup depends on the list order that the static constructor produced from
        /// Enum.GetValues.
        /// </summary>
        public static eschul_v Convert(string s)
        {
            return (eschul_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// From here, most converters add EnumItemsPflicht, which drops the entry at index 0 from the
    /// list.
    /// </summary>
    public sealed class selbstConverter
    {
        static selbstConverter()
        {
            _liste=new List<string>();
            foreach (eselbst enumValue in Enum.GetValues(typeof(eselbst)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        /// <summary>
        /// GetRange copies the references into a new List, so a caller may change the returned list
        /// without touching _liste; with three values it returns two strings.
        /// </summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        /// <summary>
        /// An out-of-range cast value throws rather than falling back to a default string.
        /// </summary>
        public static string Convert(eselbst e)
        {
            return _liste[(int)e];
        }
        public static eselbst Convert(string s)
        {
            return (eselbst)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Same layout as the class above: full list, list without index 0, and both conversions.
    /// </summary>
    public sealed class singrabConverter
    {
        static singrabConverter()
        {
            _liste=new List<string>();
            foreach (esingrab enumValue in Enum.GetValues(typeof(esingrab)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        /// <summary>
        /// The result always omits whatever string sits at index 0, which is the string of the
        /// smallest enum value because of Enum.GetValues ordering.
        /// </summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(esingrab e)
        {
            return _liste[(int)e];
        }
        /// <summary>
        /// Strings from EnumItemsPflicht are still converted against the full list, so their
        /// indices start at 1 here, not 0.
        /// </summary>
        public static esingrab Convert(string s)
        {
            return (esingrab)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Uses the same scheme, with its own static list built from its own enum.
    /// </summary>
    public sealed class spezialstraf_vConverter
    {
        static spezialstraf_vConverter()
        {
            _liste=new List<string>();
            foreach (espezialstraf_v enumValue in Enum.GetValues(typeof(espezialstraf_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A new list is built on each read, so repeated reads return distinct instances
                // with equal content.
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(espezialstraf_v e)
        {
            return _liste[(int)e];
        }
        public static espezialstraf_v Convert(string s)
        {
            return (espezialstraf_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Like each converter with EnumItemsPflicht, this class offers both the complete list and the
    /// list without its first entry.
    /// </summary>
    public sealed class tarif_berufConverter
    {
        static tarif_berufConverter()
        {
            _liste=new List<string>();
            foreach (etarif_beruf enumValue in Enum.GetValues(typeof(etarif_beruf)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(etarif_beruf e)
        {
            // The index is the enum's underlying value, so renumbering the enum's values changes
            // which string each one maps to.
            return _liste[(int)e];
        }
        public static etarif_beruf Convert(string s)
        {
            return (etarif_beruf)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Has the same full and shortened views; the two lists differ by exactly the entry at index 0.
    /// </summary>
    public sealed class tarif_mieteConverter
    {
        static tarif_mieteConverter()
        {
            _liste=new List<string>();
            foreach (etarif_miete enumValue in Enum.GetValues(typeof(etarif_miete)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // For an enum with a single value, Count-1 is 0 and GetRange returns an empty
                // list.
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(etarif_miete e)
        {
            return _liste[(int)e];
        }
        public static etarif_miete Convert(string s)
        {
            return (etarif_miete)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Follows the same pattern; the static list is filled from Enum.GetValues before first use.
    /// </summary>
    public sealed class tarif_privatConverter
    {
        static tarif_privatConverter()
        {
            _liste=new List<string>();
            foreach (etarif_privat enumValue in Enum.GetValues(typeof(etarif_privat)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(etarif_privat e)
        {
            return _liste[(int)e];
        }
        /// <summary>
        /// The cast trusts the int from StringtoEnum; a result with no matching enum member still
        /// casts without error and produces an unnamed enum value.
        /// </summary>
        public static etarif_privat Convert(string s)
        {
            return (etarif_privat)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// The same converter pattern applies here: one static list indexed by the underlying value.
    /// </summary>
    public sealed class tarif_verkehrConverter
    {
        static tarif_verkehrConverter()
        {
            _liste=new List<string>();
            foreach (etarif_verkehr enumValue in Enum.GetValues(typeof(etarif_verkehr)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(etarif_verkehr e)
        {
            return _liste[(int)e];
        }
        public static etarif_verkehr Convert(string s)
        {
            return (etarif_verkehr)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Same build order and lookups as the converter above, applied to its own enum.
    /// </summary>
    public sealed class tarif_verkehr_familieConverter
    {
        static tarif_verkehr_familieConverter()
        {
            _liste=new List<string>();
            foreach (etarif_verkehr_familie enumValue in Enum.GetValues(typeof(etarif_verkehr_familie)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Index 0 is excluded, so the shortened list's item i corresponds to enum integer
                // i+1.
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(etarif_verkehr_familie e)
        {
            return _liste[(int)e];
        }
        public static etarif_verkehr_familie Convert(string s)
        {
            return (etarif_verkehr_familie)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// This converter also exposes the full list and the shortened copy.
    /// </summary>
    public sealed class tarif_vermieterConverter
    {
        static tarif_vermieterConverter()
        {
            _liste=new List<string>();
            foreach (etarif_vermieter enumValue in Enum.GetValues(typeof(etarif_vermieter)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        /// <summary>
        /// Returns the shared string instance stored in the list, not a newly built string.
        /// </summary>
        public static string Convert(etarif_vermieter e)
        {
            return _liste[(int)e];
        }
        public static etarif_vermieter Convert(string s)
        {
            return (etarif_vermieter)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Uses the same static-constructor build and index-based lookup as the other converters.
    /// </summary>
    public sealed class umsatzselbstConverter
    {
        static umsatzselbstConverter()
        {
            _liste=new List<string>();
            foreach (eumsatzselbst enumValue in Enum.GetValues(typeof(eumsatzselbst)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(eumsatzselbst e)
        {
            return _liste[(int)e];
        }
        /// <summary>
        /// The string lookup passes _liste to StringtoEnum, so any caller change to EnumItems also
        /// changes what this returns.
        /// </summary>
        public static eumsatzselbst Convert(string s)
        {
            return (eumsatzselbst)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Same pattern, including the shortened list that drops index 0.
    /// </summary>
    public sealed class unterhalt_vConverter
    {
        static unterhalt_vConverter()
        {
            _liste=new List<string>();
            foreach (eunterhalt_v enumValue in Enum.GetValues(typeof(eunterhalt_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(eunterhalt_v e)
        {
            return _liste[(int)e];
        }
        public static eunterhalt_v Convert(string s)
        {
            return (eunterhalt_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Builds its list once from Enum.GetValues, then both conversions index into that shared list.
    /// </summary>
    public sealed class vds0391_vConverter
    {
        static vds0391_vConverter()
        {
            _liste=new List<string>();
            foreach (evds0391_v enumValue in Enum.GetValues(typeof(evds0391_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(evds0391_v e)
        {
            // Lookup is constant time because it reads the list directly at the integer position,
            // with no search.
            return _liste[(int)e];
        }
        public static evds0391_v Convert(string s)
        {
            return (evds0391_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Like the others, its list's order follows the enum's sorted underlying values.
    /// </summary>
    public sealed class verkplus_vConverter
    {
        static verkplus_vConverter()
        {
            _liste=new List<string>();
            foreach (everkplus_v enumValue in Enum.GetValues(typeof(everkplus_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(everkplus_v e)
        {
            return _liste[(int)e];
        }
        public static everkplus_v Convert(string s)
        {
            return (everkplus_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Same layout: the full list, the copy without index 0, and a conversion in each direction.
    /// </summary>
    public sealed class vermietConverter
    {
        static vermietConverter()
        {
            _liste=new List<string>();
            foreach (evermiet enumValue in Enum.GetValues(typeof(evermiet)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Returns Count-1 strings; with five enum values it returns four strings, from
                // indices 1 to 4.
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(evermiet e)
        {
            return _liste[(int)e];
        }
        public static evermiet Convert(string s)
        {
            return (evermiet)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Same pattern, with its own list for this enum.
    /// </summary>
    public sealed class vertragsrs_vConverter
    {
        static vertragsrs_vConverter()
        {
            _liste=new List<string>();
            foreach (evertragsrs_v enumValue in Enum.GetValues(typeof(evertragsrs_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(evertragsrs_v e)
        {
            return _liste[(int)e];
        }
        public static evertragsrs_v Convert(string s)
        {
            return (evertragsrs_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Has no shortened list view, like the earlier converters without EnumItemsPflicht.
    /// </summary>
    public sealed class vors_vConverter
    {
        static vors_vConverter()
        {
            _liste=new List<string>();
            foreach (evors_v enumValue in Enum.GetValues(typeof(evors_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(evors_v e)
        {
            return _liste[(int)e];
        }
        public static evors_v Convert(string s)
        {
            return (evors_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Also offers EnumItemsPflicht, with the same single-entry offset.
    /// </summary>
    public sealed class vorvers5Converter
    {
        static vorvers5Converter()
        {
            _liste=new List<string>();
            foreach (evorvers5 enumValue in Enum.GetValues(typeof(evorvers5)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(evorvers5 e)
        {
            return _liste[(int)e];
        }
        public static evorvers5 Convert(string s)
        {
            return (evorvers5)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// This converter and the following four offer only the full list and the two conversions.
    /// </summary>
    public sealed class vsmbeh_vConverter
    {
        static vsmbeh_vConverter()
        {
            _liste=new List<string>();
            foreach (evsmbeh_v enumValue in Enum.GetValues(typeof(evsmbeh_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(evsmbeh_v e)
        {
            return _liste[(int)e];
        }
        public static evsmbeh_v Convert(string s)
        {
            return (evsmbeh_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Its list is filled independently when this class is first touched.
    /// </summary>
    public sealed class vsmbep_vConverter
    {
        static vsmbep_vConverter()
        {
            _liste=new List<string>();
            foreach (evsmbep_v enumValue in Enum.GetValues(typeof(evsmbep_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(evsmbep_v e)
        {
            return _liste[(int)e];
        }
        public static evsmbep_v Convert(string s)
        {
            return (evsmbep_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Uses the same static list and the same index-based lookup.
    /// </summary>
    public sealed class vsmp_vConverter
    {
        static vsmp_vConverter()
        {
            _liste=new List<string>();
            foreach (evsmp_v enumValue in Enum.GetValues(typeof(evsmp_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(evsmp_v e)
        {
            return _liste[(int)e];
        }
        public static evsmp_v Convert(string s)
        {
            return (evsmp_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// The mapping between enum values and strings is fixed after the first access for the rest of
    /// the process, unless a caller changes EnumItems.
    /// </summary>
    public sealed class vsm_vConverter
    {
        static vsm_vConverter()
        {
            _liste=new List<string>();
            foreach (evsm_v enumValue in Enum.GetValues(typeof(evsm_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(evsm_v e)
        {
            return _liste[(int)e];
        }
        public static evsm_v Convert(string s)
        {
            return (evsm_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Has no EnumItemsPflicht, so callers filter the first entry themselves if needed.
    /// </summary>
    public sealed class vsv_vConverter
    {
        static vsv_vConverter()
        {
            _liste=new List<string>();
            foreach (evsv_v enumValue in Enum.GetValues(typeof(evsv_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static string Convert(evsv_v e)
        {
            return _liste[(int)e];
        }
        public static evsv_v Convert(string s)
        {
            return (evsv_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Offers the shortened list again; index 0 is removed from the copy only, not from _liste.
    /// </summary>
    public sealed class vs_vConverter
    {
        static vs_vConverter()
        {
            _liste=new List<string>();
            foreach (evs_v enumValue in Enum.GetValues(typeof(evs_v)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(evs_v e)
        {
            return _liste[(int)e];
        }
        public static evs_v Convert(string s)
        {
            return (evs_v)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Follows the same pattern as the other converters, with both list views.
    /// </summary>
    public sealed class wannschadenConverter
    {
        static wannschadenConverter()
        {
            _liste=new List<string>();
            foreach (ewannschaden enumValue in Enum.GetValues(typeof(ewannschaden)))
            {
                _liste.Add(Finanzplaner.Allgemein.FastStringEnumHelper.stringValueOf(enumValue));
            }
        }
        private static List<string> _liste;
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // With two enum values this returns a one-element list that holds only the string
                // at index 1.
                return _liste.GetRange(1, _liste.Count - 1);
            }
        }
        public static string Convert(ewannschaden e)
        {
            return _liste[(int)e];
        }
        public static ewannschaden Convert(string s)
        {
            // Converts through the full shared list, so even the first string, which
            // EnumItemsPflicht hides, is accepted here.
            return (ewannschaden)Finanzplaner.Allgemein.FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
