namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// One wage component in the consultation summary and the optimisation lists.
        /// </summary>
        private sealed class OptimizationEntry
        {
            /// <summary>The component is active.</summary>
            public bool A;
            /// <summary>Paid out of gross pay (AusBrutto).</summary>
            public bool B;
            /// <summary>Belongs to the contractual "Zuschüsse und Zulagen" group rather than the voluntary one.</summary>
            public bool C;
            /// <summary>Shown with working days and kilometres (atr, ats).</summary>
            public bool D;
            /// <summary>Shown as pieces times unit price (att, atu).</summary>
            public bool E;
            /// <summary>Whole euro amounts are printed without ",00".</summary>
            public bool F;
            /// <summary>Monthly amount.</summary>
            public double atp;
            /// <summary>Working days.</summary>
            public int atr;
            /// <summary>Distance in kilometres.</summary>
            public int ats;
            /// <summary>Number of pieces.</summary>
            public int att;
            /// <summary>Unit value; the amount itself unless a unit price is given.</summary>
            public double atu;
            public string Beschreibung;

            public OptimizationEntry(bool aktiv, bool vertraglich, bool ausBrutto, double betrag, string beschreibung)
            {
                A = aktiv;
                C = vertraglich;
                B = ausBrutto;
                atp = betrag;
                atu = betrag;
                Beschreibung = beschreibung;
            }

            /// <summary>The label (second name of Beschreibung).</summary>
            public string atq => Beschreibung;
        }
    }
}
