using Finanzplaner.Allgemein;


namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// Repräsentiert die beiden standardisierten Renditeklassen.
    /// </summary>
    public enum eFinanzAnalyseRenditeKlasse3P_V3
    {
        /// <summary>
        /// Gibt den Mix aus "1b dynamische/n Garantie/n" und "1c statische/n Garantie/n" wieder.
        /// </summary>
        [StringValue("Renditeklasse 1 (mit Beitragsgarantie)")]
        RenditeKlasse1 = 0,

        /// <summary>
        /// Gibt den Mix aus "2b keine Garantie" und "2c Premiengarantie/Versicherungssumme" wieder.
        /// </summary>
        [StringValue("Renditeklasse 2 (keine/geringe Beitragsgarantie)")]
        RenditeKlasse2 = 1
    }
}
