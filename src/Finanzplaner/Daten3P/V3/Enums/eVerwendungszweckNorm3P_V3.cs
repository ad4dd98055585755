using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    /// <summary>
    /// keiner is 0 and its text is "nicht zugeordnet", so an unassigned purpose is the default; the
    /// member names and the display texts differ, so lookups must use the right one.
    /// </summary>
    public enum eVerwendungszweckNorm3P_V3
    {
        /// <summary>
        /// Nicht zugeordnet
        /// </summary>
        [StringValue("nicht zugeordnet")]
        keiner,
        /// <summary>
        /// Altersvorsorge
        /// </summary>
        [StringValue("Altersvorsorge")]
        Altersvorsorge,
        /// <summary>
        /// Ersatzinvestition
        /// </summary>
        [StringValue("Ersatzinvestition")]
        Ersatzinvestition,
        /// <summary>
        /// Erwerb von Wohneigentum
        /// </summary>
        [StringValue("Erwerb von selbstgenutztem Wohneigentum")]
        Erwerb_von_selbstgenutztem_Wohneigentum,
        /// <summary>
        /// Instandhaltung
        /// </summary>
        [StringValue("Instandhaltung eigengenutzte Immobilie")]
        Instandhaltung,
        /// <summary>
        /// Kapital für Ausbildung der Kinder
        /// </summary>
        [StringValue("Kapital für Ausbildung der Kinder")]
        Kapital_fuer_Ausbildung_der_Kinder,
        /// <summary>
        /// Liquiditätsreserve
        /// </summary>
        [StringValue("Liquiditätsreserve")]
        Liquiditaetsreserve,
        /// <summary>
        /// Nicht gedeckte Folgekosten
        /// </summary>
        [StringValue("Nicht gedeckte Folgekosten Unfall/Krankheit")]
        Nicht_gedeckte_Folgekosten,
        /// <summary>
        /// Todesfallbedingte finanzielle Einbussen
        /// </summary>
        [StringValue("Todesfallbedingte finanzielle Einbußen")]
        Todesfallbedingte_finazielle_Einbussen,
        /// <summary>
        /// weitere Individuelle Sparziele
        /// </summary>
        [StringValue("weitere Individuelle Sparziele")]
        weitere_Individuelle_Ziele
    }
}
