/*
 * Clamps a date passed by reference into a range from min to max, with a special case for
 * two-digit years.
 */
namespace Finanzplaner.Allgemein
{
    using System;

    public static class DateHelper
    {
        public static void CheckDate(ref System.DateTime date, System.DateTime min, System.DateTime max)
        {
            if (date.IsMinValue()) return;

            if (date < min)
            {
                // A year below 100 is read as 19xx, so 0085-03-12 becomes 1985-03-12. The shifted
                // date is not compared with min or max again.
                if (date.Year < 100)
                {
                    date = new DateTime(1900 + date.Year, date.Month, date.Day);
                }
                else
                { 
                    date = min;
                }
            }
            else if (date > max)
            {
                date = max;
            }
        }
    }
}
