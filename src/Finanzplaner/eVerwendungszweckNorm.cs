/*
 * Purposes a savings or provision item can be assigned to. Each member carries its German label in
 * a StringValue attribute and has a fixed integer value.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Every member has an explicit value from 0 to 11, so reordering the declarations leaves each
    /// member's integer unchanged; the next unused value is 12.
    /// </summary>
    public enum eVerwendungszweckNorm
    {
        /// <summary>
        /// keiner is 0, the value of an unset field, and its label reads "nicht zugeordnet".
        /// </summary>
        [StringValue("nicht zugeordnet")]
        keiner = 0,
        [StringValue("Altersvorsorge")]
        Altersvorsorge = 1,
        [StringValue("Ersatzinvestition")]
        Ersatzinvestition= 2,
        [StringValue("Erwerb von selbstgenutztem Wohneigentum")]
        Erwerb_von_selbstgenutztem_Wohneigentum = 3,
        [StringValue("Instandhaltung eigengenutzte Immobilie")]
        Instandhaltung= 4,
        [StringValue("Kapital für Ausbildung der Kinder")]
        Kapital_fuer_Ausbildung_der_Kinder= 5,
        [StringValue("Liquiditätsreserve")]
        Liquiditaetsreserve = 6,
        [StringValue("Nicht gedeckte Folgekosten Unfall/Krankheit")]
        Nicht_gedeckte_Folgekosten= 7,
        [StringValue("Todesfallbedingte finanzielle Einbußen")]
        Todesfallbedingte_finazielle_Einbussen= 8,
        [StringValue("weitere Individuelle Sparziele")]
        weitere_Individuelle_Ziele= 9,
        [StringValue("Sonstiges")]
        Sonstiges= 10,
        /// <summary>Eine Rentenversicherung, die zur Tilgung eines Darlehens dient.</summary>
        [StringValue("Tilgungsanteil Rentenversicherung")]
        TilgungsanteilRentenversicherung = 11
    }
}
