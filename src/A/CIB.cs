using Finanzplaner;

namespace A
{
    /// <summary>
    /// Pension from a capital (DIB), on the payout solver QN.
    /// </summary>
    public static class CIB
    {
        /// <summary>
        /// First monthly pension that, rising by the inflation C every gbl years and paid from the
        /// capital gbk at the return D, uses the capital up after gbm months. No months (or no
        /// capital) give no pension.
        /// </summary>
        public static double A(DIB x)
        {
            if (x.gbm <= 0 || x.gbk <= 0.0)
            {
                return 0.0;
            }
            JN p = new JN { ahf = x.gbk, E = x.D, J = x.C, K = x.gbl, ahm = x.gbm, ahj = x.gbm, D = 0.0, ahn = eZahlungsweise.Monat };
            return QN.B(p, false);
        }
    }
}
