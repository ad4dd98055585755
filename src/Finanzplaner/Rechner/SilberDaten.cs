/*
 * Builds an in-memory monthly price series and answers lookups that need an exact date. The
 * constructor is the only place data enters. It appends 424 entries from the newest month
 * backwards and then flips the list, so the months already run oldest first when any caller can
 * first reach the object. GetWert walks the list from index 0 and stops at the first entry whose
 * date equals its argument, returning that entry's value, or 0 when nothing matches. Lookups need
 * no setup beyond construction, and no code in the class changes the list after the constructor
 * returns.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Holds a fixed table of monthly silver prices from January 1979 to April 2014, one entry per
    /// month. Each entry is keyed by the first day of its month at midnight. Every instance builds
    /// its own list of 424 entries in the constructor, so changes made to one instance's list are
    /// not seen by another.
    /// </summary>
    public sealed class SilberDaten
    {
        /// <summary>
        /// After construction the list runs oldest to newest: index 0 is January 1979 and index 423
        /// is April 2014. The months have no gaps, so a month's index is (year - 1979) * 12 +
        /// (month - 1); for May 2013 that is 34 * 12 + 4 = 412. The field is public and writable.
        /// Code that adds, removes or reorders entries breaks that formula and the date order,
        /// although GetWert still finds any entry whose date matches.
        /// </summary>
        public List<DatenPunkt> silberDaten = new List<DatenPunkt>();

        /// <summary>
        /// Entries are added newest first, and the Reverse after the last Add turns the list into
        /// ascending date order. A new month therefore belongs above the April 2014 call, not below
        /// January 1979. Every date must be the first of its month with no time part, because
        /// GetWert only matches dates exactly. All prices are above zero, so a return of 0 from
        /// GetWert can only mean that no entry matched.
        /// </summary>
        public SilberDaten()
        {
            // This is the first Add, so it sits at index 0 until the Reverse and then moves to
            // index 423, the last slot. GetWert with new DateTime(2014, 4, 1) makes all 424
            // comparisons before it matches here, because this is the newest month and the scan
            // starts at the oldest. A month added above this call would take index 424 after the
            // Reverse.
            silberDaten.Add(new DatenPunkt(new DateTime(2014, 4, 1), 14.41));
            silberDaten.Add(new DatenPunkt(new DateTime(2014, 3, 1), 15.00));
            silberDaten.Add(new DatenPunkt(new DateTime(2014, 2, 1), 15.24));
            // January 2014 is the fourth Add, at index 3 before the Reverse and 423 - 3 = 420
            // after. That agrees with (2014 - 1979) * 12 + 0 = 420. The year 2014 has only four
            // months here, so the total is 35 full years of 12 plus 4, which is 424.
            silberDaten.Add(new DatenPunkt(new DateTime(2014, 1, 1), 14.62));
            // From here down to January 1979, each year is a full block of twelve calls, running
            // December to January. December 2013 is the fifth Add, so it sits at index 4 before
            // the Reverse and at 423 - 4 = 419 after. That is the same as (2013 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 12, 1), 14.33));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 11, 1), 15.39));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 10, 1), 16.12));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 9, 1), 16.89));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 8, 1), 16.44));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 7, 1), 15.06));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 6, 1), 15.99));
            // This is the entry behind the 17.71 lookup example. It is the twelfth Add, at index
            // 11 before the Reverse, and 423 - 11 = 412 after, which agrees with the field's
            // worked index for May 2013.
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 5, 1), 17.71));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 4, 1), 19.34));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 3, 1), 22.21));
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 2, 1), 22.71));
            // January 2013 closes the 2013 block at index 408, so the twelve months of 2013 fill
            // indexes 408 to 419. Any full year Y starts its block at (Y - 1979) * 12.
            silberDaten.Add(new DatenPunkt(new DateTime(2013, 1, 1), 23.39));
            // December 2012 lands at index 407. If a month were left out anywhere in the table,
            // every month newer than the gap would sit one index lower than the formula gives,
            // while older months would keep their indexes.
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 12, 1), 24.56));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 11, 1), 25.49));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 10, 1), 25.59));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 9, 1), 26.10));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 8, 1), 23.14));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 7, 1), 22.32));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 6, 1), 22.41));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 5, 1), 22.40));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 4, 1), 23.97));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 3, 1), 24.96));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 2, 1), 25.83));
            silberDaten.Add(new DatenPunkt(new DateTime(2012, 1, 1), 23.83));
            // December 2011 ends up at index 395, so an exact lookup of this date matches on the
            // 396th comparison.
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 12, 1), 23.02));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 11, 1), 24.40));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 10, 1), 23.32));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 9, 1), 27.68));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 8, 1), 28.11));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 7, 1), 26.59));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 6, 1), 24.88));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 5, 1), 25.64));
            // At 29.25, this is the largest value in the table; it ends up at index (2011 - 1979)
            // * 12 + 3 = 387.
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 4, 1), 29.25));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 3, 1), 25.58));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 2, 1), 22.55));
            silberDaten.Add(new DatenPunkt(new DateTime(2011, 1, 1), 21.27));
            // December 2010 lands at index 383, which is (2010 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 12, 1), 22.15));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 11, 1), 19.45));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 10, 1), 16.84));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 9, 1), 15.72));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 8, 1), 14.27));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 7, 1), 14.07));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 6, 1), 15.12));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 5, 1), 14.69));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 4, 1), 13.50));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 3, 1), 12.61));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 2, 1), 11.60));
            silberDaten.Add(new DatenPunkt(new DateTime(2010, 1, 1), 12.46));
            // December 2009 is Add number 53, at index 52 before the Reverse and 423 - 52 = 371
            // after.
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 12, 1), 12.08));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 11, 1), 11.94));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 10, 1), 11.63));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 9, 1), 11.25));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 8, 1), 10.06));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 7, 1), 9.48));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 6, 1), 10.46));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 5, 1), 10.27));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 4, 1), 9.49));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 3, 1), 10.05));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 2, 1), 10.48));
            silberDaten.Add(new DatenPunkt(new DateTime(2009, 1, 1), 8.53));
            // December 2008 ends up at index 359. Starting from index 359 and going back to 348,
            // that year's twelve entries are the ones visited just before the 2009 block in a
            // GetWert scan.
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 12, 1), 7.63));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 11, 1), 7.76));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 10, 1), 7.85));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 9, 1), 8.61));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 8, 1), 9.82));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 7, 1), 11.43));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 6, 1), 10.91));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 5, 1), 10.93));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 4, 1), 11.10));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 3, 1), 12.55));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 2, 1), 11.91));
            silberDaten.Add(new DatenPunkt(new DateTime(2008, 1, 1), 10.85));
            // December 2007 lands at index 347, so by the time the constructor reaches this call
            // the list already holds 76 entries, the newer months from April 2014 down.
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 12, 1), 9.80));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 11, 1), 10.02));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 10, 1), 9.60));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 9, 1), 9.22));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 8, 1), 9.08));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 7, 1), 9.41));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 6, 1), 9.79));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 5, 1), 9.73));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 4, 1), 10.16));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 3, 1), 9.95));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 2, 1), 10.63));
            silberDaten.Add(new DatenPunkt(new DateTime(2007, 1, 1), 9.88));
            // December 2006 ends up at index 335. The block of twelve continues unchanged, and
            // each December in the table sits 12 indexes below the next newer December.
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 12, 1), 10.11));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 11, 1), 10.03));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 10, 1), 9.16));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 9, 1), 9.17));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 8, 1), 9.51));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 7, 1), 8.85));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 6, 1), 8.52));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 5, 1), 10.53));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 4, 1), 10.27));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 3, 1), 8.63));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 2, 1), 7.99));
            silberDaten.Add(new DatenPunkt(new DateTime(2006, 1, 1), 7.55));
            // December 2005 lands at index 323, which is (2005 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 12, 1), 7.28));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 11, 1), 6.68));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 10, 1), 6.38));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 9, 1), 5.84));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 8, 1), 5.73));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 7, 1), 5.83));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 6, 1), 6.01));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 5, 1), 5.53));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 4, 1), 5.50));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 3, 1), 5.49));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 2, 1), 5.40));
            silberDaten.Add(new DatenPunkt(new DateTime(2005, 1, 1), 5.04));
            // December 2004 is Add number 113, at index 112 before the Reverse and 423 - 112 = 311
            // after.
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 12, 1), 5.32));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 11, 1), 5.76));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 10, 1), 5.67));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 9, 1), 5.23));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 8, 1), 5.46));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 7, 1), 5.15));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 6, 1), 4.82));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 5, 1), 4.87));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 4, 1), 5.88));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 3, 1), 5.89));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 2, 1), 5.09));
            silberDaten.Add(new DatenPunkt(new DateTime(2004, 1, 1), 5.00));
            // December 2003 ends up at index 299, so its lookup matches after 300 comparisons.
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 12, 1), 4.57));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 11, 1), 4.42));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 10, 1), 4.27));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 9, 1), 4.60));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 8, 1), 4.47));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 7, 1), 4.22));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 6, 1), 3.88));
            // This value is written with one decimal while its neighbours use two. 4.1 and 4.10
            // are the same double literal, so the notation has no effect on the stored value or on
            // any comparison. The entry lands at index 292.
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 5, 1), 4.1));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 4, 1), 4.14));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 3, 1), 4.19));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 2, 1), 4.32));
            silberDaten.Add(new DatenPunkt(new DateTime(2003, 1, 1), 4.53));
            // December 2002 lands at index 287, which is (2002 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 12, 1), 4.55));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 11, 1), 4.50));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 10, 1), 4.49));
            // This month and the next one down carry the same value, 4.64. Lookup goes by date
            // only, so equal values in different months never clash and each month still has its
            // own entry.
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 9, 1), 4.64));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 8, 1), 4.64));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 7, 1), 4.95));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 6, 1), 5.11));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 5, 1), 5.13));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 4, 1), 5.16));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 3, 1), 5.17));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 2, 1), 5.08));
            silberDaten.Add(new DatenPunkt(new DateTime(2002, 1, 1), 5.11));
            // December 2001 ends up at index 275. The block for 2001 fills indexes 264 to 275.
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 12, 1), 4.88));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 11, 1), 4.64));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 10, 1), 4.86));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 9, 1), 4.78));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 8, 1), 4.66));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 7, 1), 4.94));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 6, 1), 5.12));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 5, 1), 5.07));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 4, 1), 4.89));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 3, 1), 4.84));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 2, 1), 4.94));
            silberDaten.Add(new DatenPunkt(new DateTime(2001, 1, 1), 4.97));
            // December 2000 is Add number 161, at index 160 before the Reverse and 423 - 160 = 263
            // after.
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 12, 1), 5.18));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 11, 1), 5.48));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 10, 1), 5.66));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 9, 1), 5.62));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 8, 1), 5.4));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 7, 1), 5.29));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 6, 1), 5.26));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 5, 1), 5.51));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 4, 1), 5.35));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 3, 1), 5.25));
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 2, 1), 5.34));
            // January 2000 lands at index 252 = (2000 - 1979) * 12. A DateTime built from year,
            // month and day has a zero time part, as GetWert needs for a match.
            silberDaten.Add(new DatenPunkt(new DateTime(2000, 1, 1), 5.12));
            // December 1999 ends up at index 251, directly before January 2000 at 252, so the list
            // has no break across the change of century.
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 12, 1), 5.1));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 11, 1), 4.99));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 10, 1), 5.06));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 9, 1), 4.98));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 8, 1), 4.97));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 7, 1), 5.00));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 6, 1), 4.85));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 5, 1), 4.96));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 4, 1), 4.74));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 3, 1), 4.77));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 2, 1), 4.94));
            silberDaten.Add(new DatenPunkt(new DateTime(1999, 1, 1), 4.44));
            // December 1998 lands at index 239, which is (1998 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 12, 1), 4.15));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 11, 1), 4.26));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 10, 1), 4.16));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 9, 1), 4.32));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 8, 1), 4.7));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 7, 1), 4.96));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 6, 1), 4.78));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 5, 1), 5.01));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 4, 1), 5.79));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 3, 1), 5.75));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 2, 1), 6.27));
            silberDaten.Add(new DatenPunkt(new DateTime(1998, 1, 1), 5.41));
            // December 1997 ends up at index 227. A lookup of this date matches on the 228th
            // comparison.
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 12, 1), 5.21));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 11, 1), 4.45));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 10, 1), 4.5));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 9, 1), 4.31));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 8, 1), 4.21));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 7, 1), 3.97));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 6, 1), 4.21));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 5, 1), 4.16));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 4, 1), 4.19));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 3, 1), 4.55));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 2, 1), 4.38));
            silberDaten.Add(new DatenPunkt(new DateTime(1997, 1, 1), 3.95));
            // December 1996 is Add number 209, at index 208 before the Reverse and 423 - 208 = 215
            // after.
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 12, 1), 3.88));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 11, 1), 3.81));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 10, 1), 3.93));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 9, 1), 4.00));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 8, 1), 4.04));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 7, 1), 4.03));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 6, 1), 4.17));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 5, 1), 4.37));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 4, 1), 4.36));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 3, 1), 4.41));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 2, 1), 4.51));
            silberDaten.Add(new DatenPunkt(new DateTime(1996, 1, 1), 4.35));
            // December 1995 lands at index 203. The 1995 block fills indexes 192 to 203.
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 12, 1), 4.06));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 11, 1), 4.10));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 10, 1), 4.14));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 9, 1), 4.25));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 8, 1), 4.17));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 7, 1), 3.87));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 6, 1), 4.07));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 5, 1), 4.24));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 4, 1), 4.15));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 3, 1), 3.57));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 2, 1), 3.77));
            silberDaten.Add(new DatenPunkt(new DateTime(1995, 1, 1), 3.85));
            // December 1994 ends up at index 191, which is (1994 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 12, 1), 3.94));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 11, 1), 4.20));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 10, 1), 4.35));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 9, 1), 4.49));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 8, 1), 4.26));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 7, 1), 4.33));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 6, 1), 4.56));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 5, 1), 4.67));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 4, 1), 4.66));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 3, 1), 4.76));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 2, 1), 4.69));
            silberDaten.Add(new DatenPunkt(new DateTime(1994, 1, 1), 4.62));
            // December 1993 lands at index 179. The values written as 3.6, 3.7 and 3.1 in this
            // block are the same doubles as 3.60, 3.70 and 3.10.
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 12, 1), 4.40));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 11, 1), 4.02));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 10, 1), 3.75));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 9, 1), 3.6));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 8, 1), 4.31));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 7, 1), 4.42));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 6, 1), 3.7));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 5, 1), 3.67));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 4, 1), 3.25));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 3, 1), 3.1));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 2, 1), 3.09));
            silberDaten.Add(new DatenPunkt(new DateTime(1993, 1, 1), 3.04));
            // December 1992 ends up at index 167, so by this call the list already holds 256
            // entries.
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 12, 1), 3.01));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 11, 1), 3.05));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 10, 1), 2.85));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 9, 1), 2.75));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 8, 1), 2.73));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 7, 1), 2.9));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 6, 1), 3.12));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 5, 1), 3.22));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 4, 1), 3.26));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 3, 1), 3.34));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 2, 1), 3.28));
            silberDaten.Add(new DatenPunkt(new DateTime(1992, 1, 1), 3.2));
            // December 1991 is Add number 269, at index 268 before the Reverse and 423 - 268 = 155
            // after.
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 12, 1), 3.04));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 11, 1), 3.24));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 10, 1), 3.40));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 9, 1), 3.34));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 8, 1), 3.36));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 7, 1), 3.78));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 6, 1), 3.81));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 5, 1), 3.38));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 4, 1), 3.29));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 3, 1), 3.09));
            // At 2.69, this is the smallest value in the table. It keeps every stored value above
            // zero, so 0 from GetWert stays free to mean no match. The entry lands at index (1991
            // - 1979) * 12 + 1 = 145.
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 2, 1), 2.69));
            silberDaten.Add(new DatenPunkt(new DateTime(1991, 1, 1), 2.97));
            // December 1990 ends up at index 143, which is (1990 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 12, 1), 2.98));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 11, 1), 3.01));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 10, 1), 3.24));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 9, 1), 3.64));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 8, 1), 3.79));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 7, 1), 3.86));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 6, 1), 4.02));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 5, 1), 4.12));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 4, 1), 4.17));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 3, 1), 4.24));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 2, 1), 4.34));
            silberDaten.Add(new DatenPunkt(new DateTime(1990, 1, 1), 4.37));
            // December 1989 lands at index 131. The 1989 block fills indexes 120 to 131.
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 12, 1), 4.77));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 11, 1), 4.9));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 10, 1), 4.67));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 9, 1), 4.84));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 8, 1), 4.81));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 7, 1), 4.78));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 6, 1), 5.05));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 5, 1), 5.08));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 4, 1), 5.21));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 3, 1), 5.32));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 2, 1), 5.22));
            silberDaten.Add(new DatenPunkt(new DateTime(1989, 1, 1), 5.27));
            // December 1988 ends up at index 119, and a lookup of it matches on the 120th
            // comparison.
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 12, 1), 5.17));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 11, 1), 5.31));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 10, 1), 5.51));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 9, 1), 5.74));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 8, 1), 6.08));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 7, 1), 6.30));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 6, 1), 5.92));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 5, 1), 5.32));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 4, 1), 5.20));
            // 5.2 here and 5.20 on the line above are the same double. Two months with equal
            // values are stored as separate entries at indexes 110 and 111.
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 3, 1), 5.2));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 2, 1), 5.21));
            silberDaten.Add(new DatenPunkt(new DateTime(1988, 1, 1), 5.38));
            // December 1987 is Add number 317, at index 316 before the Reverse and 423 - 316 = 107
            // after.
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 12, 1), 5.39));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 11, 1), 5.48));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 10, 1), 6.6));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 9, 1), 6.64));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 8, 1), 7.06));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 7, 1), 6.8));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 6, 1), 6.5));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 5, 1), 7.29));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 4, 1), 6.51));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 3, 1), 5.00));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 2, 1), 4.85));
            silberDaten.Add(new DatenPunkt(new DateTime(1987, 1, 1), 4.96));
            // December 1986 lands at index 95, which is (1986 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 12, 1), 5.14));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 11, 1), 5.41));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 10, 1), 5.43));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 9, 1), 5.52));
            // August and July 1986 both hold 5.10. They land at indexes 91 and 90, and each is
            // found only by its own first-of-month date.
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 8, 1), 5.10));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 7, 1), 5.10));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 6, 1), 5.36));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 5, 1), 5.27));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 4, 1), 5.51));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 3, 1), 5.94));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 2, 1), 6.34));
            silberDaten.Add(new DatenPunkt(new DateTime(1986, 1, 1), 6.8));
            // December 1985 ends up at index 83. The 1985 block fills indexes 72 to 83.
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 12, 1), 6.75));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 11, 1), 7.19));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 10, 1), 7.39));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 9, 1), 7.72));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 8, 1), 7.83));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 7, 1), 7.89));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 6, 1), 8.41));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 5, 1), 8.67));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 4, 1), 8.90));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 3, 1), 8.82));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 2, 1), 8.98));
            silberDaten.Add(new DatenPunkt(new DateTime(1985, 1, 1), 8.67));
            // December 1984 lands at index 71, so its lookup matches after 72 comparisons.
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 12, 1), 9.27));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 11, 1), 10.04));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 10, 1), 10.01));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 9, 1), 9.77));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 8, 1), 9.79));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 7, 1), 9.48));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 6, 1), 10.71));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 5, 1), 10.98));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 4, 1), 10.94));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 3, 1), 11.21));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 2, 1), 10.97));
            silberDaten.Add(new DatenPunkt(new DateTime(1984, 1, 1), 10.21));
            // December 1983 is Add number 365, at index 364 before the Reverse and 423 - 364 = 59
            // after.
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 12, 1), 10.97));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 11, 1), 10.35));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 10, 1), 11.35));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 9, 1), 13.9));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 8, 1), 14.06));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 7, 1), 13.6));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 6, 1), 13.06));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 5, 1), 14.00));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 4, 1), 12.55));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 3, 1), 11.16));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 2, 1), 14.60));
            silberDaten.Add(new DatenPunkt(new DateTime(1983, 1, 1), 12.83));
            // December 1982 ends up at index 47, which is (1982 - 1979) * 12 + 11.
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 12, 1), 10.98));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 11, 1), 10.6));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 10, 1), 10.11));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 9, 1), 9.13));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 8, 1), 7.35));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 7, 1), 6.69));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 6, 1), 5.62));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 5, 1), 6.43));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 4, 1), 7.27));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 3, 1), 7.08));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 2, 1), 7.99));
            silberDaten.Add(new DatenPunkt(new DateTime(1982, 1, 1), 7.49));
            // December 1981 lands at index 35. This month and June 1981 both hold 9.33, and the
            // two are still told apart by date.
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 12, 1), 7.74));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 11, 1), 7.75));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 10, 1), 8.54));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 9, 1), 9.33));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 8, 1), 8.84));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 7, 1), 8.28));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 6, 1), 9.33));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 5, 1), 9.78));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 4, 1), 9.7));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 3, 1), 10.1));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 2, 1), 10.65));
            silberDaten.Add(new DatenPunkt(new DateTime(1981, 1, 1), 11.35));
            // December 1980 ends up at index 23. The 1980 block fills indexes 12 to 23.
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 12, 1), 12.31));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 11, 1), 13.84));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 10, 1), 14.7));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 9, 1), 14.06));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 8, 1), 11.25));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 7, 1), 11.10));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 6, 1), 11.00));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 5, 1), 8.79));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 4, 1), 10.94));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 3, 1), 17.68));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 2, 1), 24.6));
            silberDaten.Add(new DatenPunkt(new DateTime(1980, 1, 1), 25.4));
            // December 1979 is Add number 413, at index 412 before the Reverse and 423 - 412 = 11
            // after. That is the top of the oldest block, which fills indexes 0 to 11.
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 12, 1), 15.49));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 11, 1), 11.85));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 10, 1), 12.21));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 9, 1), 9.69));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 8, 1), 6.72));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 7, 1), 6.56));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 6, 1), 6.36));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 5, 1), 6.3));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 4, 1), 5.56));
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 3, 1), 5.46));
            // This is the second-to-last Add, at index 422 before the Reverse and 1 after,
            // directly above January 1979 at index 0.
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 2, 1), 5.43));
            // This is the oldest month. It must stay the last Add so that it lands at index 0
            // after the Reverse.
            silberDaten.Add(new DatenPunkt(new DateTime(1979, 1, 1), 4.58));
            // Reverse works in place and must stay after the last Add. An entry added after it
            // would end up at the end of the list, out of date order. Without the Reverse, April
            // 2014 would sit at index 0 and the list would run newest to oldest.
            silberDaten.Reverse();
        }

        #region Methods

        /// <summary>
        /// Returns the price stored for exactly the given date, or 0 if no entry has that date.
        /// Only a date on the first of a month at midnight can match. For example, new
        /// DateTime(2013, 5, 1) returns 17.71, while new DateTime(2013, 5, 15) returns 0, and so
        /// does the 1st of May 2013 with any time of day. Any month before January 1979 or after
        /// April 2014 also returns 0, which includes DateTime.Today. DateTime equality compares
        /// ticks only and ignores Kind, so a Utc or Local value with the same date and time still
        /// matches.
        /// </summary>
        public double GetWert(DateTime datum)
        {
            // The scan is linear and does not depend on the list's order, so it still works if the
            // list has been reordered. A miss costs one comparison per entry, which is 424 for the
            // built-in table.
            int i = 0;
            // Count is read again on every pass instead of being cached, so the bound follows the
            // list if outside code has shortened or lengthened it through the public field. An
            // empty list fails this test at once and the method returns 0. If the field has been
            // set to null, reading Count throws a NullReferenceException instead of returning 0.
            while (i < silberDaten.Count)
            {
                // The first match wins. If the constructor ever added the same date twice, its
                // Reverse would put the later Add in front, so the later one would be returned.
                if (silberDaten[i].Date == datum)
                {
                    // The stored value is returned as it is, with no interpolation. A date that
                    // falls between two entries is a miss, not a mix of its neighbours. A hit
                    // costs its index plus one comparisons, so May 2013 at index 412 stops after
                    // 413 checks, and January 1979 after 1.
                    return silberDaten[i].Wert;
                }
                // The increment runs only on a miss, because a hit has already returned. Without
                // it, the loop would test the same entry forever for any date that does not match
                // index 0.
                i++;
            }

            // 0 stands for "no entry", and since every built-in price is above zero it cannot be
            // mistaken for a real price. A caller that divides by the result, for example to
            // compute a return between two months, needs to check for 0 first. A double divided by
            // 0 gives infinity or NaN rather than throwing, so an unmatched date would otherwise
            // pass through the calculation silently.
            return 0;
        }

        #endregion
    }
}
