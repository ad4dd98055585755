/*
 * Maps each of eleven enums to a list of display strings and back. Each converter class builds its
 * list once in a static constructor. It asks FastStringEnumHelper for the string of each enum
 * value, in the order Enum.GetValues returns them, and then serves that shared list to callers.
 * Converting a value to text indexes the list by the value's integer. Converting text back hands
 * the same list to FastStringEnumHelper.StringtoEnum. The two directions agree only while list
 * positions and enum integers coincide, which needs the values to run 0, 1, 2 and so on without
 * gaps.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Static-only converter between eetage and its strings. The ten classes below repeat this
    /// shape for their own enums, so a change to the scheme here is not picked up by them.
    /// </summary>
    public sealed class etageConverter
    {
        /// <summary>
        /// Holds one string per eetage value in Enum.GetValues order, which sorts by underlying
        /// value. Position i is the text for the value whose integer is i only when the values are
        /// contiguous from zero.
        /// </summary>
        private static List<string> _liste;
        /// <summary>
        /// Runs once, before the first use of any static member, so every caller sees the list
        /// fully built. The runtime also guards it against concurrent first access.
        /// </summary>
        static etageConverter()
        {
            _liste = new List<string>();
            eetage[] enu = (eetage[])Enum.GetValues(typeof(eetage));
            // GetUpperBound(0) is the last index, hence the inclusive bound. An enum with no
            // members gives -1 and leaves the list empty.
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        /// <summary>
        /// Returns the shared list itself, not a copy. A caller that adds, removes or reorders
        /// entries changes what both Convert overloads return for everybody.
        /// </summary>
        public static List<string> EnumItems { get { return _liste; } }
        /// <summary>
        /// Drops the first entry and returns the rest as a new list. For a three-member enum with
        /// values 0, 1, 2 it yields the strings for 1 and 2. An empty list makes Count - 1 equal
        /// -1, which GetRange rejects with ArgumentOutOfRangeException, so the enum needs at least
        /// one member.
        /// </summary>
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }
        
        /// <summary>
        /// Uses the value's integer as the list index, so value 2 returns _liste[2]. A value
        /// outside 0 to Count - 1, such as a cast integer the enum does not declare, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string Convert(eetage e)
        {
            return _liste[(int)e];
        }
        /// <summary>
        /// Passes the text and the same list to StringtoEnum and casts its result back to eetage.
        /// The string must therefore be spelled as the helper produced it for the list; how
        /// unmatched text is handled is up to that helper.
        /// </summary>
        public static new eetage Convert(string s)
        {
            return (eetage)FastStringEnumHelper.StringtoEnum(s,_liste);
        }
    }

    /// <summary>
    /// Same scheme for eort; Convert(eort) again depends on eort's values matching list positions.
    /// </summary>
    public sealed class ortConverter
    {
        private static List<string> _liste;
        static ortConverter()
        {
            _liste = new List<string>();
            eort[] enu = (eort[])Enum.GetValues(typeof(eort));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }
        
        public static string Convert(eort e)
        {
            return _liste[(int)e];
        }
        public static new eort Convert(string s)
        {
            return (eort)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
    /// <summary>
    /// Same scheme for estrasse; EnumItemsPflicht again needs at least one member to avoid a
    /// GetRange exception.
    /// </summary>
    public sealed class strasseConverter
    {
        private static List<string> _liste;
        static strasseConverter()
        {
            _liste = new List<string>();
            estrasse[] enu = (estrasse[])Enum.GetValues(typeof(estrasse));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }
       
        public static string Convert(estrasse e)
        {
            return _liste[(int)e];
        }
        public static new estrasse Convert(string s)
        {
            return (estrasse)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }

    /// <summary>
    /// Same scheme for ebauart, with its own independent static list built on first use.
    /// </summary>
    public sealed class bauartConverter
    {
        private static List<string> _liste;
        
        static bauartConverter()
        {
            _liste = new List<string>();
            ebauart[] enu = (ebauart[])Enum.GetValues(typeof(ebauart));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(ebauart e)
        {
            return _liste[(int)e];
        }
        public static new ebauart Convert(string s)
        {
            return (ebauart)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }

    /// <summary>
    /// Same scheme for ebeamte; all callers share the list returned by EnumItems.
    /// </summary>
    public sealed class beamteConverter
    {
        private static List<string> _liste;
        static beamteConverter()
        {
            _liste = new List<string>();
            ebeamte[] enu = (ebeamte[])Enum.GetValues(typeof(ebeamte));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(ebeamte e)
        {
            return _liste[(int)e];
        }
        public static new ebeamte Convert(string s)
        {
            return (ebeamte)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }

    /// <summary>
    /// Same scheme for elaufzeit; string lookups go through StringtoEnum with this list.
    /// </summary>
    public sealed class laufzeitConverter
    {
        private static List<string> _liste;
       
        static laufzeitConverter()
        {
            _liste = new List<string>();
            elaufzeit[] enu = (elaufzeit[])Enum.GetValues(typeof(elaufzeit));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }
       
        public static string Convert(elaufzeit e)
        {
            return _liste[(int)e];
        }
        public static new elaufzeit Convert(string s)
        {
            return (elaufzeit)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }

    /// <summary>
    /// Same scheme for eschaeden5; position i of the list belongs to the value with integer i.
    /// </summary>
    public sealed class schaeden5Converter
    {
        private static List<string> _liste;
        static schaeden5Converter()
        {
            _liste = new List<string>();
            eschaeden5[] enu = (eschaeden5[])Enum.GetValues(typeof(eschaeden5));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(eschaeden5 e)
        {
            return _liste[(int)e];
        }
        public static new eschaeden5 Convert(string s)
        {
            return (eschaeden5)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }

    /// <summary>
    /// Same scheme for epapierlos, with the same contiguity rule for Convert.
    /// </summary>
    public sealed class papierlosConverter
    {
        private static List<string> _liste;
       
        static papierlosConverter()
        {
            _liste = new List<string>();
            epapierlos[] enu = (epapierlos[])Enum.GetValues(typeof(epapierlos));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }
        
        public static string Convert(epapierlos e)
        {
            return _liste[(int)e];
        }
        public static new epapierlos Convert(string s)
        {
            return (epapierlos)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }

    /// <summary>
    /// Same scheme for eceran; EnumItemsPflicht returns a fresh copy on each call.
    /// </summary>
    public sealed class ceranConverter
    {
        private static List<string> _liste;
        static ceranConverter()
        {
            _liste = new List<string>();
            eceran[] enu = (eceran[])Enum.GetValues(typeof(eceran));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }
      
        public static string Convert(eceran e)
        {
            return _liste[(int)e];
        }
        public static new eceran Convert(string s)
        {
            return (eceran)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }

    /// <summary>
    /// Same scheme for eHauptP_add; the list is filled once and then only read here.
    /// </summary>
    public sealed class HauptP_addConverter
    {
        private static List<string> _liste;
        static HauptP_addConverter()
        {
            _liste = new List<string>();
            eHauptP_add[] enu = (eHauptP_add[])Enum.GetValues(typeof(eHauptP_add));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(eHauptP_add e)
        {
            return _liste[(int)e];
        }
        public static new eHauptP_add Convert(string s)
        {
            return (eHauptP_add)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }

    /// <summary>
    /// Same scheme for esich_v; an undeclared cast value throws in Convert(esich_v).
    /// </summary>
    public sealed class sich_vConverter
    {
        private static List<string> _liste;
        static sich_vConverter()
        {
            _liste = new List<string>();
            esich_v[] enu = (esich_v[])Enum.GetValues(typeof(esich_v));
            for (int i = 0; i <= enu.GetUpperBound(0); i++)
            {
                _liste.Add(FastStringEnumHelper.stringValueOf(enu[i]));
            }
        }

        public static List<string> EnumItems { get { return _liste; } }
        public static List<string> EnumItemsPflicht { get { return _liste.GetRange(1, _liste.Count - 1); } }

        public static string Convert(esich_v e)
        {
            return _liste[(int)e];
        }
        public static new esich_v Convert(string s)
        {
            return (esich_v)FastStringEnumHelper.StringtoEnum(s, _liste);
        }
    }
}
