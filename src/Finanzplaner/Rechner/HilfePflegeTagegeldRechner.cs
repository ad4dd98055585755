/*
 * Provides German HTML help texts for the long-term-care daily-allowance calculator. It does this
 * through two fixed, stateless string properties.
 */
using System;

namespace Finanzplaner.Rechner
{
    public sealed class HilfePflegeTagegeldRechner
    {
        #region construction

        public HilfePflegeTagegeldRechner() { }

        #endregion construction

        #region public properties

        /// <summary>
        /// Explains including partner income and other receipts, with the partner's own needs
        /// entered separately as additional costs.
        /// </summary>
        public String Familiensituation
        { get { return @"<p>Geben Sie an dieser Stelle an, ob die Partnereinkünfte mitberücksichtigt werden sollen. Das macht Sinn, wenn die Gesamtsituation betrachtet werden soll. Den Bedarf des Partners über den Punkt zusätzliche Kosten erfassen. Außerdem sollten alle weiteren Einnahmen berücksichtigt werden.</p>"; } }

        /// <summary>
        /// Embeds an HTML list of two bases for the care insurance share: the gap left after
        /// statutory benefits, or the statutory benefits themselves.
        /// </summary>
        public String Kostenart
        { get { return @"<p>Hier können Sie angeben, wie der Anteil der Pflegekostenversicherung berücksichtigt werden soll. <ul><li>Entweder als prozentualer Anteil der Versorgungslücke nach Abzug der gesetzlichen Leistungen</li><li>oder als prozentualer Anteil der gesetzlichen Leistungen</li></ul></p>"; } }

        #endregion public properties
    }
}
