/*
 * Loads a semicolon-separated series of dates and values from an embedded resource of this
 * assembly, keeps it sorted by date and hands out copies of the points, their growth from one
 * point to the next, and the latest date. ReadResource must run before the other methods return
 * anything useful. A second call appends the new resource's points to those already loaded and
 * sorts them all again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Finanzplaner.Rechner
{
    public class DatenreihenHelper
    {
        public DatenreihenHelper()
        {
            _rohdaten = new List<DatenPunktCompact>();
        }

        private List<DatenPunktCompact> _rohdaten;
        /// <summary>
        /// Skips the first line as a header. A row with fewer than two fields or with a date the
        /// current culture cannot parse is dropped, and so is an empty trailing line. A value that
        /// fails to parse with "." as group separator and "," as decimal separator throws
        /// FormatException; for example "1.234,5" reads as 1234.5.
        /// </summary>
        public void ReadResource(string resourceName)
        {
            string s = ResourceHelper.GetStringFromResource(
                Assembly.GetExecutingAssembly(), resourceName, Encoding.UTF8);
            if (string.IsNullOrEmpty(s))
            {
                return;
            }

            string[] lines = s.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

            var provider = new NumberFormatInfo();
            provider.NumberGroupSeparator = ".";
            provider.NumberDecimalSeparator = ",";

            var allLinesCount = lines.GetUpperBound(0) + 1;
            for (int i = 1; i < allLinesCount; i++)
            {
                string[] values = lines[i].Split(new char[] { ';' });
                if (values != null && values.GetUpperBound(0) >= 1)
                {
                    DateTime date;
                    var b= DateTime.TryParse(values[0], out date);
                    if (!b)
                    {
                        continue;
                    }
                    var wert = double.Parse(values[1], provider);
                    _rohdaten.Add(new DatenPunktCompact { Date = date, Wert = wert});
                }
            }
            // Sorting after loading gives the other methods ascending dates whatever the order in
            // the file.
            _rohdaten = new List<DatenPunktCompact>(_rohdaten.OrderBy(a => a.Date));
        }
        /// <summary>
        /// Returns new point objects, so callers can change them without touching the stored
        /// series.
        /// </summary>
        public List<DatenPunktCompact> Rohdaten()
        {
            if (_rohdaten == null)
            {
                return new List<DatenPunktCompact>();
            }
            var result = new List<DatenPunktCompact>();
            for (int i = 0; i < _rohdaten.Count; i++)
            {
                result.Add(
                    new DatenPunktCompact { Date = _rohdaten[i].Date, Wert = _rohdaten[i].Wert });
            }
            return result;
        }
        /// <summary>
        /// Returns null, not an empty list, when there are fewer than two points. Each result keeps
        /// the earlier date and holds the relative change to the next point: values 100 then 110
        /// give 0.1 on the first date. The last date gets no entry, and a stored value of 0 makes
        /// the following ratio Infinity or NaN.
        /// </summary>
        public List<DatenPunktCompact> GetWertzuwachs()
        {
            if (_rohdaten == null || _rohdaten.Count<2)
            {
                return null;
            }
            var result = new List<DatenPunktCompact>();
            for (int i = 0; i < _rohdaten.Count-1; i++)
            {
                DatenPunktCompact dp = new DatenPunktCompact()
                {
                    Date= _rohdaten[i].Date
                    ,
                    Wert = (_rohdaten[i+1].Wert / _rohdaten[i].Wert)-1.0
                };
                result.Add(dp);
            }
            return result;
        }

        /// <summary>
        /// Scans every point rather than taking the last one; on an empty list it returns the same
        /// value as DateTime.MinValue.
        /// </summary>
        public DateTime GetMaxDate()
        {
            if (_rohdaten == null)
            {
                return DateTime.MinValue;
            }
            DateTime max = new DateTime(1, 1, 1);
            for (int i = 0; i < _rohdaten.Count; i++)
            {
                if (_rohdaten[i].Date > max)
                {
                    max = _rohdaten[i].Date;
                }
            }
            return max;
        }
    }
}
