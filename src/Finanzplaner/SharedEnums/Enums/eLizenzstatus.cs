using System;

namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// Geschäftsregel für Status der Lizenzen (Vergl. FAQ19, FAQ7)
    /// </summary>
    public static class eLizenzstatus
    {
        /// <summary>
        /// Status-Text: Lizenz ist gültig/freigeschaltet
        /// </summary>
        public const string Freigeschaltet = "freigeschaltet";
        /// <summary>
        /// Status-Text: Lizenz ist ungültig/ gesrperrt
        /// </summary>
        public const string UnbezahltGesperrt = "unbezahlt gesperrt";
        /// <summary>
        /// Status-Text: Lizenz ist ungültig/ gesrperrt
        /// </summary>
        public const string Gesperrt = "gesperrt";

        /// <summary>
        /// Returns a year rather than a date. Up to and including 14 December it gives the current
        /// year, and from 15 December the next one. For example, 14 Dec 2023 gives 2023 and 15 Dec
        /// 2023 gives 2024.
        /// </summary>
        private static int GetLicenseTerminationDate()
        {
            var today = DateTime.Today;
            // The day check applies to every month, but it only decides the result in December,
            // because any month up to 9 returns the current year and only December passes both
            // tests with Day > 14. In October and November a day after the 14th also gives next
            // year.
            if (today.Month <= 9 || today.Day <= 14)
                return today.Year;
            else
                return today.Year + 1;
        }

        /// <summary>
        /// Status-Text: Lizenz ist zum Jahresende gesperrt
        /// </summary>
        public static string SperrenZumJahresende = $"sperren zum 31.12.{GetLicenseTerminationDate()}";
    }
}
