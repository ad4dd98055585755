using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The salary components (Lohnoptimierungen) of the salary calculator, each with the treatment
    /// GehaltsrechnerKomplett gives it when it builds the optimised payroll, in the order of the
    /// calculator's input list, and the notice that goes with the list.
    /// </summary>
    public sealed class Gehaltsoptimierungen
    {
        private const string Steuerfrei = "steuerfrei";
        private const string Pauschal = "pauschal versteuert (Arbeitgeber)";
        private const string SVFrei = "beitragsfrei";
        private const string Monatlich = "monatlicher Betrag";

        public Gehaltsoptimierungen()
        {
            // Each line follows the gross entry GehaltsrechnerKomplett.Berechnen books for the
            // component: eBezugsart F is tax- or contribution-free, P flat-rate taxed by the
            // employer, L and E liable.
            Liste = new List<Gehaltsoptimierung>()
            {
                new Gehaltsoptimierung("Sachbezug (Waren-/Benzingutschein / Karte)", Steuerfrei, SVFrei, Monatlich),
                new Gehaltsoptimierung("Fehlgeldentschädigung", Steuerfrei, SVFrei, Monatlich),
                new Gehaltsoptimierung("Telefon- / Handykostenzuschuss", Steuerfrei, SVFrei, Monatlich),
                new Gehaltsoptimierung("Garagengeld", Steuerfrei, SVFrei, Monatlich),
                new Gehaltsoptimierung("Arbeitskleidung", Steuerfrei, SVFrei, Monatlich),
                new Gehaltsoptimierung("Verpflegungsmehraufwand (st-/sv-frei)", Steuerfrei, SVFrei, "Arbeitstage x Tagessatz"),
                new Gehaltsoptimierung("Verpflegungsmehraufwand (PSt./sv-frei)", Pauschal, SVFrei, "Arbeitstage x Tagessatz"),
                new Gehaltsoptimierung("Werkzeuggeld", Steuerfrei, SVFrei, Monatlich),
                new Gehaltsoptimierung("Erholungsbeihilfe", Pauschal, SVFrei, "einmal im Jahr, im gewählten Monat"),
                new Gehaltsoptimierung("Gesundheitsfürsorge", Steuerfrei, SVFrei, Monatlich),
                new Gehaltsoptimierung("Werbeflächenmietvertrag", "Nettobezug, als Sachbezug umgerechnet", "keine Bruttobuchung", Monatlich),
                new Gehaltsoptimierung("Internetpauschale", "pauschal versteuert (Arbeitgeber, 25 %)", SVFrei, Monatlich),
                new Gehaltsoptimierung("Kinderbetreuungszuschuss", Steuerfrei, SVFrei, Monatlich),
                new Gehaltsoptimierung("Fahrtkostenzuschuss", Pauschal, SVFrei, "Arbeitstage x Entfernung (Entfernungspauschale), nur zusätzlich zum Gehalt"),
                new Gehaltsoptimierung("Sachzuwendungen pauschal besteuert § 37b", Pauschal, "beitragspflichtig (Einmalbezug), oder der Arbeitgeber übernimmt die Beiträge", "einmal im Jahr, im gewählten Monat"),
                new Gehaltsoptimierung("Essensgutscheine", "pauschal versteuert (Arbeitgeber), der steuerfreie Teil steuerfrei", SVFrei, "Anzahl x Wert je Gutschein"),
                new Gehaltsoptimierung("weitere Optimierungen", "nach gewählter Steuervorschrift", "nach gewählter Steuervorschrift", Monatlich),
            };
        }

        /// <summary>The components, one entry each.</summary>
        public List<Gehaltsoptimierung> Liste { get; private set; }

        /// <summary>The notice shown below the list.</summary>
        public string WichtigerHinweis
        {
            get
            {
                return "Die Übersicht zeigt, wie der Gehaltsrechner die Bausteine in der Gehaltsabrechnung behandelt. "
                    + "Ob ein Baustein im Einzelfall steuer- und beitragsfrei gewährt werden kann, hängt von den gesetzlichen Voraussetzungen ab "
                    + "(u. a. Zusätzlichkeit zum ohnehin geschuldeten Arbeitslohn); lassen Sie die Umsetzung vom Steuerberater prüfen.";
            }
        }
    }
}
