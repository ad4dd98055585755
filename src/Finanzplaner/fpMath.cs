/*
 * Rounds a double toward zero by flooring its magnitude and then restoring the sign.
 */
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;

namespace Finanzplaner
{
    public sealed class fpMath
    {
        public fpMath() { }

        /// <summary>
        /// Rounds toward zero: 2.7 gives 2 and −2.7 gives −2.
        /// </summary>
        public static double Truncate(double d)
        {
            if (d > 0)
            {
                return Math.Floor(d);
            }
            // Zero and negative inputs land here; flooring the negated value keeps Floor(−2.7)
            // from giving −3.
            return -Math.Floor(-d);
        }
    }
}
