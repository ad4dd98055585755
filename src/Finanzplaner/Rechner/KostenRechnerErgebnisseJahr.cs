namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One year of the cost calculator's comparison table, with payments, interest, costs and taxes
    /// side by side for calculations 1, 2 and 3. KostenRechnerErgebnisse.JahreSumme holds the totals
    /// in the same shape.
    /// </summary>
    public sealed class KostenRechnerErgebnisseJahr
    {
        public double Einzahlung1 { get; set; }
        public double Zinsen1 { get; set; }
        public double Kosten1 { get; set; }
        public double Steuern1 { get; set; }
        public double Einzahlung2 { get; set; }
        public double Zinsen2 { get; set; }
        public double Kosten2 { get; set; }
        public double Steuern2 { get; set; }
        public double Einzahlung3 { get; set; }
        public double Zinsen3 { get; set; }
        public double Kosten3 { get; set; }
        public double Steuern3 { get; set; }
    }
}
