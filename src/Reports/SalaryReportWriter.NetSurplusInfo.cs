namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// The figures of the note beside the net pay table of the payslip page.
        /// </summary>
        internal sealed class NetSurplusInfo
        {
            /// <summary>The retirement note is shown.</summary>
            public bool ZeigeAltersvorsorgeHinweis;
            /// <summary>Net pay given up (positive) or net surplus (negative).</summary>
            public double NettoVerzicht;
            /// <summary>Amount available for the retirement provision.</summary>
            public double Altersvorsorgebetrag;
            /// <summary>Value of the vouchers and benefits in kind paid on top.</summary>
            public double Sachbezuege;
        }
    }
}
