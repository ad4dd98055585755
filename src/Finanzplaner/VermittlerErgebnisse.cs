namespace Finanzplaner
{
    /// <summary>
    /// Values derived from the adviser profile (Vermittler.Ergebnisse).
    /// </summary>
    public sealed class VermittlerErgebnisse
    {
        public string VollerName { get; set; } = string.Empty;
    }
}
