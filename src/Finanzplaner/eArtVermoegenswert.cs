using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Art des Vermögenswerts (KFZ, Kunst, Schmuck, Sammlungen, Fahrzeuge, Tiere, Sonstiges)
    /// </summary>
    public enum eArtVermoegenswert
    {
        /// <summary>
        /// bitte auswählen
        /// </summary>
        [StringValue("bitte auswählen")]
        undefiniert = 0,
        /// <summary>
        /// KFZ
        /// </summary>
        [StringValue("KFZ")]
        KFZ = 1,
        /// <summary>
        /// Kunst
        /// </summary>
        [StringValue("Kunst")]
        Kunst = 2,
        /// <summary>
        /// Schmuck
        /// </summary>
        [StringValue("Schmuck")]
        Schmuck = 3,
        /// <summary>
        /// Sammlungen
        /// </summary>
        [StringValue("Sammlung (en)")]
        Sammlungen = 4,
        /// <summary>
        /// Sonstiges
        /// </summary>
        [StringValue("Sonstiges")]
        Sonstiges = 5,
        /// <summary>
        /// Wasserfahrzeug
        /// </summary>
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug = 6,
        /// <summary>
        /// Luftfahrzeug
        /// </summary>
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug = 7,
        /// <summary>
        /// Sonstige Landfahrzeuge
        /// </summary>
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug = 8,
        /// <summary>
        /// Pferd
        /// </summary>
        [StringValue("Pferd")]
        Pferd = 9,
        /// <summary>
        /// Hund
        /// </summary>
        [StringValue("Hund")]
        Hund = 10,
        /// <summary>
        /// Aktien (Geldvermögen; zählt mit den vier folgenden Arten als grundsätzlicher Vermögenswert)
        /// </summary>
        [StringValue("Aktien")]
        Aktien = 11,
        /// <summary>
        /// Ansparguthaben
        /// </summary>
        [StringValue("Ansparguthaben")]
        Ansparguthaben = 12,
        /// <summary>
        /// Festgelder
        /// </summary>
        [StringValue("Festgelder")]
        Festgelder = 13,
        /// <summary>
        /// Aktienfonds
        /// </summary>
        [StringValue("Aktienfonds")]
        Aktienfond = 14,
        /// <summary>
        /// Immobilie
        /// </summary>
        [StringValue("Immobilie")]
        Immobilie = 15,


    }
}
