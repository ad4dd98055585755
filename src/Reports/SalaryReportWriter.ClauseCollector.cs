using System.Collections.Generic;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Collects the clauses of a contract with its running section and sub-item numbers.
        /// </summary>
        private sealed class ClauseCollector
        {
            public List<Clause> Clauses = new List<Clause>();
            public int SectionNumber;
            public int SubNumber = 1;

            /// <summary>Adds a sub-item to the current section and moves on to the next sub-number.</summary>
            internal void AddSubItem(string text)
            {
                Clauses.Add(new Clause(SectionNumber, SubNumber++, text));
            }
        }
    }
}
