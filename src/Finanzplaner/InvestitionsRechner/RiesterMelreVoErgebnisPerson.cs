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
        public RiesterMelreVoAuswertung AuswertungBestehenderVertrag { get; set; } = new RiesterMelreVoAuswertung();
        public RiesterMelreVoAuswertung AuswertungMindesteigenBeitrag { get; set; } = new RiesterMelreVoAuswertung();
        public RiesterMelreVoAuswertung AuswertungFehlenderMindesteigenBeitrag { get; set; } = new RiesterMelreVoAuswertung();
        public RiesterMelreVoAuswertung AuswertungMoeglicherMaximalbeitrag { get; set; } = new RiesterMelreVoAuswertung();

        /// <summary>Saving of the forecast year.</summary>
        public double Sparleistung { get; set; }

        public double GeschaetzteAblaufleistung { get; set; }
        public double AnteilEinmalauszahlung { get; set; }
        public double GeschaetzteRente { get; set; }
        public double GeschaetzteNettoRente { get; set; }

        public AlterErgebnis BreakEvenAlter { get; set; } = new AlterErgebnis();
        public AlterErgebnis BreakEvenDauer { get; set; } = new AlterErgebnis();
        public eVisibility BreakEvenSichtbar { get; set; } = eVisibility.Collapsed;
    }
}
