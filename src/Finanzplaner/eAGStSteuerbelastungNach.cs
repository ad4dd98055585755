using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// mögliche Optionen für die Berechnung der Besteuerung
    /// </summary>
    public enum eAGStSteuerbelastungNach
    {
        /// <summary>
        /// Basissteuersatz benutzen  // EStReport.getstBasisSteuerTarif wurde berechnet ohne Steuern  
        /// </summary>
        [StringValue("Eingabe Grenzsteuersatz (berechne zvE)")]
        EingabeSteuersatz_zvE_Berechnet,
        /// <summary>
        /// ERg berechnung zu vers. Einkommen und verwende steuerbelastung zu versteuerndem Einkommen
        /// </summary>
        [StringValue("Zu verst. Einkommen")]
        ZuVerstEinkommen,

        /// <summary>
        /// nimm einen vom Berater angenommenen Steuersatz erstma an
        /// </summary>
        [StringValue("Eingabe Grenzsteuersatz")]
        EingabeSteuersatz
    }
}
