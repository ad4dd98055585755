namespace Finanzplaner.Common.Interfaces
{
    /// <summary>
    /// Interface Dokumente.
    /// Alle Klassen die ein Dokumente enthalten implementieren diese Schnittstelle.
    /// </summary>
    public interface IDocument
    {
        /// <summary>
        /// Dokumente dieses Vertrages
        /// </summary>
        Dokumente Dokumente { get; set; }
    }
}
