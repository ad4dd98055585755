namespace GarviTra.Wohngebaeude.Enums
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Caches the display texts of eall_v once and converts between member and text in both
    /// directions. Every member is static, so no instance is ever needed.
    /// </summary>
    public sealed class all_vConverter
    {
        
        /// <summary>
        /// Shared by all callers and filled once. Position n holds the text of the member whose
        /// value is n, and Convert(eall_v) depends on that pairing.
        /// </summary>
        private static List<string> _liste;
        
        
        /// <summary>
        /// The CLR runs this once per type before first use, and that run is thread-safe. If
        /// stringValueOf throws here, every later access to the class throws
        /// TypeInitializationException for the life of the application domain.
        /// </summary>
        static all_vConverter()
        {
            _liste = new List<string>();
            // Enum.GetValues returns the members sorted by numeric value, not by declaration
            // order, so the list follows the numbering.
            eall_v[] e_liste = ((eall_v[])(Enum.GetValues(typeof(eall_v))));
            // GetUpperBound(0) is the last index, which is why the test is <= rather than <. For
            // example, with 4 members i runs from 0 to 3.
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                // Hands out the cached list itself, not a copy. An Add, Remove or reorder by any
                // caller changes what Convert returns for everyone.
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Builds a new list on every call, so changes to the result do not reach _liste.
                // Entry k of the result belongs to the member with value k+1. With texts at
                // positions 0 to 4, this yields 4 entries, and its entry 0 is the text for value
                // 1. With one member the result is empty. With none, GetRange throws
                // ArgumentOutOfRangeException because the count would be -1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        /// <summary>
        /// Requires members numbered 0, 1, 2 and so on without gaps. A gap, or a first value other
        /// than 0, shifts every later text by one. A value outside 0 to Count-1, such as a cast
        /// integer, throws ArgumentOutOfRangeException.
        /// </summary>
        public static string Convert(eall_v e)
        {
            return _liste[((int)(e))];
        }
        
        /// <summary>
        /// Matching runs against _liste, the same list Convert(eall_v) indexes, so both directions
        /// share one ordering. A C# cast to an enum does not check that the number names a member.
        /// </summary>
        public static eall_v Convert(string s)
        {
            return ((eall_v)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eaufr_v: texts are cached once in numeric order
    /// and looked up by value or by text.
    /// </summary>
    public sealed class aufr_vConverter
    {
        
        private static List<string> _liste;
        
        
        static aufr_vConverter()
        {
            _liste = new List<string>();
            eaufr_v[] e_liste = ((eaufr_v[])(Enum.GetValues(typeof(eaufr_v))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                // The shared cached list, not a copy; edits by a caller affect every later
                // Convert.
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A fresh list without position 0, so entry k here is the member with value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eaufr_v e)
        {
            // eaufr_v must be numbered from 0 without gaps, or a neighbour's text comes back.
            // Values past the last member throw ArgumentOutOfRangeException.
            return _liste[((int)(e))];
        }
        
        public static eaufr_v Convert(string s)
        {
            return ((eaufr_v)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eAussenwaende.
    /// </summary>
    public sealed class AussenwaendeConverter
    {
        
        private static List<string> _liste;
        
        
        static AussenwaendeConverter()
        {
            _liste = new List<string>();
            eAussenwaende[] e_liste = ((eAussenwaende[])(Enum.GetValues(typeof(eAussenwaende))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k of this copy is the text for value k+1. For example, entry 0 is the text
                // for value 1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eAussenwaende e)
        {
            // Needs eAussenwaende numbered 0, 1, 2 without gaps. An out-of-range value throws
            // ArgumentOutOfRangeException.
            return _liste[((int)(e))];
        }
        
        public static eAussenwaende Convert(string s)
        {
            return ((eAussenwaende)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to ebauart.
    /// </summary>
    public sealed class bauartConverter
    {
        
        private static List<string> _liste;
        
        
        static bauartConverter()
        {
            _liste = new List<string>();
            ebauart[] e_liste = ((ebauart[])(Enum.GetValues(typeof(ebauart))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A new list on each call, shifted by one against the enum values.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(ebauart e)
        {
            // The value is used directly as a list position, so ebauart must start at 0 with no
            // gaps.
            return _liste[((int)(e))];
        }
        
        public static ebauart Convert(string s)
        {
            return ((ebauart)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to ebeamte.
    /// </summary>
    public sealed class beamteConverter
    {
        
        private static List<string> _liste;
        
        
        static beamteConverter()
        {
            _liste = new List<string>();
            ebeamte[] e_liste = ((ebeamte[])(Enum.GetValues(typeof(ebeamte))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Omits position 0. With a single member the result is empty; with no members,
                // GetRange throws.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(ebeamte e)
        {
            // Position equals value only while ebeamte is numbered from 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static ebeamte Convert(string s)
        {
            return ((ebeamte)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to ebeginn.
    /// </summary>
    public sealed class beginnConverter
    {
        
        private static List<string> _liste;
        
        
        static beginnConverter()
        {
            _liste = new List<string>();
            ebeginn[] e_liste = ((ebeginn[])(Enum.GetValues(typeof(ebeginn))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A copy without position 0; entry k belongs to value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(ebeginn e)
        {
            // ebeginn must be numbered 0, 1, 2 and so on. Any other value throws
            // ArgumentOutOfRangeException.
            return _liste[((int)(e))];
        }
        
        public static ebeginn Convert(string s)
        {
            return ((ebeginn)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to ebewo_v.
    /// </summary>
    public sealed class bewo_vConverter
    {
        
        private static List<string> _liste;
        
        
        static bewo_vConverter()
        {
            _liste = new List<string>();
            ebewo_v[] e_liste = ((ebewo_v[])(Enum.GetValues(typeof(ebewo_v))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A fresh copy, shifted by one against the ebewo_v values.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(ebewo_v e)
        {
            // Position equals value only while ebewo_v starts at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static ebewo_v Convert(string s)
        {
            return ((ebewo_v)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eDach.
    /// </summary>
    public sealed class DachConverter
    {
        
        private static List<string> _liste;
        
        
        static DachConverter()
        {
            _liste = new List<string>();
            eDach[] e_liste = ((eDach[])(Enum.GetValues(typeof(eDach))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Omits position 0; entry k is the text for value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eDach e)
        {
            // eDach must be numbered from 0 without gaps, or the texts shift.
            return _liste[((int)(e))];
        }
        
        public static eDach Convert(string s)
        {
            return ((eDach)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to edachart.
    /// </summary>
    public sealed class dachartConverter
    {
        
        private static List<string> _liste;
        
        
        static dachartConverter()
        {
            _liste = new List<string>();
            edachart[] e_liste = ((edachart[])(Enum.GetValues(typeof(edachart))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A new list per call; changes to it do not reach _liste.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(edachart e)
        {
            // Position equals value only while edachart starts at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static edachart Convert(string s)
        {
            return ((edachart)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to edachgeschoss.
    /// </summary>
    public sealed class dachgeschossConverter
    {
        
        private static List<string> _liste;
        
        
        static dachgeschossConverter()
        {
            _liste = new List<string>();
            edachgeschoss[] e_liste = ((edachgeschoss[])(Enum.GetValues(typeof(edachgeschoss))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k of this copy belongs to value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(edachgeschoss e)
        {
            // Requires edachgeschoss numbered 0, 1, 2 and so on; an out-of-range value throws.
            return _liste[((int)(e))];
        }
        
        public static edachgeschoss Convert(string s)
        {
            return ((edachgeschoss)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eDeckenWaende.
    /// </summary>
    public sealed class DeckenWaendeConverter
    {
        
        private static List<string> _liste;
        
        
        static DeckenWaendeConverter()
        {
            _liste = new List<string>();
            eDeckenWaende[] e_liste = ((eDeckenWaende[])(Enum.GetValues(typeof(eDeckenWaende))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A copy without position 0, shifted by one against the enum values.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eDeckenWaende e)
        {
            // eDeckenWaende must start at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eDeckenWaende Convert(string s)
        {
            return ((eDeckenWaende)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eFenster. It keeps its own list, separate from
    /// Fenster1Converter.
    /// </summary>
    public sealed class FensterConverter
    {
        
        private static List<string> _liste;
        
        
        static FensterConverter()
        {
            _liste = new List<string>();
            eFenster[] e_liste = ((eFenster[])(Enum.GetValues(typeof(eFenster))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k here is the text for value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eFenster e)
        {
            // Position equals value only while eFenster is numbered from 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eFenster Convert(string s)
        {
            return ((eFenster)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eFenster1. Its list is built independently of
    /// FensterConverter.
    /// </summary>
    public sealed class Fenster1Converter
    {
        
        private static List<string> _liste;
        
        
        static Fenster1Converter()
        {
            _liste = new List<string>();
            eFenster1[] e_liste = ((eFenster1[])(Enum.GetValues(typeof(eFenster1))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A copy without position 0; entry k belongs to value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eFenster1 e)
        {
            // eFenster1 must start at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eFenster1 Convert(string s)
        {
            return ((eFenster1)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eFeuerschutz.
    /// </summary>
    public sealed class FeuerschutzConverter
    {
        
        private static List<string> _liste;
        
        
        static FeuerschutzConverter()
        {
            _liste = new List<string>();
            eFeuerschutz[] e_liste = ((eFeuerschutz[])(Enum.GetValues(typeof(eFeuerschutz))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A fresh list per call, shifted by one.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eFeuerschutz e)
        {
            // Requires eFeuerschutz numbered 0, 1, 2 and so on.
            return _liste[((int)(e))];
        }
        
        public static eFeuerschutz Convert(string s)
        {
            return ((eFeuerschutz)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eFussbodenheizung.
    /// </summary>
    public sealed class FussbodenheizungConverter
    {
        
        private static List<string> _liste;
        
        
        static FussbodenheizungConverter()
        {
            _liste = new List<string>();
            eFussbodenheizung[] e_liste = ((eFussbodenheizung[])(Enum.GetValues(typeof(eFussbodenheizung))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k of this copy is value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eFussbodenheizung e)
        {
            // Position equals value only while eFussbodenheizung starts at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eFussbodenheizung Convert(string s)
        {
            return ((eFussbodenheizung)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eFussboeden. Its list is separate from
    /// Fussboeden1Converter.
    /// </summary>
    public sealed class FussboedenConverter
    {
        
        private static List<string> _liste;
        
        
        static FussboedenConverter()
        {
            _liste = new List<string>();
            eFussboeden[] e_liste = ((eFussboeden[])(Enum.GetValues(typeof(eFussboeden))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A copy without position 0.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eFussboeden e)
        {
            // eFussboeden must be numbered from 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eFussboeden Convert(string s)
        {
            return ((eFussboeden)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eFussboeden1.
    /// </summary>
    public sealed class Fussboeden1Converter
    {
        
        private static List<string> _liste;
        
        
        static Fussboeden1Converter()
        {
            _liste = new List<string>();
            eFussboeden1[] e_liste = ((eFussboeden1[])(Enum.GetValues(typeof(eFussboeden1))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k belongs to value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eFussboeden1 e)
        {
            // eFussboeden1 must start at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eFussboeden1 Convert(string s)
        {
            return ((eFussboeden1)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to egebaeude.
    /// </summary>
    public sealed class gebaeudeConverter
    {
        
        private static List<string> _liste;
        
        
        static gebaeudeConverter()
        {
            _liste = new List<string>();
            egebaeude[] e_liste = ((egebaeude[])(Enum.GetValues(typeof(egebaeude))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A fresh copy, shifted by one against the enum values.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(egebaeude e)
        {
            // Requires egebaeude numbered 0, 1, 2 and so on.
            return _liste[((int)(e))];
        }
        
        public static egebaeude Convert(string s)
        {
            return ((egebaeude)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to egeschosse.
    /// </summary>
    public sealed class geschosseConverter
    {
        
        private static List<string> _liste;
        
        
        static geschosseConverter()
        {
            _liste = new List<string>();
            egeschosse[] e_liste = ((egeschosse[])(Enum.GetValues(typeof(egeschosse))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k here is the text for value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(egeschosse e)
        {
            // Position equals value only while egeschosse starts at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static egeschosse Convert(string s)
        {
            return ((egeschosse)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to egrund.
    /// </summary>
    public sealed class grundConverter
    {
        
        private static List<string> _liste;
        
        
        static grundConverter()
        {
            _liste = new List<string>();
            egrund[] e_liste = ((egrund[])(Enum.GetValues(typeof(egrund))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A copy without position 0.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(egrund e)
        {
            // egrund must be numbered from 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static egrund Convert(string s)
        {
            return ((egrund)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eHauptP_add.
    /// </summary>
    public sealed class HauptP_addConverter
    {
        
        private static List<string> _liste;
        
        
        static HauptP_addConverter()
        {
            _liste = new List<string>();
            eHauptP_add[] e_liste = ((eHauptP_add[])(Enum.GetValues(typeof(eHauptP_add))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k belongs to value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eHauptP_add e)
        {
            // eHauptP_add must start at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eHauptP_add Convert(string s)
        {
            return ((eHauptP_add)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eHeizung1.
    /// </summary>
    public sealed class Heizung1Converter
    {
        
        private static List<string> _liste;
        
        
        static Heizung1Converter()
        {
            _liste = new List<string>();
            eHeizung1[] e_liste = ((eHeizung1[])(Enum.GetValues(typeof(eHeizung1))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A fresh list per call, shifted by one.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eHeizung1 e)
        {
            // Requires eHeizung1 numbered 0, 1, 2 and so on.
            return _liste[((int)(e))];
        }
        
        public static eHeizung1 Convert(string s)
        {
            return ((eHeizung1)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to ekost_v.
    /// </summary>
    public sealed class kost_vConverter
    {
        
        private static List<string> _liste;
        
        
        static kost_vConverter()
        {
            _liste = new List<string>();
            ekost_v[] e_liste = ((ekost_v[])(Enum.GetValues(typeof(ekost_v))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k of this copy is value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(ekost_v e)
        {
            // Position equals value only while ekost_v starts at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static ekost_v Convert(string s)
        {
            return ((ekost_v)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to elaufzeit.
    /// </summary>
    public sealed class laufzeitConverter
    {
        
        private static List<string> _liste;
        
        
        static laufzeitConverter()
        {
            _liste = new List<string>();
            elaufzeit[] e_liste = ((elaufzeit[])(Enum.GetValues(typeof(elaufzeit))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A copy without position 0; entry 0 is the text for value 1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(elaufzeit e)
        {
            // elaufzeit must be numbered from 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static elaufzeit Convert(string s)
        {
            return ((elaufzeit)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eLeitungswasser.
    /// </summary>
    public sealed class LeitungswasserConverter
    {
        
        private static List<string> _liste;
        
        
        static LeitungswasserConverter()
        {
            _liste = new List<string>();
            eLeitungswasser[] e_liste = ((eLeitungswasser[])(Enum.GetValues(typeof(eLeitungswasser))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k belongs to value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eLeitungswasser e)
        {
            // eLeitungswasser must start at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eLeitungswasser Convert(string s)
        {
            return ((eLeitungswasser)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to enutz_v.
    /// </summary>
    public sealed class nutz_vConverter
    {
        
        private static List<string> _liste;
        
        
        static nutz_vConverter()
        {
            _liste = new List<string>();
            enutz_v[] e_liste = ((enutz_v[])(Enum.GetValues(typeof(enutz_v))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A fresh copy, shifted by one.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(enutz_v e)
        {
            // Requires enutz_v numbered 0, 1, 2 and so on.
            return _liste[((int)(e))];
        }
        
        public static enutz_v Convert(string s)
        {
            return ((enutz_v)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eort.
    /// </summary>
    public sealed class ortConverter
    {
        
        private static List<string> _liste;
        
        
        static ortConverter()
        {
            _liste = new List<string>();
            eort[] e_liste = ((eort[])(Enum.GetValues(typeof(eort))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k here is value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eort e)
        {
            // Position equals value only while eort starts at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eort Convert(string s)
        {
            return ((eort)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to ePhotovoltaikanlagen.
    /// </summary>
    public sealed class PhotovoltaikanlagenConverter
    {
        
        private static List<string> _liste;
        
        
        static PhotovoltaikanlagenConverter()
        {
            _liste = new List<string>();
            ePhotovoltaikanlagen[] e_liste = ((ePhotovoltaikanlagen[])(Enum.GetValues(typeof(ePhotovoltaikanlagen))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A copy without position 0.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(ePhotovoltaikanlagen e)
        {
            // ePhotovoltaikanlagen must be numbered from 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static ePhotovoltaikanlagen Convert(string s)
        {
            return ((ePhotovoltaikanlagen)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eSanitaer. Its list is separate from
    /// Sanitaer1Converter.
    /// </summary>
    public sealed class SanitaerConverter
    {
        
        private static List<string> _liste;
        
        
        static SanitaerConverter()
        {
            _liste = new List<string>();
            eSanitaer[] e_liste = ((eSanitaer[])(Enum.GetValues(typeof(eSanitaer))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // Entry k belongs to value k+1.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eSanitaer e)
        {
            // eSanitaer must start at 0 without gaps.
            return _liste[((int)(e))];
        }
        
        public static eSanitaer Convert(string s)
        {
            return ((eSanitaer)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }

    /// <summary>
    /// Same scheme as all_vConverter, applied to eSanitaer1.
    /// </summary>
    public sealed class Sanitaer1Converter
    {
        
        private static List<string> _liste;
        
        
        static Sanitaer1Converter()
        {
            _liste = new List<string>();
            eSanitaer1[] e_liste = ((eSanitaer1[])(Enum.GetValues(typeof(eSanitaer1))));
            for (int i = 0; (i 
                        <= e_liste.GetUpperBound(0)); i = (i + 1))
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(e_liste[i]));
            }
        }
        
        /// <summary>
        /// Read-only property that returns the List of items
        /// for an enum or property list.</summary>
        public static List<string> EnumItems
        {
            get
            {
                return _liste;
            }
        }
        
        /// <summary>
        /// Convenience methods that exclude the first item
        /// in the list.</summary>
        public static List<string> EnumItemsPflicht
        {
            get
            {
                // A fresh list per call, shifted by one.
                return _liste.GetRange(1, (_liste.Count - 1));
            }
        }
        
        public static string Convert(eSanitaer1 e)
        {
            // Requires eSanitaer1 numbered 0, 1, 2 and so on; an out-of-range value throws
            // ArgumentOutOfRangeException.
            return _liste[((int)(e))];
        }
        
        public static eSanitaer1 Convert(string s)
        {
            return ((eSanitaer1)(FastStringEnumHelper.StringtoEnum(s, _liste)));
        }
    }
}
