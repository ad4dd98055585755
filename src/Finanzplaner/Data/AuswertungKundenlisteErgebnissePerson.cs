namespace Finanzplaner.Data
{
    /// <summary>
    /// The client-list values of one person of a case: occupation, health insurance, the cover
    /// for disability, care and death, and the monthly contributions to the kinds of provision.
    /// </summary>
    public sealed class AuswertungKundenlisteErgebnissePerson
    {
        public eBerufsgruppe Berufsgruppe { get; set; }

        public eKrankenversicherung Krankenversicherungsstatus { get; set; }

        public double AbsicherungBU { get; set; }

        public double AbsicherungPflege { get; set; }

        public double AbsicherungTodesfall { get; set; }

        /// <summary>
        /// Monthly contributions in the forecast year.
        /// </summary>
        public double BeitragBasisRente { get; set; }

        public double BeitragbAV { get; set; }

        public double BeitragRiester { get; set; }

        public double BeitragLebensversicherung { get; set; }
    }
}
