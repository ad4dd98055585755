using System.Collections.Generic;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Result of the Riester calculator over the years up to the pension: the rows per year, the
    /// same rows joined where the figures stay equal, their sum, the results per person and which
    /// person's columns are shown (KVisibility for the client, EPVisibility for the partner).
    /// </summary>
    public sealed class RiesterMelreVoErgebnis
    {
        public List<RiesterMelreVoErgebnisDetail> AuswahlJahre { get; set; } = new List<RiesterMelreVoErgebnisDetail>();
        public List<RiesterMelreVoErgebnisDetail> AuswahlJahreKompakt { get; set; } = new List<RiesterMelreVoErgebnisDetail>();
        public RiesterMelreVoErgebnisDetail AuswahlJahreSumme { get; set; } = new RiesterMelreVoErgebnisDetail();

        public RiesterMelreVoErgebnisPerson Kunde { get; set; } = new RiesterMelreVoErgebnisPerson();
        public RiesterMelreVoErgebnisPerson Partner { get; set; } = new RiesterMelreVoErgebnisPerson();

        public eVisibility KVisibility { get; set; } = eVisibility.Hidden;
        public eVisibility EPVisibility { get; set; } = eVisibility.Hidden;

        public string HinweisFoerderung { get; set; } = string.Empty;
    }
}
