/*
 * Holds two contribution amounts, BeitragAN and BeitragAG, as public fields that callers read and
 * write directly, with no validation or change notification.
 */
#region


#endregion

namespace Finanzplaner.Rechner
{
    public sealed class FoerderAnalyseRechnerErgebnisseBeitrag
    {
        public double BeitragAN;

        public double BeitragAG;

        #region konstruktor

        public FoerderAnalyseRechnerErgebnisseBeitrag()
        {
        }

        #endregion

        #region methoden

        /// <summary>
        /// Builds a new instance and copies both values, so changing the copy leaves the original
        /// untouched.
        /// </summary>
        public FoerderAnalyseRechnerErgebnisseBeitrag DeepCopy()
        {
            return new FoerderAnalyseRechnerErgebnisseBeitrag
                {
                    BeitragAN = this.BeitragAN, BeitragAG = this.BeitragAG,
                };
        }

        #endregion
    }
}
