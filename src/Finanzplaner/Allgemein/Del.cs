namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Meldet den Fortschritt eines Imports: Prozent und Text des laufenden Schritts.
    /// </summary>
    public delegate void Del(double prozent, string text);
}
