namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Figures of one person (or of the household in Summe) for one year or a sum of years: the
    /// saving paid into the contract, the own contribution, the allowances, the tax saving from
    /// the special-expense deduction and the net cost that remains (own contribution less tax
    /// saving). Foerderquote is the share of allowances and tax saving in the saving, in percent.
    /// </summary>
    public sealed class RiesterMelreVoErgebnisDetailPerson
    {
        public double Sparleistung { get; set; }
        public double Eigenbeitrag { get; set; }
        public double Grundzulage { get; set; }
        public double Kinderzulage { get; set; }
        public double Steuerersparnis { get; set; }

        public double Zulagen => Grundzulage + Kinderzulage;

        public double Nettoaufwand => Eigenbeitrag - Steuerersparnis;

        public double Foerderquote => Sparleistung == 0 ? 0 : 100.0 * (Zulagen + Steuerersparnis) / Sparleistung;

        public void Add(RiesterMelreVoErgebnisDetailPerson p)
        {
            Sparleistung += p.Sparleistung;
            Eigenbeitrag += p.Eigenbeitrag;
            Grundzulage += p.Grundzulage;
            Kinderzulage += p.Kinderzulage;
            Steuerersparnis += p.Steuerersparnis;
        }

        /// <summary>Same figures (to the cent), used to join years in the compact view.</summary>
        public bool GleicheWerte(RiesterMelreVoErgebnisDetailPerson p)
        {
            return System.Math.Round(Sparleistung, 2) == System.Math.Round(p.Sparleistung, 2)
                && System.Math.Round(Eigenbeitrag, 2) == System.Math.Round(p.Eigenbeitrag, 2)
                && System.Math.Round(Grundzulage, 2) == System.Math.Round(p.Grundzulage, 2)
                && System.Math.Round(Kinderzulage, 2) == System.Math.Round(p.Kinderzulage, 2)
                && System.Math.Round(Steuerersparnis, 2) == System.Math.Round(p.Steuerersparnis, 2);
        }
    }
}
