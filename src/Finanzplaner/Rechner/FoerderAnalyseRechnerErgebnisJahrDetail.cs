namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Brutto- und Nettowert eines Durchführungswegs in einer Zeile der Förderanalyse, als Jahres-
    /// und als Monatswert.
    /// </summary>
    public sealed class FoerderAnalyseRechnerErgebnisJahrDetail
    {
        public double Brutto { get; set; }
        public double Netto { get; set; }
        public double BruttoMtl { get; set; }
        public double NettoMtl { get; set; }
    }
}
