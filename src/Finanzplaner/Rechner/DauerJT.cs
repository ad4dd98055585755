/*
 * Stores a duration as whole years plus leftover days for the pension calculation, with derived
 * totals and two German text forms; DeepCopy gives callers an independent instance to keep.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Für die Pensionsberechnung; Berücksichtigt nur Jahre und Tage; Jahre zum teilen durch 365 Tage
    /// </summary>
    public sealed class DauerJT
    {

        public DauerJT()
        {
        }

        public int Jahre { get; set; }

        public int Tage { get; set; }

        public int TageGesamt
        {
            get
            {
                // Counts every year as 365 days, so 2 years and 10 days give 740.
                return (Jahre * 365) + Tage;
            }
        }

        public int Monate
        {
            get
            {
                // Uses only the leftover days and ignores Jahre: 75 days give 2, while 2 years and
                // 0 days give 0.
                return Tage / 30;
            }
        }

        public DauerJT DeepCopy()
        {
            return new DauerJT { Jahre = this.Jahre, Tage = this.Tage };
        }

        public override string ToString()
        {
            if (Tage == 0)
            {
                if (Jahre == 1)
                {
                    return Jahre.ToString() + " Jahr";
                }
                return Jahre.ToString() + " Jahre";
            }
            else
            {
                if (Jahre == 1)
                {
                    return Jahre.ToString() + " Jahr, " + Tage.ToString() + " Tage";
                }
                return Jahre.ToString() + " Jahre, " + Tage.ToString() + " Tage";
            }
        }

        public string ToShortString(bool useShortform = false)
        {
            // The short form "5J" appears only when Tage is 0 and useShortform is true; otherwise
            // days are always shown, e.g. "5J, 0T".
            if (Tage == 0 & useShortform)
            {
                return Jahre.ToString("0") + "J";
            }
            else
            {
                return Jahre.ToString("0") + "J, " + Tage.ToString("0") + "T";
            }
        }
    }
}
