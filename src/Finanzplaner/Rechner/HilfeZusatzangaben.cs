/*
 * Supplies fixed German HTML help texts for personal details: nationality, tax identification
 * number and pension insurance number. Each getter returns a string literal, and there is no
 * shared state.
 */
namespace Finanzplaner.Rechner
{
    public sealed class HilfeZusatzangaben
    {
        public HilfeZusatzangaben() { }

        public string Staatsangehoerigkeit
        {
            get
            {
                return "<p>Erfassen Sie hier die Staatsangehörigkeit.</p>";
            }
        }

        public string SteuerID
        {
            get
            {
                // Describes the eleven-digit tax ID whose last digit is a checksum. The text only
                // explains this and nothing here validates an entered value.
                return "<p>Tragen Sie hier die <b>steuerliche Identifikationsnummer</b> (auch Id.Nr. oder Steuer-IdNr. genannt) ein. Die persönliche Identifikationsnummer wird durch das Bundeszentralamt für Steuern mitgeteilt </p><p>und besteht aus elf Ziffern. Die elfte Ziffer stellt die Prüfsumme dar.</p>";
            }
        }

        public string Rentenversicherungsnummer
        {
            get
            {
                // Lists the 12 positions of the pension insurance number field by field and ends
                // with a sample number; it is explanatory text and performs no format check.
                return "<p>Tragen Sie hier die Rentenversicherungsnummer (RVNR) ein. Die Rentenversicherungsnummer ist gem. § 18h SGB IV auf dem Sozialversicherungsausweis enthalten und ist wie folgt aufgebaut: <ul><li><b>Stelle 1 - 2:</b> Bereichsnummer des Rentenversicherungsträgers</li><li><b>Stelle 3 – 8:</b>Gebursdatum des Versichertern (Tag, Monat Jahr)</li><li><b>Stelle 9:</b> Anfangsbuchstabe des Geburtsnamen des Versicherten</li><li><b>Stelle 10 - 11:</b> Seriennummer (00–49 = männlich, 50–99 = weiblich oder unbestimmtes Geschlecht)</li><li><b>Stelle 12:</b> Prüfziffer</li></ul>Bsp.: 65170839J003</p>";
            }
        }
    }
}
