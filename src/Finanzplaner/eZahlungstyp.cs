using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Direction of a cash flow; Einzahlung is 0 and the default.
    /// </summary>
    public enum eZahlungstyp
    {
        [Finanzplaner.Allgemein.StringValue("Einzahlung")]
        Einzahlung,
        [Finanzplaner.Allgemein.StringValue("Auszahlung")]
        Auszahlung,
        /// <summary>
        /// Eintrag der Ausgabenliste des Falls (Vertragsansicht des Ruhestandsdisplays)
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Ausgabe")]
        Ausgabe,
        /// <summary>
        /// Eintrag der Vorsorgeliste des Falls (Vertragsansicht des Ruhestandsdisplays)
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Vorsorge")]
        Vorsorge,
        /// <summary>
        /// Darlehen des Falls (Vertragsansicht des Ruhestandsdisplays)
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Darlehen")]
        Darlehen
    }
}
