/*
 * Holds a calendar day as three plain integers, with no check that they form a real date, and
 * works out new dates from it. Day and month arithmetic always returns a new instance, and
 * DeepCopy and Clone copy all three fields. The comparison operators order dates by year, then
 * month, then day. Text output is day.month.year with fixed widths, and toDateTime hands the value
 * to DateTime.
 */
using System;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Allgemein
{
    public sealed class Date : ViewModelBase, IDeepCopy<Date>
    {        
        /// <summary>
        /// A Date made with the parameterless constructor is day 1, month 1, year 1 until its
        /// properties are set.
        /// </summary>
        int _Year = 1;
        int _Month = 1;
        int _Day = 1;

        public Date() { }

        /// <summary>
        /// Month-level dates always use day 1, so two of them made from the same year and month
        /// compare equal with ==.
        /// </summary>
        public Date(int year, int month)
        {
            _Year = year;
            _Month = month;
            _Day = 1;
        }

        public Date(int year, int month, int day)
        {
            _Year = year;
            _Month = month;
            _Day = day;
        }

        public Date(DateTime datetime)
        {
            _Year = datetime.Year;
            _Month = datetime.Month;
            _Day = datetime.Day;
        }

        public Date DeepCopy()
        {
            Date x = new Date();
            x.Day = this.Day;
            x.Month = this.Month;
            x.Year = this.Year;
            return x;
        }

        public int Year
        {
            get { return _Year; }
            // Each setter only stores a changed value and raises no change notification, so code
            // bound to these properties is not told of updates.
            set
            {
                if (value != _Year)
                {
                    _Year = value;
                }
            }
        }

        public int Month
        {
            get { return _Month; }
            set
            {
                if (value != _Month)
                {
                    _Month = value;
                }
            }
        }

        public int Day
        {
            get { return _Day; }
            set
            {
                if (_Day != value)
                {
                    _Day = value;
                }
            }
        }

        /// <summary>
        /// Keeps only year and month, with day 1, from a DateTime, e.g. any day in month 3 of year
        /// 42 becomes 01.03.0042.
        /// </summary>
        public static Date DateWithoutDay(DateTime datum)
        {
            return new Date() { Year = datum.Year, Month = datum.Month, Day = 1 };
        }

        public Date Clone()
        {
            return new Date(_Year, _Month, _Day);
        }



        /// <summary>
        /// Goes through DateTime, so the fields must form a valid calendar date, or the DateTime
        /// constructor throws; DateTime handles rollover into other months and years.
        /// </summary>
        public Date AddDays(int days)
        {
            DateTime tmp = new DateTime(_Year, _Month, _Day);
            return new Date(tmp.AddDays(days));
        }

        /// <summary>
        /// Carries month overflow into the year and keeps the month in 1..12, then clamps the day
        /// to the target month's length.
        /// </summary>
        public Date AddMonths(int months)
        {
            int month = _Month + months;

            int yearinc = 0;

            // E.g. month 11 plus 3 gives 14, which becomes month 2 with one extra year; 24 becomes
            // 0 here and is handled below.
            if (month > 12)
            {
                yearinc += (month / 12);
                month %= 12;
            }

            // A negative month borrows from the year, e.g. January minus 3 gives -2, which becomes
            // October of the previous year.
            if (month < 0)
            {
                yearinc += (month / 12) - 1;
                month = (month % 12) + 12;
            }

            // A multiple of 12 leaves month 0 after the modulo steps, meaning December of the year
            // before, e.g. 24 turns into month 12 with yearinc 1 instead of 2.
            if (month == 0)
            {
                month = 12;
                yearinc--;
            }
            int day = _Day;
            // Only days above 28 can overflow a month; e.g. day 31 of month 1 plus one month
            // becomes day 28, or day 29 when the year is divisible by 4.
            if (day > 28)
            {
                int maxDays = DaysInMonth(_Year + yearinc, month);

                if (day > maxDays)
                {
                    day = maxDays;
                }
            }

            return new Date(_Year + yearinc, month, day);
        }

        /// <summary>
        /// Unlike AddMonths the day is not clamped, so day 29 of month 2 stays day 29 even in a
        /// year not divisible by 4.
        /// </summary>
        public Date AddYears(int years)
        {
            return new Date(_Year + years, _Month, _Day);
        }

        public static Date ToDate(DateTime date)
        {
            return new Date(date.Year, date.Month, date.Day);
        }
        /// <summary>
        /// February has 29 days whenever the year is divisible by 4 and 28 otherwise.
        /// </summary>
        public static int DaysInMonth(int year, int month)
        {
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    return 31;
                case 2:
                    if (year % 4 == 0)
                        return 29;
                    else
                        return 28;
            }
            // Months 4, 6, 9 and 11, and any number outside 1..12, fall through to 30.
            return 30;
        }

        /// <summary>
        /// Declared with new, so it only runs when called on a variable typed Date; calls through
        /// object, such as in string.Format, use the inherited ToString. Day 5, month 3, year 42
        /// gives "05.03.0042".
        /// </summary>
        public new string ToString()
        {
            return string.Format("{0:00}.{1:00}.{2:0000}", Day, Month, Year);
        }

        public new string ToString(string Format)
        {
            return ToString();
        }

        public string ToShortDateString()
        {
            return ToString();
        }

        /// <summary>
        /// Throws from the DateTime constructor when the fields are not a valid date, e.g. day 31
        /// in month 4.
        /// </summary>
        public DateTime toDateTime()
        {
            return new DateTime(Year, Month, Day);
        }

        public string Text
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>
        /// Hashing and Equals are left to the base class, while == and != compare the three fields.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        /// <summary>
        /// Two distinct instances with equal year, month and day are equal; one null side gives
        /// false.
        /// </summary>
        public static bool operator ==(Date a, Date b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            if (a.Year == b.Year)
            {
                if (a.Month == b.Month)
                {
                    if (a.Day == b.Day)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool operator !=(Date a, Date b)
        {
            return !(a == b);
        }

        /// <summary>
        /// If either side is null, this and the other ordering operators return false, so null is
        /// neither before nor after any date.
        /// </summary>
        public static bool operator <(Date date, Date other)
        {
            if (date != null && other != null)
            {
                if (date.Year < other.Year) return true;
                if (date.Year == other.Year)
                {
                    if (date.Month < other.Month) return true;
                }
                if (date.Year == other.Year)
                {
                    if (date.Month == other.Month)
                    {
                        if (date.Day < other.Day) return true;
                    }
                }
            }
            return false;
        }

        public static bool operator <=(Date date, Date other)
        {
            if (date != null && other != null)
            {
                if (date.Year < other.Year) return true;
                if (date.Year == other.Year)
                {
                    if (date.Month < other.Month) return true;
                }
                if (date.Year == other.Year && date.Month == other.Month)
                {
                    if (date.Day <= other.Day) return true;
                }
            }
            return false;
        }

        public static bool operator >(Date date, Date other)
        {
            if (date != null && other != null)
            {
                if (date.Year > other.Year) return true;
                if (date.Year == other.Year)
                {
                    if (date.Month > other.Month) return true;
                }
                if (date.Year == other.Year)
                {
                    if (date.Month == other.Month)
                    {
                        if (date.Day > other.Day) return true;
                    }
                }
            }
            return false;
        }

        public static bool operator >=(Date date, Date other)
        {
            if (date != null && other != null)
            {
                if (date.Year > other.Year) return true;
                if (date.Year == other.Year)
                {
                    if (date.Month > other.Month) return true;
                }
                if (date.Year == other.Year)
                {
                    if (date.Month == other.Month)
                    {
                        if (date.Day >= other.Day) return true;
                    }
                }
            }
            return false;
        }
    }
}
