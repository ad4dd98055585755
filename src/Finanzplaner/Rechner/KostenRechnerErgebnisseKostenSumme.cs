namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The cost totals of one capital-gains-tax result (AGStErgebnis.KostenSumme), shown by the
    /// KostenErgebnisseSummen control. Its callers use only Clear, and the Webservice copy of this
    /// class carries no values, so it holds no totals of its own yet; the per-year cost columns
    /// and their totals stay in AGStErgebnisJahr and AGStErgebnis.SummeJahre.
    /// </summary>
    public sealed class KostenRechnerErgebnisseKostenSumme
    {
        /// <summary>
        /// Called from AGStErgebnis.Clear together with the year rows. There is no stored total
        /// to reset.
        /// </summary>
        public void Clear()
        {
        }
    }
}
