namespace A
{
    /// <summary>
    /// Result of a Kapitalkonto run: the balance after the last payment, credited interest,
    /// costs and taxes included.
    /// </summary>
    public sealed class KapitalkontoErgebnis
    {
        public double Kapital;
    }
}
