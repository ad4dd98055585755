namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Result of one person: the evaluation of the forecast year (existing contract, minimum own
    /// contribution for the full allowance, what is missing to it, what may still be paid in),
    /// the saving per year, the estimated capital at the start of the pension, its lump-sum part,
    /// the estimated monthly gross and net pension and the break-even (the age from which the
    /// net pension received has paid back the net cost).
    /// </summary>
    public sealed class RiesterMelreVoErgebnisPerson
    {
        public RiesterMelreVoAuswertung AuswertungBestehenderVertrag = new RiesterMelreVoAuswertung();
        public RiesterMelreVoAuswertung AuswertungMindesteigenBeitrag = new RiesterMelreVoAuswertung();
        public RiesterMelreVoAuswertung AuswertungFehlenderMindesteigenBeitrag = new RiesterMelreVoAuswertung();
        public RiesterMelreVoAuswertung AuswertungMoeglicherMaximalbeitrag = new RiesterMelreVoAuswertung();

        /// <summary>Saving of the forecast year.</summary>
        public double Sparleistung;

        public double GeschaetzteAblaufleistung;
        public double AnteilEinmalauszahlung;
        public double GeschaetzteRente;
        public double GeschaetzteNettoRente;

        public AlterErgebnis BreakEvenAlter = new AlterErgebnis();
        public AlterErgebnis BreakEvenDauer = new AlterErgebnis();
        public eVisibility BreakEvenSichtbar = eVisibility.Collapsed;
    }
}
