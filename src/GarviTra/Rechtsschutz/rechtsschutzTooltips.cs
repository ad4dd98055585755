/*
 * Supplies fixed German tooltip texts for the legal-protection input, one read-only static
 * property per text, each named with a TT suffix. Every getter returns a string literal; nothing
 * is computed, cached or read from elsewhere, so changing a text means editing its literal.
 * Several texts contain HTML tags and tab characters and display as intended only where the
 * tooltip renders HTML. Properties without text return a single space instead of an empty string.
 */
namespace GarviTra.Rechtsschutz {
    public static class RechtsschutzTooltips {
        /// <summary>
        /// A single space is neither null nor empty, so string.IsNullOrEmpty returns false for it
        /// while string.IsNullOrWhiteSpace returns true; code that hides blank tooltips must use
        /// the latter.
        /// </summary>
        public static string RSTT {
            get {
                return " ";
            }
        }

        /// <summary>
        /// This getter and the next five return only a space as well; filling one in means
        /// replacing just its own literal.
        /// </summary>
        public static string alterTT {
            get {
                return " ";
            }
        }

        public static string alter2TT {
            get {
                return " ";
            }
        }

        public static string alterpartnerTT {
            get {
                return " ";
            }
        }

        public static string alterpartner2TT {
            get {
                return " ";
            }
        }

        public static string tarif_artTT {
            get {
                return " ";
            }
        }

        public static string weitere_angabenTT {
            get {
                return " ";
            }
        }

        /// <summary>
        /// &lt;br&gt; is an HTML line break; rendered as HTML, the heading and each dash item
        /// appear on separate lines, while plain text shows the tag itself.
        /// </summary>
        public static string tarif_privatTT {
            get {
                return "Versichert sind:<br>- Alle Familienangehörige im privaten Bereich. ";
            }
        }

        public static string tarif_berufTT {
            get {
                return "Versichert sind:<br>- Alle Familienangehörige im beruflichen Bereich ";
            }
        }

        /// <summary>
        /// Each \t\t escape inserts two tab characters before a &lt;br&gt;; HTML collapses them
        /// into ordinary whitespace, so the breaks come from the &lt;br&gt; tags alone.
        /// </summary>
        public static string tarif_verkehr_familieTT {
            get {
                return "Versichert sind:<br>- Alle KFZs die auf die Familie zugelassen sind (KFZ der Kinder nur unter bestimmten Voraussetzungen)\t\t<br>- Alle Familienangehörige als Fahrer eigener und fremder Fahrzeuge\t\t<br>- Alle fremden Fahrer der Fahrzeuge der Familie ";
            }
        }

        /// <summary>
        /// &lt;strong&gt; and &lt;/strong&gt; must stay paired so that only the warning word is
        /// bold when rendered as HTML.
        /// </summary>
        public static string tarif_mieteTT {
            get {
                return "Versichert sind:<br>- Eigene oder gemietete Wohnung, Eigenheim, eigenes oder gemietetes Grundstück; <strong>ACHTUNG:</strong> keine vermieteten Wohneinheiten! (Extra Beitrag notwendig) ";
            }
        }

        /// <summary>
        /// Uses the same tab and &lt;br&gt; layout as tarif_verkehr_familieTT but covers only the
        /// vehicles named in the application, so the two texts are not interchangeable.
        /// </summary>
        public static string tarif_verkehrTT {
            get {
                return "Versichert sind:<br>- Die im Antrag genannten KFZ, müssen auf den VN zugelassen sein\t\t<br>- Versicherungsnehmer (VN) als Fahrer der eigenen und auch fremder Fahrzeuge\t\t<br>- Alle Fahrer der versicherten Fahrzeuge ";
            }
        }

        public static string tarif_vermieterTT {
            get {
                return "Versichert sind:<br>- Streitigkeiten bei vermieteten Wohnungen an private Nutzer im gerichtlichen und außergerichtlichen Streit ";
            }
        }

        /// <summary>
        /// Plain text without markup, like most texts from here on; it ends in a space, as most
        /// literals in this class do.
        /// </summary>
        public static string selbstTT {
            get {
                return "Die Selbstbeteiligung in der vereinbarten Höhe müssen Sie bei jedem Schadensfall selbst tragen ";
            }
        }

        public static string anagTT {
            get {
                return " ";
            }
        }

        /// <summary>
        /// Three sentences in one literal with no &lt;br&gt;; rendered as HTML they run together as
        /// one paragraph.
        /// </summary>
        public static string umsatzselbstTT {
            get {
                return "Geben Sie hier bitte Ihren Jahresumsatz Ihrer gesamten Selbständigkeit an. Beachten Sie aber, daß grundsätzlich immer nur der Private Bereich versichert ist. Für den gewerblichen Bereich gibt es keinen Versicherungsschutz. ";
            }
        }

        /// <summary>
        /// Text only; no property here decides whether the discount applies.
        /// </summary>
        public static string singrabTT {
            get {
                return "Single-Rabatt ist möglich, wenn Sie allein leben ohne Partner. Ihre Kinder sind in der Regel hier mitversichert. Falls Sie verheiratet sind aber getrennt leben, können Sie bei den meisten Tarifen den Partner ausschließen. ";
            }
        }

        /// <summary>
        /// The quotes around the colour value are escaped as \" so the literal stays one C# string;
        /// the developer note after the &lt;font&gt; tag is part of the returned text and shows in
        /// the tooltip too. Unlike its neighbours, this literal ends without a trailing space.
        /// </summary>
        public static string plzTT {
            get {
                return "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung benötigt. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Zur Zeit benötigt für Ideal-Versicherung";
            }
        }

        public static string famstandTT {
            get {
                return "Diese Angabe ist für die Beitragsermittlung wichtig und schließt die jeweiligen Personen in den Versicherungsschutz ein. ";
            }
        }

        public static string ohneberufTT {
            get {
                return "Falls Sie keinem Beruf nachgehen oder keine Streitigkeiten erwarten, können Sie den Bereich ausschließen. Der Berufsrechtsschutz kann nur für alle versicherten Personen ausgeschlossen werden. ";
            }
        }

        public static string vermietTT {
            get {
                return "Die vermietete WE kann nur versichert werden, wenn sich diese NICHT im eigenen Haus befindet. Sonst MUSS zusätzlich der Eigentum- und Miet RS für das eigene Haus mitversichert werden. ";
            }
        }

        /// <summary>
        /// vermiet1TT through vermiet6TT, six getters in a row, return only a space.
        /// </summary>
        public static string vermiet1TT {
            get {
                return " ";
            }
        }

        public static string vermiet2TT {
            get {
                return " ";
            }
        }

        public static string vermiet3TT {
            get {
                return " ";
            }
        }

        public static string vermiet4TT {
            get {
                return " ";
            }
        }

        public static string vermiet5TT {
            get {
                return " ";
            }
        }

        public static string vermiet6TT {
            get {
                return " ";
            }
        }

        public static string laufzeitTT {
            get {
                return "Einige Gesellschaften bieten mehrjährige Verträge an mit einem Laufzeitrabatt. ";
            }
        }

        public static string HauptP_addTT {
            get {
                return "Wählen Sie eine Vorauswahl um den Vergleich zu vereinfachen. ";
            }
        }

        /// <summary>
        /// These four getters, down to kombirabatt_infotextTT, return only a space.
        /// </summary>
        public static string telefonberatungTT {
            get {
                return " ";
            }
        }

        public static string fehlendeadresseTT {
            get {
                return " ";
            }
        }

        public static string subheader_kombirabattTT {
            get {
                return " ";
            }
        }

        public static string kombirabatt_infotextTT {
            get {
                return " ";
            }
        }

        public static string kombirabatteTT {
            get {
                return "Welche Verträge haben Sie schon oder haben vor, sie zu versichern? Je mehr Verträge Sie bei einer Gesellschaft haben, umso günstiger wird der Preis. ";
            }
        }

        /// <summary>
        /// KrPHVTT through KrRSTT, ten getters, return the same sentence; the compiler interns
        /// identical literals, so they share one string instance, but a wording change has to be
        /// repeated in all ten.
        /// </summary>
        public static string KrPHVTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrTIETT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrHUGTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrOELTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrWGTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrWGGLSTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrHRTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrHRGLSTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrUNFTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string KrRSTT {
            get {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        public static string vs_vTT {
            get {
                return "Je RS Fall wird diese Leistung maximal gezahlt. ";
            }
        }

        /// <summary>
        /// A long single sentence with no &lt;br&gt;, so any line wrapping depends on how the
        /// tooltip displays it.
        /// </summary>
        public static string kaution_vTT {
            get {
                return "Falls zur Haftverschonung notwendig, stellt die Versicherung zur Vermeidung einstweiliger Strafvollzugsmaßnahmen, wie zum Beispiel Untersuchungshaft darlehensweise eine Strafkaution zur Verfügung. ";
            }
        }

        /// <summary>
        /// The numbers in this example are prose only; nothing in the class computes or checks
        /// them.
        /// </summary>
        public static string folge_vTT {
            get {
                return "Beispiel: Der Arzt verordnet vor 5 Jahren ein Medikament und der Kunde schließt jetzt eine Versicherung ab. In einem Jahr werden schwerwiegende Gesundheitsstörung durch das Medikament festgestellt. Nur wenn der Versicherer nach der Folgeereignistheorie leistet, wäre der Rechtsstreit versichert. ";
            }
        }

        /// <summary>
        /// The sums, surcharge and waiting period here are written into the literal and are not
        /// tied to any calculation in this class.
        /// </summary>
        public static string ehestreit_vTT {
            get {
                return "Je nach Gesellschaft gibt es unterschiedliche Leistungen. Das optimale Produkt gibt es bei der ARAG: Gezahlt werden bis zu 30.000 Euro beim Rechtsschutz in Ehesachen vor Gerichten für Mehrbeitrag 120,00 EUR (3 Jahre Wartezeit).<br>Der Vertrag kann nur als Ehepaar abgeschlossen werden. Es haben dann beide Parteien Rechtsschutz im Ehestreit. ";
            }
        }

        /// <summary>
        /// Same pattern as ehestreit_vTT: the figures are fixed text inside the literal.
        /// </summary>
        public static string unterhalt_vTT {
            get {
                return "Je nach Gesellschaft gibt es unterschiedliche Leistungen. Das optimale Produkt gibt es bei der ARAG: Gezahlt werden bis zu 30.000 Euro Rechtsschutz in Unterhaltssachen vor Gerichten für einen Mehrbeitrag von 75,00 EUR (1 Jahr Wartezeit). ";
            }
        }

        /// <summary>
        /// Two &lt;br&gt; tags split this text into heading, scope line and explanation when
        /// rendered as HTML.
        /// </summary>
        public static string spezialstraf_vTT {
            get {
                return "Spezial-Straf-Rechtsschutz - für Nichtselbständige je nach Bedingungen des Anbieters.<br>Umfang der Versicherung:<br>Erstattung der Kosten für die Verteidigung wegen des Vorwurfs der Verletzung von Vorschriften des Strafrechts. (Wird rechtskräftig festgestellt, dass die Straftat vorsätzlich begangen wurde, müssen die Kosten zurückgezahlt werden.) ";
            }
        }

        public static string vds0391_vTT {
            get {
                return " ";
            }
        }

        /// <summary>
        /// The example and the deductible rule are description only; no code here applies the
        /// deductible.
        /// </summary>
        public static string sbeinmal_vTT {
            get {
                return "Nach einem Unfall ergibt sich ein Schaden im Schadenersatz und im Ordnungswidrigkeiten RS. Die SB wird nur einmal berechnet. ";
            }
        }

        /// <summary>
        /// verkplus_vTT and the later verkehrsplus_vTT are separate properties; both return only a
        /// space, so filling one leaves the other blank.
        /// </summary>
        public static string verkplus_vTT {
            get {
                return " ";
            }
        }

        /// <summary>
        /// Spelling in this and the other literals reaches users unchanged, since the getters
        /// return the text exactly as written.
        /// </summary>
        public static string gewerblich_vTT {
            get {
                return "Wenn Sie oder Ihr Partner selbständig tätig sind, muß eventl. ein Gewerbeschutz gewählt werden. ";
            }
        }

        public static string ausland_vTT {
            get {
                return "Je nach Tarif sind solche Aufenthalte unterschiedlich versichert. Lesen Sie bitte dazu im Leistungsvergleich die Aussagen nach. ";
            }
        }

        public static string vertragsrs_vTT {
            get {
                return "Beim Buchen eines Urlaubs oder Kauf eines elektronischen Gerätes. (Ausgeschlossen bleiben Bauverträge) ";
            }
        }

        public static string erbrecht_vTT {
            get {
                return "Die Erstberatung in Erbsachen ist in jedem Tarif versichert. Die Durchführung der Interessen jedoch nur mit besonderen Einschluss. ";
            }
        }

        /// <summary>
        /// This getter and the eight after it, through wannschadenTT, all return only a space.
        /// </summary>
        public static string allgverwaltung_vTT {
            get {
                return " ";
            }
        }

        public static string widersozial_vTT {
            get {
                return " ";
            }
        }

        public static string wartezeit_vTT {
            get {
                return " ";
            }
        }

        public static string manager_vTT {
            get {
                return " ";
            }
        }

        public static string verkehrsplus_vTT {
            get {
                return " ";
            }
        }

        public static string fussg_vTT {
            get {
                return " ";
            }
        }

        public static string vorsorge_vTT {
            get {
                return " ";
            }
        }

        public static string rabattangabenTT {
            get {
                return " ";
            }
        }

        public static string wannschadenTT {
            get {
                return " ";
            }
        }

        /// <summary>
        /// The last property; like the rest it returns a literal on every call, so reading it has
        /// no side effects and needs no initialisation.
        /// </summary>
        public static string vorvers5TT {
            get {
                return "Bei einigen Versicherungen gibt es eine günstigere Selbstbeteiligungs-Einstufung, wenn Sie einen Vertrag hatten, der schadenfrei lief. ";
            }
        }
    }
}
