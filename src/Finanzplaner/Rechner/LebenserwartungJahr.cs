namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Zeile einer Lebenserwartungstabelle: zum vollendeten Alter (im Kalenderjahr Jahr) das
    /// Alter, das ein Mann bzw. eine Frau nach der Sterbetafel im Mittel erreicht.
    /// </summary>
    public sealed class LebenserwartungJahr
    {
        public LebenserwartungJahr()
        {
            LebenserwartungMann = new AlterErgebnis();
            LebenserwartungFrau = new AlterErgebnis();
        }

        public int Alter { get; set; }
        public int Jahr { get; set; }
        public AlterErgebnis LebenserwartungMann { get; set; }
        public AlterErgebnis LebenserwartungFrau { get; set; }
    }
}
