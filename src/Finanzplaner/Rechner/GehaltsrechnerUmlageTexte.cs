/*
 * Provides fixed notice texts through read-only expression-bodied properties. Each getter returns
 * the same string literal on every call, and the class holds no state, so the texts can only be
 * changed in the code.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Texte des Hinweisdialogs zur Insolvenzgeldumlage (U3) im Gehaltsrechner, die der Dialog
    /// (childInsolvenzgeldumlageViewModel.Texte) zeigt und der Ausdruck über die Umlagen setzt: die
    /// Regeln der §§ 358 bis 361 SGB III.
    /// </summary>
    public sealed class GehaltsrechnerUmlageTexte
    {
        public string Ueberschrift => "Insolvenzgeldumlage (U3)";

        public string Aufbringung => "Das Insolvenzgeld wird durch eine monatliche Umlage der Arbeitgeber finanziert (§ 358 Abs. 1 SGB III). Nicht umlagepflichtig sind Bund, Länder und Gemeinden, juristische Personen des öffentlichen Rechts, über deren Vermögen kein Insolvenzverfahren zulässig ist oder deren Zahlungsfähigkeit kraft Gesetzes gesichert ist, sowie private Haushalte.";

        /// <summary>
        /// The cap to the pension-insurance contribution ceiling and the missing employee share
        /// appear only as wording, because this class holds no rate or ceiling value.
        /// </summary>
        public string Bemessung => "Die Umlage ist ein Prozentsatz des Arbeitsentgelts, nach dem die Beiträge zur gesetzlichen Rentenversicherung der Arbeitnehmer und Auszubildenden bemessen werden oder bei Versicherungspflicht zu bemessen wären, also höchstens bis zur Beitragsbemessungsgrenze der Rentenversicherung (§ 358 Abs. 2 SGB III). Der Arbeitnehmer trägt keinen Anteil.";

        public string Einzug => "Der Arbeitgeber zahlt die Umlage zusammen mit dem Gesamtsozialversicherungsbeitrag an die Einzugsstelle (die Krankenkasse), die sie an die Bundesagentur für Arbeit weiterleitet (§ 359 SGB III).";

        /// <summary>
        /// Only the wording says that the rate is set per calendar year; no rate value is kept
        /// here.
        /// </summary>
        public string Umlagesatz => "Den Umlagesatz setzt die Bundesregierung für jedes Kalenderjahr durch Verordnung fest (§ 360, § 361 Nr. 1 SGB III).";
    }
}
