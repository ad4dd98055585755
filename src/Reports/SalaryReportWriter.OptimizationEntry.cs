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
            public bool Aktiv;
            /// <summary>Paid out of gross pay (AusBrutto).</summary>
            public bool AusBrutto;
            /// <summary>Belongs to the contractual "Zuschüsse und Zulagen" group rather than the voluntary one.</summary>
            public bool Vertraglich;
            /// <summary>Shown with working days and kilometres (Arbeitstage, Entfernung).</summary>
            public bool MitArbeitstagen;
            /// <summary>Shown as pieces times unit price (Menge, Einzelwert).</summary>
            public bool MitStueckpreis;
            /// <summary>Whole euro amounts are printed without ",00".</summary>
            public bool OhneCent;
            /// <summary>Monthly amount.</summary>
            public double Betrag;
            /// <summary>Working days.</summary>
            public int Arbeitstage;
            /// <summary>Distance in kilometres.</summary>
            public int Entfernung;
            /// <summary>Number of pieces.</summary>
            public int Menge;
            /// <summary>Unit value; the amount itself unless a unit price is given.</summary>
            public double Einzelwert;
            public string Beschreibung;

            public OptimizationEntry(bool aktiv, bool vertraglich, bool ausBrutto, double betrag, string beschreibung)
            {
                Aktiv = aktiv;
                Vertraglich = vertraglich;
                AusBrutto = ausBrutto;
                Betrag = betrag;
                Einzelwert = betrag;
                Beschreibung = beschreibung;
            }
        }
    }
}
