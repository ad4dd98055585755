namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One year of a statutory figure's history: up to two values (e.g. West and East) with their
    /// chart tooltips.
    /// </summary>
    public sealed class SVrechengroessenErgebnisVerlaufJahr
    {
        public int Jahr { get; set; }
        public double Wert1 { get; set; }
        public double Wert2 { get; set; }
        public string ToolTipText1 { get; set; }
        public string ToolTipText2 { get; set; }
    }
}
