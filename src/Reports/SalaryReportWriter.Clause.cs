namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// One block of contract text, collected in order and written by WriteClauses: a heading
        /// (First), a plain paragraph (Second to Fifth), a numbered clause (Sixth, "1."), a
        /// numbered section heading (Auflistungspunkt, "§ 1") or a numbered sub-item ("1.2").
        /// </summary>
        internal sealed class Clause
        {
            public ClauseKind Kind;
            /// <summary>The printed number ("1.", "§ 1", "1.2"); empty for unnumbered blocks.</summary>
            public string Nummer = "";
            public string Text;

            public Clause(ClauseKind kind, string text)
            {
                Kind = kind;
                Text = text;
            }

            public Clause(ClauseKind kind, int number, string text)
            {
                Kind = kind;
                Text = text;
                Nummer = kind == ClauseKind.Auflistungspunkt ? "§ " + number : number + ".";
            }

            /// <summary>A sub-item of section <paramref name="section"/>, printed as "section.sub".</summary>
            public Clause(int section, int sub, string text)
            {
                Kind = ClauseKind.Sixth;
                Text = text;
                Nummer = section + "." + sub;
            }
        }
    }
}
