namespace Finanzplaner.Schnittstellen.Middleware
{
    /// <summary>
    /// Wohin ein Vertrag der Middleware im Fall gehört (siehe <see cref="Entry"/>).
    /// </summary>
    internal enum eEntryType
    {
        Unbekannt,
        Versicherung,
        Vorsorge,
        Geldanlage,
        Beteiligung,
        Darlehen
    }
}
