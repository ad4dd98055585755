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
        public List<RiesterMelreVoErgebnisDetail> AuswahlJahre = new List<RiesterMelreVoErgebnisDetail>();
        public List<RiesterMelreVoErgebnisDetail> AuswahlJahreKompakt = new List<RiesterMelreVoErgebnisDetail>();
        public RiesterMelreVoErgebnisDetail AuswahlJahreSumme = new RiesterMelreVoErgebnisDetail();

        public RiesterMelreVoErgebnisPerson Kunde = new RiesterMelreVoErgebnisPerson();
        public RiesterMelreVoErgebnisPerson Partner = new RiesterMelreVoErgebnisPerson();

        public eVisibility KVisibility = eVisibility.Hidden;
        public eVisibility EPVisibility = eVisibility.Hidden;

        public string HinweisFoerderung = string.Empty;
    }
}
