using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// mögliche Optionen für die Berechnung des Arbeitgeberzuschusses
    /// </summary>
    public enum eAGZuschussProzent
    {
        /// <summary>
        /// Keiner
        /// </summary>
        [StringValue("keiner")]
        Keiner = 0,
        /// <summary>
        /// Arbeitnehmerbeitrag
        /// </summary>
        [StringValue("vom AN-Beitrag")]
        Arbeitnehmer_EU = 1,
        /// <summary>
        /// Arbeitnehmerbeitrag + VWL
        /// </summary>
        [StringValue("vom AN-Beitrag (+ VWL kompl.)")]
        Arbeitnehmer_EUVWL = 2,
        /// <summary>
        /// Zusätzlicher Anteil zum Arbeitnehmerbeitrag
        /// </summary>
        [StringValue("zusätzl. Anteil zu AN-Beitrag")]
        Arbeitnehmer_EU2 = 3,
        /// <summary>
        /// Arbeitgeberzuschuss am Gesamtbetrag (AN-Brutto)
        /// </summary>
        [StringValue("am Gesamtbeitrag")]
        Gesamtbeitrag = 4,
        /// <summary>
        /// Arbeitgeberzuschuss based on Social Security savings of the employer
        /// </summary>
        [StringValue("aus AG-SV-Ersparnis")]
        Soz_Ersparnis_am_EU = 5,

        /// <summary>
        /// Umwandlungsbetrag
        /// </summary>
        [StringValue("vom Umwandlungsbetrag")]
        Umwandlungsbetrag = 6,

        /// <summary>
        /// Betriebliche HÖhe des Zuschusses gemäß Tarifvertrag
        /// ( 20% des AN-Beitrages, höchstens 84 Euro, plus 10% des darüber hinaus gehenden AN-Beitrages )
        /// </summary>
        [StringValue("Tarifvertrag 20% / 10%")]
        Tarifvertrag1,

    }
}
