using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// keineAuswahl is 0, so the implicit value of each later member equals the number in its
    /// trailing comment, from Ganzwaschung = 1 up to KleinePflegerischeHilfestellung4 = 32. Those
    /// comments only stay correct if members are appended at the end. Inserting, removing or
    /// reordering a member shifts every later value and turns the comment numbers into wrong
    /// references. Several identifiers contain umlauts or ß, such as SelbständigeNahrungsaufnahme
    /// and GroßeGrundpflege, so code that names them must use the same spelling. Grundpflege with
    /// Lagern/Betten exists in several variants: with or without help at meals, with self-feeding,
    /// and as large or small. Each variant has its own value, so a label search for "Große
    /// Grundpflege" matches several members. Hausbesuchspauschale and the raised
    /// Hausbesuchspauschale are separate members, values 15 and 16.
    /// </summary>
    public enum ePflegeLeistungAmbulant
    {
        [StringValueAttribute("bitte Auswählen")] keineAuswahl,
        [StringValueAttribute("Ganzwaschung")] Ganzwaschung,              // 1=Ganzwaschung
        [StringValueAttribute("Teilwaschung")] Teilwaschung,              // 2=Teilwaschung
        [StringValueAttribute("Ausscheidungen")] Ausscheidungen,           // 3=Ausscheidungen
        [StringValueAttribute("Selbständige Nahrungsaufnahme")] SelbständigeNahrungsaufnahme,       // 4=Selbständige Nahrungsaufnahme
        [StringValueAttribute("Hilfe bei Nahrungsaufnahme")] HilfebeiNahrungsaufnahme,            // 5=Hilfe bei Nahrungsaufnahme
        [StringValueAttribute("Sondenernährung mit implantierter Magensonde (PEG")] Sondenernährung,               // 6=Sondenernährung mit implantierter Magensonde (PEG)
        [StringValueAttribute("Lagern Betten")] LagernBetten,               // 7=Lagern Betten
        [StringValueAttribute("Mobilisation")] Mobilisation,               // 8=Mobilisation
        [StringValueAttribute("Behördengänge und Arztbesuche")] BehördengängeUndArztbesuche,       // 9=Behördengänge und Arztbesuche
        [StringValueAttribute("Beheizen der Wohnung")] BeheizenDerWohnung,             // 10=Beheizen der Wohnung
        [StringValueAttribute("Einkaufen")] Einkaufen,                  // 11=Einkaufen
        [StringValueAttribute("Zubereitung warmer Speisen")] ZubereitungWarmerSpeisen,    // 12=Zubereitung warmer Speisen
        [StringValueAttribute("Reinigen der Wohnung")] ReinigenDerWohnung,           // 13=Reinigen der Wohnung
        [StringValueAttribute("Waschen und Pflegen der Wäsche und Kleidung")] WaschenUndPflegenDerWäscheUndKleidung,// 14=Waschen und Pflegen der Wäsche und Kleidung
        [StringValueAttribute("Hausbesuchspauschale")] Hausbesuchspauschale,        // 15=Hausbesuchspauschale
        [StringValueAttribute("Erhöhte Hausbesuchspauschale")] ErhöhteHausbesuchspauschale,// 16=Erhöhte Hausbesuchspauschale
        [StringValueAttribute("Erstgespräch")] Erstgespräch,                // 17=Erstgespräch
        /// <summary>
        /// The three Beratungsbesuch members, values 18 to 20, differ only by the trailing Stufe
        /// number in the label.
        /// </summary>
        [StringValueAttribute("Beratungsbesuch nach § 37.3 SGB XI nach Stufe 1")] BeratungsbesuchStufe1,   // 18=Beratungsbesuch nach § 37.3 SGB XI nach Stufe 1
        [StringValueAttribute("Beratungsbesuch nach § 37.3 SGB XI nach Stufe 2")] BeratungsbesuchStufe2,   // 19=Beratungsbesuch nach § 37.3 SGB XI nach Stufe 2
        [StringValueAttribute("Beratungsbesuch nach § 37.3 SGB XI nach Stufe 3")] BeratungsbesuchStufe3,   // 20=Beratungsbesuch nach § 37.3 SGB XI nach Stufe 3
        [StringValueAttribute("Große Grundpflege mit Lagern/Betten und selbständiger Nahrungsaufnahme")] GroßeGrundpflegeLagernSelbständigerNahrungsaufnahme,   // 21=Große Grundpflege mit Lagern/Betten und selbständiger Nahrungsaufnahme
        [StringValueAttribute("Große Grundpflege")] GroßeGrundpflege,   // 22=Große Grundpflege
        [StringValueAttribute("Kleine Grundpflege mit Lagern/Betten und selbständiger Nahrungsaufnahme")] KleineGrundpflegeLagernSelbständigerNahrungsaufnahme,   // 23=Kleine Grundpflege mit Lagern/Betten und selbständiger Nahrungsaufnahme 
        [StringValueAttribute("Kleine Grundpflege")] KleineGrundpflege,   // 24=Kleine Grundpflege        
        [StringValueAttribute("Große hauswirtschaftliche Versorgung")] GroßeHauswirtschaftlicheVersorgung,   // 25=Große hauswirtschaftliche Versorgung       
        [StringValueAttribute("Große Grundpflege mit Lagern/Betten")] GroßeGrundpflegeLagern,   // 26=Große Grundpflege mit Lagern/Betten       
        [StringValueAttribute("Große Grundpflege mit Lagern/Betten und Hilfe bei der Nahrungsaufnahme")] GroßeGrundpflegeLagernHilfeNahrungsaufnahme,  // 27=Große Grundpflege mit Lagern/Betten und Hilfe bei der Nahrungsaufnahme       
        [StringValueAttribute("Kleine Grundpflege mit Lagern/Betten")] KleineGrundpflegeLagern,   // 28=Kleine Grundpflege mit Lagern/Betten       
        [StringValueAttribute("Kleine Grundpflege mit Lagern/Betten und Hilfe bei der Nahrungsaufnahme")] KleineGrundpflegeLagernHilfeNahrungsaufnahme,    // 29=Kleine Grundpflege mit Lagern/Betten und Hilfe bei der Nahrungsaufnahme    
        [StringValueAttribute("Kleine pflegerische Hilfestellung 1 und 2")] KleinePflegerischeHilfestellung1und2,    // 30=Kleine pflegerische Hilfestellung 1 und 2   
        [StringValueAttribute("Kleine pflegerische Hilfestellung 3")] KleinePflegerischeHilfestellung3,   // 31=Kleine pflegerische Hilfestellung 3        
        [StringValueAttribute("Kleine pflegerische Hilfestellung 4")] KleinePflegerischeHilfestellung4    // 32=Kleine pflegerische Hilfestellung 4
    }
}
