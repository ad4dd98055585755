namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// One row of the Riester account: a year (Jahr) or, in the compact view, a run of years with
    /// the same figures (Zeitpunkt, e.g. "2025 - 2030"), with the client's, the partner's and the
    /// household's figures.
    /// </summary>
    public sealed class RiesterMelreVoErgebnisDetail
    {
        public int Jahr { get; set; }
        public string Zeitpunkt { get; set; } = string.Empty;

        public RiesterMelreVoErgebnisDetailPerson Kunde { get; set; } = new RiesterMelreVoErgebnisDetailPerson();
        public RiesterMelreVoErgebnisDetailPerson Partner { get; set; } = new RiesterMelreVoErgebnisDetailPerson();
        public RiesterMelreVoErgebnisDetailPerson Summe { get; set; } = new RiesterMelreVoErgebnisDetailPerson();
    }
}
