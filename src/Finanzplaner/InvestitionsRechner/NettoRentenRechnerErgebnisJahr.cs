namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Monatswerte der Nettorente eines Jahres: Netto nach Steuern und Sozialabgaben, die Steuern und
    /// die Sozialversicherungsbeiträge.
    /// </summary>
    public sealed class NettoRentenRechnerErgebnisJahr
    {
        public double NettoNachSteuernSVMonatlich { get; set; }
        public double SteuernMonatlich { get; set; }
        public double SVMonatlich { get; set; }
    }
}
