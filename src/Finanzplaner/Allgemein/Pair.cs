namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Ein veränderliches Wertepaar (z. B. Formularfeld und Wert, Tarif und Zuordnung).
    /// </summary>
    public sealed class Pair<TFirst, TSecond>
    {
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; set; }

        public TSecond Second { get; set; }
    }
}
