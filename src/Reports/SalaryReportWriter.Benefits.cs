/*
 * Draws three stand-alone agreements for salary-optimisation benefits: a health-care subsidy, a
 * garage rental and a child-care allowance. Each method follows the same steps on the page its
 * caller has opened. It adds a bookmark to outlineContainer and resets the page counter, then
 * draws the title, the two parties, three numbered clauses and the signature lines. The monthly
 * amounts come from person.LohnOptimierungen and are formatted with toEuroString. Underscore runs
 * in the clause text are left as blanks to fill in by hand. The methods add to whatever container
 * outlineContainer holds at the time; RenderEntgeltoptimierung assigns it before drawing its
 * contract groups.
 */
using System.Collections.Generic;
using Finanzplaner;

namespace Reports
{
    sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Agreement on the health-care benefit (§ 3 Nr. 34 EStG) on the page opened by the
        /// caller: the parties, the monthly amount and the employee's confirmation that it is
        /// used for certified prevention and health measures.
        /// </summary>
        private void DrawHealthCarePage()
        {
            // The bookmark reads CurrPageNumber before reset_page_counter runs, so it keeps the
            // page number that was current when the agreement started.
            outlineContainer.Add("Vereinbarung Gesundheitsförderung", pdfWrapper.CurrPageNumber);
            pdfWrapper.reset_page_counter();
            DrawDocumentTitle("Vereinbarung über Leistungen zur Gesundheitsförderung", "nach § 3 Nr. 34 EStG");
            // The employer is the first party and the employee the second; each party name is
            // followed by the role phrase the clauses use to refer to it.
            DrawContractParties(0, "Arbeitgeber", "- nachstehend Arbeitgeber genannt -", "Arbeitnehmer", "- nachstehend Arbeitnehmer genannt -");
            // Clauses alternate between a numbered Auflistungspunkt heading and a Second entry
            // that holds the body text. The amount is joined into the first body sentence, so the
            // printed figure always matches the value stored for this benefit.
            WriteClauses(new List<Clause>
            {
                new Clause(ClauseKind.Auflistungspunkt, 1, "Leistung"),
                new Clause(ClauseKind.Second, "Der Arbeitgeber gewährt dem Arbeitnehmer zusätzlich zum ohnehin geschuldeten Arbeitslohn einen Zuschuss zu Leistungen zur Verhinderung und Verminderung von Krankheitsrisiken und zur Förderung der Gesundheit in Höhe von monatlich " + person.LohnOptimierungen.Gesundheitsfuersorge.Betrag.toEuroString() + "."),
                new Clause(ClauseKind.Auflistungspunkt, 2, "Verwendung"),
                new Clause(ClauseKind.Second, "Der Zuschuss wird nur für Maßnahmen gewährt, die hinsichtlich Qualität, Zweckbindung, Zielgerichtetheit und Zertifizierung den Anforderungen der §§ 20 und 20b SGB V genügen. Der Arbeitnehmer weist die Teilnahme dem Arbeitgeber nach."),
                new Clause(ClauseKind.Auflistungspunkt, 3, "Steuerfreiheit"),
                new Clause(ClauseKind.Second, "Die Leistung ist nach § 3 Nr. 34 EStG bis zu dem dort genannten Jahresbetrag je Arbeitnehmer steuer- und beitragsfrei. Ein übersteigender Betrag wird als Arbeitslohn versteuert und verbeitragt.")
            });
            // Moves the drawing position down by 1.5 in currentY's units, leaving a gap between
            // the last clause and the signature block.
            currentY += 1.5;
            // The labels follow the order of the parties drawn above: employer first, then
            // employee.
            DrawSignatureLines(true, "Arbeitgeber", "Arbeitnehmer");
        }

        /// <summary>
        /// Rental agreement for the employee's garage on the page opened by the caller: the
        /// employee lets the garage in which the company car is parked to the employer for the
        /// monthly rent.
        /// </summary>
        private void DrawGarageRentPage()
        {
            outlineContainer.Add("Mietvertrag Garage", pdfWrapper.CurrPageNumber);
            pdfWrapper.reset_page_counter();
            DrawDocumentTitle("Mietvertrag über eine Garage", "");
            // The roles are the reverse of the other agreements. The employer rents the garage and
            // is called Mieter, and the employee lets it and is called Vermieter, so the clauses
            // below use those two words.
            DrawContractParties(0, "Arbeitgeber", "- nachstehend Mieter genannt -", "Arbeitnehmer", "- nachstehend Vermieter genannt -");
            WriteClauses(new List<Clause>
            {
                new Clause(ClauseKind.Auflistungspunkt, 1, "Mietgegenstand"),
                new Clause(ClauseKind.Second, "Der Vermieter vermietet dem Mieter die Garage unter der Anschrift ______________________________ zum Unterstellen des dem Vermieter überlassenen Dienstwagens."),
                new Clause(ClauseKind.Auflistungspunkt, 2, "Miete"),
                new Clause(ClauseKind.Second, "Die Miete beträgt monatlich " + person.LohnOptimierungen.GaragenGeld.Betrag.toEuroString() + ". Sie wird mit der Gehaltsabrechnung ausgezahlt."),
                new Clause(ClauseKind.Auflistungspunkt, 3, "Mietdauer"),
                new Clause(ClauseKind.Second, "Das Mietverhältnis beginnt am ______________ und endet mit der Überlassung des Dienstwagens, spätestens mit dem Ende des Arbeitsverhältnisses. Es kann von beiden Seiten mit einer Frist von einem Monat zum Monatsende gekündigt werden.")
            });
            currentY += 1.5;
            // The signature labels use the rental roles in the same order as the parties: Mieter
            // (employer), then Vermieter (employee).
            DrawSignatureLines(true, "Mieter", "Vermieter");
        }

        /// <summary>
        /// Agreement on the child-care allowance (§ 3 Nr. 33 EStG) on the page opened by the
        /// caller: the monthly amount, the child and the institution, and the employee's duty to
        /// show the costs.
        /// </summary>
        private void DrawChildCarePage()
        {
            outlineContainer.Add("Vereinbarung Kinderbetreuungszuschuss", pdfWrapper.CurrPageNumber);
            pdfWrapper.reset_page_counter();
            DrawDocumentTitle("Vereinbarung über einen Kinderbetreuungszuschuss", "nach § 3 Nr. 33 EStG");
            DrawContractParties(0, "Arbeitgeber", "- nachstehend Arbeitgeber genannt -", "Arbeitnehmer", "- nachstehend Arbeitnehmer genannt -");
            WriteClauses(new List<Clause>
            {
                new Clause(ClauseKind.Auflistungspunkt, 1, "Leistung"),
                new Clause(ClauseKind.Second, "Der Arbeitgeber zahlt dem Arbeitnehmer zusätzlich zum ohnehin geschuldeten Arbeitslohn einen Zuschuss zur Unterbringung und Betreuung seines nicht schulpflichtigen Kindes ______________________________ in Kindergärten oder vergleichbaren Einrichtungen in Höhe von monatlich " + person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag.toEuroString() + ", höchstens in Höhe der tatsächlichen Kosten."),
                new Clause(ClauseKind.Auflistungspunkt, 2, "Nachweis"),
                new Clause(ClauseKind.Second, "Der Arbeitnehmer legt dem Arbeitgeber die Rechnung oder den Beitragsbescheid der Einrichtung ______________________________ im Original vor und teilt jede Änderung der Kosten und den Beginn der Schulpflicht unverzüglich mit."),
                new Clause(ClauseKind.Auflistungspunkt, 3, "Steuerfreiheit"),
                new Clause(ClauseKind.Second, "Der Zuschuss ist nach § 3 Nr. 33 EStG steuerfrei und in der Sozialversicherung beitragsfrei.")
            });
            currentY += 1.5;
            // Signature lines are labelled employer and employee, as in the health-care agreement.
            DrawSignatureLines(true, "Arbeitgeber", "Arbeitnehmer");
        }
    }
}
