/*
 * Supplies the German help texts for the real-estate input fields as HTML fragments, one read-only
 * property per field, with every getter returning a fixed string literal. The class has no fields
 * and an empty constructor, so any instance returns the same texts and the properties can be read
 * in any order. Several texts refer to each other: the cost and rent texts send the user to the
 * Dynamik field, whose own help is HinweisDynamik, and Verkehrswert and Wertentwicklung describe
 * the same projection of the current market value to the sale date.
 */
namespace Finanzplaner.Rechner {
    public sealed class HilfeTexteImmobilien {

        /// <summary>
        /// Nothing is initialised here because every property returns a literal; creating an
        /// instance has no side effects.
        /// </summary>
        public HilfeTexteImmobilien() {
        }

        public string ZahlungenBeruecksichtigenAb {
            get {
                // The fallback stated here is that, without an entry, the acquisition date is
                // used; keep this wording in step with the Erwerbsdatum text, which allows that
                // date to lie in the future.
                return "<p>Hier können Sie festlegen, ab welchem Zeitpunkt die erfassten Zahlungen berücksichtigt werden sollen. Sofern keine Angabe getroffen wird, wird der Zeitpunkt des Immobilenerwerbs für die Berechnung verwendet.</p>";
            }
        }

        public string Alterswohnsitz {
            get {
                // The text states that 20 % of the pension target is deducted as a rent saving, so
                // a target of 1,000 would be reported as reduced by 200; the condition given is
                // that the property is debt-free when the pension starts.
                return "<p>Hier können Sie angeben, dass die aktuelle Immobilie als Alterswohnsitz genutzt werden soll, sofern die Immobilie zum Rentenbeginn entschuldet ist. Bei der Ermittlung des Sollwerts des Finanzthemas Altersrente werden dann als Mietersparnis 20 % des Sollwerts in Abzug gebracht.</p>";
            }
        }

        public string Erwerbsdatum {
            get {
                return "<p>Tragen Sie hier das Erwerbsdatum ein. Dabei kann es sich auch um ein Datum handeln, das in der Zukunft liegt.</p>";
            }
        }

        public string Verkaufsdatum {
            get {
                // The \" escapes put literal double quotes around the word inside the C# string;
                // the ten-year span between purchase and sale named here is the rule the help text
                // gives.
                return "<p>Tragen Sie hier ggf. das geplante Verkaufsdatum ein. Hinweis: Wenn zwischen Kauf und Verkauf weniger als 10 Jahre liegen wird auf einen Gewinn u. U. Einkommenssteurer (\"Spekulationssteuer\") fällig. </p>";
            }
        }

        public string Verkehrswert {
            get {
                // This text and Wertentwicklung both say the current value is projected to the
                // planned sale date, so a change to the wording of one should be mirrored in the
                // other.
                return "<p>Erfassen hier den aktuellen Verkehrswert. Der Verkehrswert wird mittels der voraussichtlichen Wertentwicklung bis zum geplanten Verkaufsdatum hochgerechnet. Der Verkehrswert ist für den Ausweis in der Privatbilanz relevant.</p>";
            }
        }

        public string Bewirtschaftungskosten {
            get {
                return "<p>Hier können Sie die monatlichen Bewirtschaftungskosten erfassen. Wenn für die Kosten eine jährliche Steigerung berücksichtigt werden soll, erfassen sie diese im Feld Dynamik.</p>";
            }
        }

        public string Mieteinnahmen {
            get {
                return "<p>Tragen Sie hier die monatlichen Mieteinnahmen ein. Falls für die Miete einer jährlichen Steigerung berücksichtigt werden soll, erfassen sie diese im Feld Dynamik.</p>";
            }
        }

        public string WohnflaecheWohnung {
            get {
                // The text offers living area as a substitute input at 650 € per square metre, for
                // example 80 m² giving a suggested cover of 52,000 €.
                return "<p>Hier können Sie den Neuwert des Hausrats erfassen. Falls der genaue Wert nicht bekannt ist, muss dieser als Schätzwert gekennzeichnet werden. Dieser Neuwert wird für das Finanzthema <i>Risiko des Verlustes/ der Beschädigung von Hausrat</i> benötigt. Hilfsweise kann auch die Wohnfläche für diese Regel erfasst werden. Die Empfehlung lautet, je qm Wohnfläche eine Absicherung von 650 € abzuschließen.</p>";
            }
        }

        public string Abschreibung {
            get {
                // The rates listed all cover the whole price: 2 % over 50 years and 2.5 % over 40
                // years both reach 100 %, and a building price of 250,000 at 2 % gives 5,000 per
                // year; <ul> lists sit inside the outer <p>, so the string must be rendered as
                // HTML, not escaped.
                return "<p>Erfassen Sie hier die Höhe der jährlichen Abschreibung in Euro.</p><p>Die Abschreibung bezieht sich auf den Kaufpreis des Gebäudes (ohne Grundstückswert und weitere Positionen wie Instandhaltungsrücklage, oder Einbauten wie z .B. Küche, Sauna, etc…).</p><p>Die Höhe der Abschreibung beträgt bei Gebäuden, mit <ul><li>Fertigstellung nach dem 31.12.1924 <b>2 %</b> über <b>50 Jahre</b></li><li>Fertigstellung vor dem 01.01.1925 <b>2,5 %</b> über <b>40 Jahre</b></li></ul>Sonderregelungen gelten bei <ul><li>denkmalgeschützen Immobilien (10 Jahre 4 %, 8 Jahre 2,5 % und 32 Jahre 1,25 %)</li><li>Gebäude in Sanierungsgebieten (8 Jahre 9 %, 4 Jahre 7 %) </li></ul></p>";
            }
        }

        public string Wertentwicklung {
            get {
                // Negative growth is entered with a minus sign, as the text tells the user; no
                // limit on the rate is stated here.
                return "<p>Erfassen Sie hier die prognostizierte Wertentwicklung pro Jahr. Der Verkehrswert per heute wird mit dieser Wertentwicklung bis zum Zeitpunkt des Verkaufs hochgerechnet. Eine negative Wertentwicklung erfassen Sie bitte mit negativem Vorzeichen.</p>";
            }
        }

        public string Instandhaltungsruecklage {
            get {
                // The link inside uses single-quoted attributes, so the C# literal needs no
                // escaped double quotes. The 0.8 % to 1.0 % per year given here, applied to a
                // price of 300,000, gives 2,400 to 3,000 per year, which is 200 to 250 in the
                // monthly field this text asks for.
                return "<p>Tragen Sie hier die monatliche Instandhaltungsrücklage ein. Bei der Instandhaltungsrücklage handelt es sich um eine vorgeschriebene Ansammlung einer angemessenen Geldsumme, aus der notwendige Instandsetzung und Instandhaltung, gegebenenfalls auch die modernisierende Instandsetzung, am gemeinschaftlichen Eigentum zukünftig finanziert werden. (§ 21 Abs.5 Nr. 4 Wohnungseigentumsgesetz (<a href='https://www.gesetze-im-internet.de/woeigg/__21.html'>https://www.gesetze-im-internet.de/woeigg/__21.html</a>).</p><p>Bei älteren Objekten können die Instandhaltungskosten mittels der Petersschen Formel abgeschätzt werden. Dabei wird eine jährliche Instandhaltungsrücklage von 0,8 % bis 1,0 % des Kaufpreises empfohlen.</p><p>Instandhaltungskosten können erst steuerlich angesetzt werden, wenn diese tatsächlich angefallen und abgeschlossen sind. Aus Vereinfachungsgründen werden diese auf die Jahre verteilt.</p>";
            }
        }

        public string HinweisDynamik {
            get {
                // This is the generic help for the Dynamik field that the cost and rent texts
                // point to; HinweisMietsteigerung repeats its first paragraph word for word.
                return "<p>Tragen Sie hier die evtl. jährliche Dynamik ein.</p>";
            }
        }

        public string HinweisMietsteigerung {
            get {
                // Same paragraph as HinweisDynamik plus a warning that rent growth starts at the
                // acquisition date, so edits to the shared sentence belong in both properties.
                return "<p>Tragen Sie hier die evtl. jährliche Dynamik ein.</p><p><b>Achtung:</b> Die Mietsteigerung wird ab dem erfassten Erwerbsdatum der Immobilie angenommen. </p>";
            }
        }

        public string Kreditlinie {
            get {
                return "<p>Erfassen Sie hier die Höhe der verfügbaren Kreditlinie aus z. B. Bausparverträgen, die der Instandhaltung der Immobilie zugeordnet sind.</p>";
            }
        }

        public string NichtuumlagefaehigeNebenkosten {
            get {
                // The whole list is a single literal built from <li> items and is shown in the
                // order written here; the opening space after <p> is part of the displayed text.
                return "<p> Erfassen Sie hier die monatlichen, nicht umlagefähigen Nebenkosten. Unterliegen diese einer jährlichen Steigerung erfassen sie diese im Feld Dynamik.</p><p>Bei folgenden Kosten handelt es sich um nicht umlagefähige Nebenkosten:<ul><li>Reparaturkosten</li><li>Instandhaltungskosten</li><li>Verwaltungskosten</li><li>Nebenkostenanteile für leerstehende Wohnungen</li><li>Bank- und Kontoführungsgebühren, Zinsen, Porto, Telefon</li><li>Reparaturkostenversicherung</li><li>Umweltschadenversicherung</li><li>Erbpachtzinsen des Vermieters an den Grundstückseigentümer</li><li>Rechtschutzversicherung</li><li>Mietausfallversicherung (Versicherungen dienen nur dem Vermieterinteresse)</li><li>Zinsabschlagsteuer auf Instandhaltungsrücklagen</li><li>Zinsen für ein Darlehen zum Einkauf von Heizöl</li><li>Wartungskosten für die Klingelsprechanlage</li><li>Prozesskosten des Vermieters für Mietzahlungsklage gegen säumigen Mieter</li><li>Kosten der Zwischenstandabrechnung beim einen Aus- und Einzug eines Mieters</li><li>Einmalige Schädlingsbekämpfung</li><li>Fassadenreinigung</li><li>Erbpachtzinsen des Vermieters an den Grundstückseigentümer</li></ul></p>";
            }
        }

        public string UmlagefaehigeNebenkosten {
            get {
                // Shares its wording with NichtuumlagefaehigeNebenkosten except for the list of
                // examples.
                return "<p> Erfassen Sie hier die monatlichen, umlagefähigen Nebenkosten. Unterliegen diese einer jährlichen Steigerung erfassen sie diese im Feld Dynamik.</p>";
            }
        }
    }
}
