namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// One line of the Riester evaluation of the forecast year: own contribution, allowances and
    /// the saving they make up together (SparLeistung = Eigenbeitrag + Zulagen).
    /// </summary>
    public sealed class RiesterMelreVoAuswertung
    {
        public double Eigenbeitrag;
        public double Zulagen;
        public double SparLeistung;
    }
}
