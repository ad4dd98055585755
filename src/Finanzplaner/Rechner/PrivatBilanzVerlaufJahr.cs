namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Jahr im Verlauf der Privatbilanz (PrivatBilanzErgebnisse.Jahre): Summe der Aktiva und
    /// der Passiva und das Reinvermögen als ihre Differenz.
    /// </summary>
    public sealed class PrivatBilanzVerlaufJahr
    {
        public int Jahr { get; set; }

        public double SummeAktiva { get; set; }

        public double SummePassiva { get; set; }

        public double Reinvermoegen => SummeAktiva - SummePassiva;
    }
}
