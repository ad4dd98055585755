/*
 * Estimates a typical monthly total from dated amounts by summing them in a 28-day window that
 * slides one day at a time across the covered dates and taking the median of those sums. Add every
 * booking before calling GetMonthlyMedianusValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Data.PSD2
{

    public class PSD2AverageMonthMedianus
    {
        private DateTime fromDate = DateTime.MinValue;
        private DateTime toDate = DateTime.MinValue;

        private List<(double betrag, DateTime buchungstag)> values = new List<(double betrag, DateTime buchungstag)>();

        public PSD2AverageMonthMedianus ()
        {

        }

        /// <summary>
        /// fromDate and toDate widen so they enclose every added date.
        /// </summary>
        public void Add (DateTime dateTime, double amount)
        {
            if ((fromDate.IsMinValue () || (fromDate > dateTime)))
            {
                this.fromDate = dateTime;
            }
            if ((toDate.IsMinValue () || (toDate < dateTime)))
            {
                toDate = dateTime;
            }
            this.values.Add ((amount, dateTime));

        }

        public double GetMonthlyMedianusValue ()
        {
            int days = 28;

            var dayDifference = (this.toDate - fromDate).Days;

            List<double> monthValues = new List<double> ();

            // Window starts run from fromDate up to dayDifference - 29 days later, so a 59-day
            // range gives 31 windows and a range of 28 days or less gives none, returning 0.
            for (int i = 0; i < dayDifference - days; i++)
            {
                var fromDay = this.fromDate.AddDays (i);

                // Both window bounds are inclusive.
                double value = this.values.Where (x => (x.buchungstag >= fromDay) && (x.buchungstag <= fromDay.AddDays (days)) && x.betrag != 0).Select (x => x.betrag).Sum ();
                monthValues.Add (value);
            }

            monthValues.Sort ();

            if (monthValues.Count () == 0)
            {
                return 0;
            }
            else if (monthValues.Count () == 1)
            {
                return monthValues[0];
            }
            else if (monthValues.Count () == 2)
            {
                return (monthValues[0] + monthValues[1]) / 2d;
            }

            // For 31 sorted sums the median is index 15; for 30 it is the mean of indices 14 and
            // 15.
            if (monthValues.Count % 2 == 0)
            {
                return (monthValues[monthValues.Count / 2 - 1] + monthValues[monthValues.Count / 2]) / 2d;
            }
            else
            {
                return monthValues[monthValues.Count / 2];
            }
        }
    }
}
