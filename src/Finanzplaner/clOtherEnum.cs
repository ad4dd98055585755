/*
 * Two converters map enum values to display strings and back. Each fills a static list once, in
 * its static constructor, from the strings the helper gives for every enum value, and then looks
 * strings up by position. The instance overrides of the base class pass through to the static
 * Convert methods, so static and instance calls share the same list.
 */
namespace Finanzplaner {

    using System;
    using System.Collections.Generic;
    using Allgemein;

    public class BesoldungsgruppenShortConverter : EnumConverterBase<eBesoldungsgruppenShort> {
        private static List<string> _TotalEnum;
        /// <summary>
        /// Runs once before first use; list position i holds the string of the i-th value that
        /// Enum.GetValues returns.
        /// </summary>
        static BesoldungsgruppenShortConverter() {
            _TotalEnum = new List<string>();
            eBesoldungsgruppenShort[] values = (eBesoldungsgruppenShort[])(Enum.GetValues(typeof(eBesoldungsgruppenShort)));
            for( int i=0; i<=values.GetUpperBound(0); i++) {
                _TotalEnum.Add( FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        /// <summary>
        /// Builds a new hard-coded list on each call, separate from _TotalEnum, so callers may
        /// change it freely.
        /// </summary>
        public static List<string> EnumItems {
            get {
                return new List<string> {"1", "2", "3",  "4",  "5", "6", "7", "8", "9", "10", "11", "12", "12a", "13", "13R", "14", "15", "16", "L1", "L2", "L3" };
            }
        }

        public override string ConvertFromBase(int i) {
            return Convert((eBesoldungsgruppenShort)(i));
        }
        public override eBesoldungsgruppenShort ConvertFromBase(string s) {
            return Convert(s);
        }
        public static eBesoldungsgruppenShort Convert(string s) {
            try {
                    return (eBesoldungsgruppenShort)FastStringEnumHelper.StringtoEnum(s, _TotalEnum);
            } catch(Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// Indexing by the numeric value works only if the enum values run 0, 1, 2… without gaps;
        /// an out-of-range value throws ArgumentOutOfRangeException.
        /// </summary>
        public static string Convert( eBesoldungsgruppenShort value) {
            return _TotalEnum[(int)value];
        }

    }

    public sealed class FinanzanalyseStufeConverter : EnumConverterBase<eFinanzanalyseStufe> {

        private static List<string> _TotalEnum;

        static FinanzanalyseStufeConverter() {
            _TotalEnum = new List<string>();
            eFinanzanalyseStufe[] values = (eFinanzanalyseStufe[])(Enum.GetValues(typeof(eFinanzanalyseStufe)));
            for( int i=0; i<=values.GetUpperBound(0); i++) {
                _TotalEnum.Add( FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        /// <summary>
        /// Hands out the shared list itself, so a caller that changes it changes every later
        /// lookup.
        /// </summary>
        public static List<string> TotalEnum {
            get {
                return _TotalEnum;
            }
        }

        /// <summary>
        /// Index i must be a valid list position, e.g. 0 gives the first enum value's string.
        /// </summary>
        public override string ConvertFromBase(int i) {
            return _TotalEnum[i];
        }

        public override eFinanzanalyseStufe ConvertFromBase(string s) {
            return Convert(s);
        }

        public static string Convert( eFinanzanalyseStufe e) {
            return _TotalEnum[(int)e];
        }

        public static eFinanzanalyseStufe Convert(string s) {
          return (eFinanzanalyseStufe)FastStringEnumHelper.StringtoEnum(s, _TotalEnum);
        }
    }

}
