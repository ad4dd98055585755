using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Berufsgruppen nach BU-Tarifen
    /// </summary>
    public enum eBUBerufsgruppe
    {
        /// <summary>
        ///  stark gefährdete Berufe, verringerte Leistungen, hohe Selbstbeteiligung, stark eingeschränkte Gesundheitsfragen, befristete Leistungen 
        ///  plus evtl. Leistungsfallbeiträge bei Short- und Code-/Skill-Underwriting
        /// </summary>
        [StringValue("V (stark gefährdete Berufe)")]
        Stufe5 = 4,
        /// <summary>
        /// schwere körp. Tätigkeiten, hohe Unfallgefahr, abgerufschlagte Leistungen, Stufenmodell in Einzelfällen, selbstbeteiligung, eingeschränkte gesundheitsfragen, befristete leistungen,
        /// Zuschlag zur Rente (ESCT), einmalige Kapitalzahlung
        /// </summary>
        [StringValue("IV (schwere körp. Tätigkeit, hohe Unfallgefahr)")]
        Stufe4 = 3,
        /// <summary>
        /// 'normaler' Job mit normaler Unfallgefahr, geringer verringerte Leistungen, vorübergehende Umorganisation des Arbeitsplatzes, abgeschwächter Bonus
        /// (wenn keine körperlichen Tätigkeiten ausgeschlossen werden, dann gehört man hier rein + Zuschlag bei der Einmalzahlung je Prozent)
        /// psychiatrisch gefährdete Berufe: Fahrlehrer, Standesbeamter, Artisten (Security, Manager...)
        /// gefährdete oder gefährliche lt. Kriterium : Höhe, Polizeifunktionen, Fließband/Laufband, Bergbau, Härten/Öl/Quecksilber, Wasser, Holz, Radioaktivität
        /// </summary>
        [StringValue("III (körp. Tätigkeit mit normaler Unfallgefahr)")]
        Stufe3 = 2,
        /// <summary>
        /// Bürotätigkeit oder kaum körperliche Arbeit, max. 60.000€ BU-Rente, 
        /// </summary>
        [StringValue("II (Bürotätigkeit oder kaum körperliche Arbeit)")]
        Stufe2 = 1,
        /// <summary>
        /// keine körperliche Tätigkeit, hochqualifiziert, Risikozuschlag, mehr als 10.000€ Monatseinkommen => 
        /// Kapitalzahlung anstatt BU-Rente
        /// </summary>
        [StringValue("I (nicht körperliche hochqualifizierte Tätigkeit)")]
        Stufe1 = 0
    }
}
