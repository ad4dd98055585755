/*
 * Assembles the employment contract amendment for the chosen pay components as an ordered clause
 * list, then renders it with a signature block. The withoutReservation flag picks one of two
 * documents, and a component is added only when it is Aktiv, passes its amount check (a positive
 * Betrag in most cases; the commuting subsidy needs a positive count and distance instead) and its
 * AusBrutto equals the flag. Each section number comes from pre-incrementing the collector's
 * SectionNumber, and each section's sub-items go through a delegate bound to that same collector
 * after SubNumber is reset. Nothing is drawn from the list until WriteClauses runs, after which
 * the shared currentY decides whether the signatures need a new page.
 */
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// Vereinbarung Änderung Arbeitsvertrag
    /// </summary>
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Calling this with true yields the guaranteed agreement and with false the voluntary one,
        /// and the two calls split the active components between them by AusBrutto. The method
        /// writes to the current page of pdfWrapper, registers an outline entry under
        /// currentOutline and moves currentY.
        /// </summary>
        private void BuildAmendmentDocument(bool withoutReservation)
        {
            // A fresh collector per call keeps the clause list and both counters from carrying
            // over, so each variant numbers its sections from 1 on its own.
            ClauseCollector vereinbarung = new ClauseCollector();
            // The outline entry takes the page number before anything is drawn, so the bookmark
            // points to the page where the title starts.
            currentOutline.Add("Vereinbarung Änderung Arbeitsvertrag", pdfWrapper.CurrPageNumber);
            // The title and subtitle tell the two variants apart. The guaranteed variant is
            // granted without reservation, and the other is a voluntary grant.
            if (withoutReservation)
            {
                // Both branches pass the same title; only the bracketed subtitle differs between
                // the variants.
                DrawDocumentTitle("Vereinbarung zur Änderung des Arbeitsvertrags", "(Gewährung zusätzlicher Vergütungsbestandteile ohne Vorbehalt)");
            }
            else
            {
                DrawDocumentTitle("Vereinbarung zur Änderung des Arbeitsvertrags", "(freiwillige Gewährung zusätzlicher Vergütungsbestandteile)");
            }
            //Vertragsbeteiligte
            DrawContractParties(0, "Arbeitgeber", "- nachstehend Arbeitgeber genannt -", "Arbeitnehmer", "- nachstehend Arbeitnehmer genannt -");
            // Clauses are only collected here. Nothing is rendered until WriteClauses runs after
            // the final provisions.
            vereinbarung.Clauses = new List<Clause>();
            // The preamble clauses are built without a section number; only the Auflistungspunkt
            // clauses further down pass one, so the preamble never shifts the numbering.
            vereinbarung.Clauses.Add(new Clause(ClauseKind.First, "Präambel"));
            // Only the guaranteed variant states that the agreement offsets net pay after an
            // agreed salary reduction. The voluntary variant leaves that purpose out.
            if (withoutReservation)
            {
                // Apart from the net pay offset phrase, this text matches the voluntary version
                // word for word, so a wording change usually belongs in both branches.
                vereinbarung.Clauses.Add(new Clause(ClauseKind.Second, "Die nachfolgende Vereinbarung dient dazu, bei einer einvernehmlichen Gehaltsreduzierung einen Nettolohnausgleich zu schaffen, die Bedingungen für die Zahlung von Entgeltbestandteilen festzulegen und den Arbeitnehmern entsprechende Hinweise zu erteilen, soweit sich die Bedingungen nicht bereits aus dem Gesetz, insbesondere dem Einkommensteuergesetz und den Lohnsteuerrichtlinien, ergeben."));
            }
            else
            {
                vereinbarung.Clauses.Add(new Clause(ClauseKind.Second, "Die nachfolgende Vereinbarung dient dazu, die Bedingungen für die Zahlung von Entgeltbestandteilen festzulegen und den Arbeitnehmern entsprechende Hinweise zu erteilen, soweit sich die Bedingungen nicht bereits aus dem Gesetz, insbesondere dem Einkommensteuergesetz und den Lohnsteuerrichtlinien, ergeben."));
            }
            // The clause on collective agreements is added in both variants, with no condition.
            vereinbarung.Clauses.Add(new Clause(ClauseKind.Fourth, "Tarifliche Regelungen und Ansprüche, sofern sie wirksam begründet sind und bestehen, bleiben von dieser Verordnung unberührt."));
            // This line closes the preamble. All numbered sections follow it.
            vereinbarung.Clauses.Add(new Clause(ClauseKind.First, "Dies vorausgeschickt wird folgendes vereinbart:"));

            // Section numbers are pre-incremented when each clause is added. Starting at 0 makes
            // the first included component section 1, and every later section shifts with how many
            // components are included.
            vereinbarung.SectionNumber = 0;
            // Sub-items are numbered from SubNumber. Each later section resets it to 1 before its
            // first sub-item, so numbering restarts at .1 in every section.
            vereinbarung.SubNumber = 1;
            // This delegate is bound to this vereinbarung instance. Every sub-item added through it goes
            // into vereinbarung and picks up vereinbarung's current SectionNumber and SubNumber, so the order of
            // calls is the printed order.
            Action<string> ausnonumber = new Action<string>(vereinbarung.AddSubItem);
            // The voucher component is handled before any other, so when it is included it always
            // becomes section 1.
            LohnOptimierung vergütung = person.LohnOptimierungen.WarenUndBezingutschein;
            // Here the Aktiv test is separate from a combined amount and variant test, while the
            // later blocks nest each test; in every form all conditions must hold before a section
            // is added.
            if (vergütung.Aktiv)
            {
                // A component appears only in the variant matching its AusBrutto flag: AusBrutto
                // true goes into the guaranteed agreement, false into the voluntary one. So each
                // active component lands in exactly one of the two documents, never both.
                if (vergütung.Betrag > 0 && vergütung.AusBrutto == withoutReservation)
                {
                    // The heading text and the legal reference are joined with lineBreak, so the
                    // reference prints on its own line under the title.
                    vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Sachbezug" + lineBreak + "(§ 8 Abs. 2 Satz 11 EStG)"));
                    // No SubNumber reset precedes this section. It relies on the value 1 set
                    // above, which nothing has used yet because this is the first section that
                    // adds sub-items.
                    ausnonumber("Der Arbeitnehmer erhält monatlich einen Sachbezug in Höhe von " + person.LohnOptimierungen.WarenUndBezingutschein.Betrag.toEuroString() + " je Monat nach Wunsch des Arbeitnehmers in Form einer Gutscheinkarte zur persönlichen Nutzung (Sachbezug).");
                    // The same monthly amount is printed twice, once as the grant and once as the
                    // load made at each pay date.
                    ausnonumber("Die Gutscheinkarte wird jeweils monatlich mit " + person.LohnOptimierungen.WarenUndBezingutschein.Betrag.toEuroString() + " aufgeladen.Die Aufladung erfolgt zum Zeitpunkt der jeweiligen monatlichen Lohnzahlung.");
                    ausnonumber("Die Weitergabe des Sachbezugs an Dritte ist unzulässig.");
                    ausnonumber("Die Barauszahlung des Sachbezugs ist ausgeschlossen. Dem Arbeitnehmer ist es untersagt, Vereinbarungen mit Dritten zu schließen, die zu einer Barauszahlung des Sachbezugs führen oder führen können");
                    ausnonumber("Der Arbeitgeber übernimmt keine Gewähr für die Güte und Beschaffenheit der durch Gebrauch oder Einlösung der Entgeltbestandteile erhaltenen Güter.");
                    // This is the last sub-item of the voucher section; the next included section
                    // resets SubNumber before adding its own.
                    ausnonumber("Bei Beendigung des Arbeitsverhältnisses sind nicht oder nicht vollständig genutzte Gutscheinkarten unaufgefordert dem Arbeitgeber zu übergeben.");
                }
            }
            // vergütung is reassigned before every component test, so each block reads only its
            // own component and the blocks interact solely through the collector's counters.
            vergütung = person.LohnOptimierungen.Handykostenzuschuss;
            if (vergütung.Aktiv)
            {
                // With these nested checks, an Aktiv phone subsidy with a zero amount or the other
                // AusBrutto value adds nothing and uses no section number.
                if (vergütung.Betrag > 0)
                {
                    if (vergütung.AusBrutto == withoutReservation)
                    {
                        // The reset must come before the section heading and its sub-items.
                        // Without it, numbering would continue from the previous component's last
                        // sub-item.
                        vereinbarung.SubNumber = 1;
                        // The ++ advances SectionNumber before the clause is built, so the heading
                        // gets the new number, for example 2 when the voucher section was included
                        // and 1 when it was not.
                        vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Nutzung eines betrieblichen Telekommunikationsgeräts, Zuschuss für Verbindungsentgelte" + lineBreak + "(§3 Nr. 45 EStG)"));
                        ausnonumber("Der Arbeitgeber stellt dem Arbeitnehmer ein betriebliches Telekommunikationsgerät für die betriebliche Nutzung zur Verfügung, § 3 Nr. 45 EStG. Die Auswahl und Beschaffung des Telekommunikationsgeräts liegt beim Arbeitgeber. Der Arbeitgeber ist Eigentümer des Telekommunikationsgeräts. Eine private Nutzung ist zulässig. Der Arbeitnehmer ist verpflichtet, das Telekommunikationsgerät pfleglich zu behandeln. Es besteht kein Anspruch auf Ersatz. Bei Beendigung des Arbeitsverhältnisses ist das Telekommunikationsgerät unverzüglich an den Arbeitgeber zurück zu geben.");
                        // SectionNumber is read after the heading's increment, so the reference
                        // names this section's first sub-item: "Ziff. 2.1" when the voucher
                        // section came first, "Ziff. 1.1" otherwise. The ".1" is written literally
                        // and points at the device sub-item only while that stays the first one
                        // added after the reset.
                        ausnonumber("Der Arbeitgeber übernimmt die Verbindungsentgelte (Grundgebühr und sonstige laufende Kosten) für das in Ziff. " + vereinbarung.SectionNumber + ".1 genannte Telekommunikationsgerät bis zum Betrag von " + person.LohnOptimierungen.Handykostenzuschuss.Betrag.toEuroString() + " je Monat.");
                        // This sub-item refers to the one just before it by position, so the
                        // connection cost sub-item must stay directly ahead of this one.
                        ausnonumber("Der Arbeitgeber wird den Nutzwert und den Auslagenersatz für die Betriebskosten monatlich pauschal mit dem in der vorstehenden Ziffer genannten Betrag in der Lohnabrechnung ansetzen. Zu diesem Zweck vereinbaren der Arbeitgeber und der Arbeitnehmer auf der Basis der letzten sechs Mobilfunkrechnungen bzw. Monatskosten des Arbeitnehmers gemeinsam einen Pauschalbetrag im Sinne eines Vorschusses. Die Angemessenheit und Richtigkeit des vereinbarten Pauschalbetrages wird der Arbeitnehmer anhand der tatsächlichen Betriebskosten zum Ende eines jeden Kalenderjahres überprüfen und dem Arbeitgeber formlos bescheinigen. Stellt sich bei dieser Überprüfung heraus, dass die tatsächlichen durchschnittlichen Aufwendungen den vereinbarten monatlichen Pauschalbetrag unterschreiten, ist der Arbeitnehmer verpflichtet, den übersteigenden Betrag zu erstatten.");
                    }
                }
            }
            vergütung = person.LohnOptimierungen.GaragenGeld;
            // The garage subsidy uses the same three nested tests as the phone subsidy and takes
            // the next free section number.
            if (vergütung.Aktiv)
            {
                if (vergütung.Betrag > 0)
                {
                    if (vergütung.AusBrutto == withoutReservation)
                    {
                        vereinbarung.SubNumber = 1;
                        vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Garagengeld für Dienstwagen" + lineBreak + "(§ 3 Nr. 50 2. Alt. EStG)"));
                        // The monthly amount is printed only here; the other sub-items of this
                        // section carry fixed text.
                        ausnonumber("Der Arbeitgeber leistet einen Zuschuss in Höhe von monatlich " + person.LohnOptimierungen.GaragenGeld.Betrag.toEuroString() + " zu den Aufwendungen des Arbeitnehmers hinsichtlich der Anmiete einer Garage, eines Carports oder eines Stellplatzes für den ihm zur Verfügung gestellten Dienstwagen des Arbeitgebers. Der Arbeitnehmer hat die hierfür erforderlichen Aufwendungen durch Vorlage des jeweiligen Mietvertrages dem Arbeitgeber nachzuweisen. Ist der Arbeitnehmer Eigentümer der Garage, des Carports oder des Stellplatzes sind die ihm entstandenen Aufwendungen durch Vorlage einer Kalkulation nachzuweisen und ein gesonderter Mietvertrag mit dem Arbeitgeber hinsichtlich der Anmiete der entsprechenden Garage, des Carports oder des Stellplatzes zu schließen.");
                        ausnonumber("Der Arbeitnehmer verpflichtet sich, das Dienstfahrzeug zu Stillstandzeiten und nachts in der Garage, in dem Carport bzw. auf dem entsprechenden Stellplatz abzustellen. Des Weiteren hat der Arbeitnehmer unaufgefordert den Arbeitgeber darüber zu unterrichten, wenn ihm die Garage, das Carport oder der Stellplatz gekündigt wird oder er selbst den entsprechenden Mietvertrag aufkündigt. Die Mietzahlungen des Arbeitgebers für die Unterbringung eines Dienstwagens in einer Garage, einem Carport, oder auf einem Stellplatz, die sich im Eigentum des Arbeitnehmers befindet, führen bei dem Arbeitnehmer zu Einnahmen aus Vermietung und Verpachtung und sind im Rahmen der Einkommenssteuererklärung des Arbeitnehmers anzugeben.");
                        ausnonumber("Die Nutzungsbedingungen hinsichtlich der gemieteten Garage, Carport oder Stellplatzes werden in einem gesonderten Mietvertrag zwischen Arbeitgeber und dem jeweiligen Arbeitnehmer festgelegt. Die Durchführung des Vergütungsbausteines „Garagengeld für Dienstwagen“ erfolgt nach § 3 Nr. 50 2.Alt. EStG.");
                    }
                }
            }
            vergütung = person.LohnOptimierungen.Fehlgeldentschaedigungen;
            if (vergütung.Aktiv)
            {
                if (vergütung.Betrag > 0)
                {
                    if (vergütung.AusBrutto == withoutReservation)
                    {
                        vereinbarung.SubNumber = 1;
                        vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Fehlgeldentschädigung" + lineBreak + "(§19 EStG; R19.3 Abs. 1 Satz 2 Nr. 4 LStR)"));
                        ausnonumber("Der Arbeitgeber zahlt den im Kassen- und Zähldienst beschäftigten Arbeitnehmern  einen pauschalen Ausgleich von Kassenfehlbeträgen, die auch bei Anwendung der gebotenen Sorgfalt auftreten können, als Ausgleich für ein erhöhtes Haftungsrisiko.");
                        // The amount stands alone in the middle sub-item, between the purpose and
                        // the liability rule.
                        ausnonumber("Die Fehlgeldentschädigung beträgt monatlich " + person.LohnOptimierungen.Fehlgeldentschaedigungen.Betrag.toEuroString() + ".");
                        ausnonumber("Die Zahlung einer Fehlgeldentschädigung schließt nicht aus, dass der Arbeitnehmer arbeitsrechtlich für einen Kassenfehlbe¬stand verantwortlich gemacht werden kann. Für die arbeitsrechtliche Inanspruchnahme gelten die Grundsätze der Arbeitnehmerhaftung.");
                    }
                }
            }
            vergütung = person.LohnOptimierungen.Essensgutscheine;
            // The flag, amount and variant checks are combined into one condition here. The clause
            // also needs a positive Menge, because the voucher count is printed and multiplied.
            if (vergütung.Aktiv && vergütung.Betrag > 0 && vergütung.AusBrutto == withoutReservation)
            {
                if (vergütung.Menge > 0)
                {
                    // Both the reset and the ++ sit inside the Menge check, so a zero count uses
                    // no section number and the following sections keep consecutive numbers.
                    vereinbarung.SubNumber = 1;
                    vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Restaurantscheck/Essensgutscheine" + lineBreak + "(§ 8 Abs. 2 EStG; R 8. 1 Abs. 7 LStR; §40 Abs. 2 Nr. 1 EStG)"));
                    // The bracketed total is Menge times the daily Betrag. For example, 15
                    // vouchers at 6,90 each print as a total of 103,50 monthly. Menge must be
                    // above zero (checked above), otherwise the total would read zero.
                    ausnonumber("Der Arbeitnehmer, der im Kalenderjahr durchschnittlich an nicht mehr als drei Arbeitstagen je Kalendermonat Auswärtstätigkeiten ausüben, erhält monatlich " + person.LohnOptimierungen.Essensgutscheine.Menge + " Restaurantschecks/Essengutscheine mit einem täglichen Wertguthaben in Höhe von " + person.LohnOptimierungen.Essensgutscheine.Betrag.toEuroString() + " zur persönlichen Nutzung (Summe = " + (person.LohnOptimierungen.Essensgutscheine.Menge * person.LohnOptimierungen.Essensgutscheine.Betrag).toEuroString() + " monatlich), § 8 Abs. 2 EStG; R8. 1 Abs. 7 LStR. Jeder Restaurantscheck beinhaltet ein Wertguthaben in steuerlich zulässiger Höhe, das zum Bezug von Mittags- oder Abendmahlzeiten (Mahlzeiten) bestimmt ist.");
                    // The remaining meal voucher sub-items are fixed text and do not depend on
                    // Menge or Betrag.
                    ausnonumber("Restaurantschecks/Essengutscheine verfallen nach Ablauf der Gültigkeitsfrist. Der Arbeitnehmer hat keinen Anspruch gegen den Arbeitgeber auf Ersatz nach Ablauf der Gültigkeitsfrist.");
                    ausnonumber("Der Arbeitnehmer ist verpflichtet, Restaurantschecks/Essengutscheine ausschließlich an Arbeitstagen für je eine Mahlzeit einzulösen. Das Einlösen von mehr als einem Restaurantschecks/Essengutschein für eine Mahlzeit täglich ist unzulässig. Lebensmittel gelten nur dann als Mahlzeit, wenn sie zum unmittelbaren Verzehr geeignet oder zum Verbrauch während der Essenpausen bestimmt sind. Die Restaurantschecks/Essengutschein sind insbesondere nicht gültig für Alkohol, Tabakwaren, \"non food\" oder ähnliches. Dem Arbeitnehmer ist es untersagt, Restaurantschecks/Essengutschein für andere Zwecke als für Mahlzeiten oder Lebensmittel im Sinne des Satzes 2 zu verwenden.");
                    ausnonumber("Die Weitergabe der Restaurantschecks/Essengutschein an Dritte ist unzulässig.");
                    ausnonumber("Die Barauszahlung des Restaurantschecks/Essengutschein ist ausgeschlossen. Dem Arbeitnehmer ist es untersagt, Vereinbarungen mit Dritten zu schließen, die zu einer Barauszahlung der Restaurantschecks/Essengutschein führen oder führen können.");
                    ausnonumber("Die weiteren Nutzungsbedingungen des Anbieters der Restaurantschecks/Essengutscheinen sind ebenfalls einzuhalten.");
                }
            }
            vergütung = person.LohnOptimierungen.Werkzeuggeld;
            // The tool allowance takes the next free section number after any meal voucher
            // section.
            if (vergütung.Aktiv)
            {
                if (vergütung.Betrag > 0)
                {
                    if (vergütung.AusBrutto == withoutReservation)
                    {
                        vereinbarung.SubNumber = 1;
                        vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Werkzeuggeld" + lineBreak + "(§ 3 Nr. 30 EStG, R 3.30 LStR 2015)"));
                        // Betrag is printed as the acquisition value of the tools, not as a
                        // monthly payment; the 410,00 cap in the text is fixed and is not compared
                        // with Betrag.
                        ausnonumber("Der Arbeitnehmer nutzt zur Erfüllung seiner dienstlichen Verpflichtungen Werkzeug, das in seinem persönlichen Eigentum steht. Der Arbeitnehmer versichert dies ausdrücklich.Das von ihm genutzte Werkzeug hat einen Anschaffungswert von " + person.LohnOptimierungen.Werkzeuggeld.Betrag.toEuroString() + " (maximal EUR 410,00 zzgl.MwSt.). Der Arbeitnehmer ist verpflichtet, dies auf Verlangen nachzuweisen.");
                        ausnonumber("Sofern das Werkzeug abgenutzt oder nicht mehr brauchbar ist, verpflichtet sich der Arbeitnehmer, auf eigene Kosten für Ersatz zu sorgen.");
                        // The 7% monthly rate appears only as text; no amount is computed from
                        // Betrag here.
                        ausnonumber("Der Arbeitnehmer erhält vom Arbeitgeber ein monatliches Werkzeuggeld zum Ausgleich für die Abnutzung der Werkzeuge und als Ersatz für die Kosten der Beförderung der Werkzeuge zwischen Wohnung und Einsatzstelle. Das Werkzeuggeld beträgt monatlich 7% des Anschaffungswertes des Werkzeugs. Die Parteien gehen davon aus, dass dies den tatsächlichen Aufwendungen des Arbeitnehmers entspricht.");
                        // The reference points back to sub-item .1, the ownership statement added
                        // first in this section; with four earlier sections included it reads
                        // "Ziff. 5.1".
                        ausnonumber("Der Arbeitnehmer ist verpflichtet, den Arbeitgeber unverzüglich zu informieren, falls die Voraussetzungen der Ziff. " + vereinbarung.SectionNumber + ".1 nicht mehr vorliegen");
                    }
                }
            }
            // The tax-free and flat-tax meal allowances are separate components. Both can be
            // included, and each then gets its own section with the same heading.
            vergütung = person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei;
            if (vergütung.Aktiv)
            {
                if (vergütung.Betrag > 0)
                {
                    if (vergütung.AusBrutto == withoutReservation)
                    {
                        vereinbarung.SubNumber = 1;
                        vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Verpflegungsmehraufwand" + lineBreak + "(§§ 4 Abs. 5 Satz 1 Nr. 5, 9 Abs. 4a EStG sowie R 9.6 LStR 2015 (steuerfrei))"));
                        // Betrag is the rate per qualifying day, which the sum sub-item below
                        // multiplies by Menge.
                        ausnonumber("Der Arbeitgeber erstattet bei Auswärtstätigkeit mit einer Abwesenheit von der Wohnung und der ersten Tätigkeitsstätte von mehr als 8 Stunden den Betrag von " + person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Betrag.toEuroString() + ".");
                        ausnonumber("Der Arbeitnehmer ist verpflichtet, die Reisezeiten (Abreise und Rückkehr) genau zu erfassen und dem Arbeitgeber zur Abrechnung unverzüglich vorzulegen.");
                        // As in the phone section, the cross-reference uses the just-incremented
                        // SectionNumber and points at the first sub-item of this section.
                        ausnonumber("Der Arbeitnehmer darf im Rahmen seiner persönlichen Einkommensteuererklärung keinen Abzug für Werbungskosten vornehmen, soweit er einen Ersatz für Verpflegungsmehraufwendungen nach Ziff. " + vereinbarung.SectionNumber + ".1 erhalten hat.");
                        // The bracketed sum is the assumed number of travel days times the daily
                        // rate. For example, 10 days at 14,00 gives 140,00 monthly. Menge is not
                        // checked for zero here, so a zero count prints a zero sum.
                        ausnonumber("Zur Verwaltungsvereinfachung wird zunächst davon ausgegangen, dass der  Arbeitnehmer monatlich an " + person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge + " Arbeitstagen Dienstreisen mit einer Dauer von acht Stunden unternimmt (Summe = " + (person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge * person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Betrag).toEuroString() + " monatlich). Die tatsächliche Zahl und Dauer der Dienstreisen wird in regelmäßigen Abständen abgerechnet.");
                        // Menge appears again as the threshold below which the employer may end
                        // the simplified flat-rate settlement.
                        ausnonumber("Ergibt sich, dass der Arbeitnehmer voraussichtlich weniger als " + person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei.Menge + " Dienstreisen mit einer Dauer von acht Stunden unternimmt, z .B. aufgrund von Krankheit oder der Übernahme einer anderen Arbeitsaufgabe, ist der Arbeitgeber jederzeit berechtigt, die in der vorstehenden Ziffer beschriebene Verwaltungsvereinfachung zu beenden. Ab diesem Zeitpunkt werden Verpflegungsmehraufwendungen monatlich abgerechnet.");
                    }
                }
            }
            vergütung = person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer;
            if (vergütung.Aktiv)
            {
                if (vergütung.Betrag > 0)
                {
                    if (vergütung.AusBrutto == withoutReservation)
                    {
                        vereinbarung.SubNumber = 1;
                        // The heading repeats the tax-free section's title and differs only in the
                        // bracketed legal reference, so when both meal components are included
                        // they show as two consecutive sections, for example 3 and 4.
                        vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Verpflegungsmehraufwand" + lineBreak + "(§ 40 Abs. 2 Satz 1 Nr. 4 EStG, R 40.2 Abs. 4 Satz 4 LStR (Pauschalsteuer))"));
                        ausnonumber("Der Arbeitgeber erstattet bei Auswärtstätigkeit mit einer Abwesenheit von der Wohnung und der ersten Tätigkeitsstätte von mehr als 8 Stunden den Betrag von " + person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Betrag.toEuroString() + ".");
                        ausnonumber("Der Arbeitnehmer ist verpflichtet, die Reisezeiten (Abreise und Rückkehr) genau zu erfassen und dem Arbeitgeber zur Abrechnung unverzüglich vorzulegen.");
                        // This cross-reference names the flat-tax section, not the tax-free one,
                        // because SectionNumber was just advanced for it.
                        ausnonumber("Der Arbeitnehmer darf im Rahmen seiner persönlichen Einkommensteuererklärung keinen Abzug für Werbungskosten vornehmen, soweit er einen Ersatz für Verpflegungsmehraufwendungen nach Ziff. " + vereinbarung.SectionNumber + ".1 erhalten hat.");
                        // The sum is computed in the same way as in the tax-free variant, using
                        // the flat-tax component's own Menge and Betrag.
                        ausnonumber("Zur Verwaltungsvereinfachung wird zunächst davon ausgegangen, dass der  Arbeitnehmer monatlich an " + person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge + " Arbeitstagen Dienstreisen mit einer Dauer von acht Stunden unternimmt (Summe = " + (person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge * person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Betrag).toEuroString() + " monatlich). Die tatsächliche Zahl und Dauer der Dienstreisen wird in regelmäßigen Abständen abgerechnet.");
                        // Apart from reading the flat-tax component, these sub-items match the
                        // tax-free ones text for text.
                        ausnonumber("Ergibt sich, dass der Arbeitnehmer voraussichtlich weniger als " + person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer.Menge + " Dienstreisen mit einer Dauer von acht Stunden unternimmt, z .B. aufgrund von Krankheit oder der Übernahme einer anderen Arbeitsaufgabe, ist der Arbeitgeber jederzeit berechtigt, die in der vorstehenden Ziffer beschriebene Verwaltungsvereinfachung zu beenden. Ab diesem Zeitpunkt werden Verpflegungsmehraufwendungen monatlich abgerechnet.");
                    }
                }
            }
            // The following components are only ever offered as voluntary grants. Inside this
            // block withoutReservation is false, so each AusBrutto comparison below passes only
            // for components whose AusBrutto is false.
            if (withoutReservation == false)
            {
                // Health promotion, recreation aid, childcare, commuting and internet subsidies
                // come only from this voluntary-only block.
                vergütung = person.LohnOptimierungen.Gesundheitsfuersorge;
                // A health promotion component with AusBrutto true is left out of both documents,
                // because the guaranteed call never enters this block and the voluntary call
                // rejects it here.
                if (vergütung.Aktiv)
                {
                    if (vergütung.Betrag > 0)
                    {
                        if (vergütung.AusBrutto == withoutReservation)
                        {
                            vereinbarung.SubNumber = 1;
                            vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Gesundheitsförderung" + lineBreak + "(§ 40 Abs. 2 S.1 Nr. 3 EStG, R40.2 Abs. 3 LStR)"));
                            ausnonumber("Der Arbeitgeber erstattet dem Arbeitnehmer dessen Aufwendungen zur Verbesserung des allgemeinen Gesundheitszustands und der Gesundheitsförderung, die hinsichtlich Qualität, Zweckbindung und Zielgerichtetheit den Anforderungen der §§ 20 und 20a des Fünften Buches Sozialgesetzbuch genügen.");
                            ausnonumber("Der Arbeitnehmer hat nur dann Anspruch auf Erstattung, wenn er die Aufwendungen tatsächlich hat. Dazu gibt er eine entsprechende Erklärung ab. Die Aufwendungen sind auf Verlangen nachzuweisen.");
                            // The amount is printed without a period such as monthly, unlike most
                            // other components.
                            ausnonumber("Die Erstattung beträgt " + person.LohnOptimierungen.Gesundheitsfuersorge.Betrag.toEuroString() + ".");
                        }
                    }
                }
                vergütung = person.LohnOptimierungen.Erholungsbeihilfe;
                // The recreation aid uses the same three tests and takes the next free section
                // number.
                if (vergütung.Aktiv)
                {
                    if (vergütung.Betrag > 0)
                    {
                        if (vergütung.AusBrutto == withoutReservation)
                        {
                            vereinbarung.SubNumber = 1;
                            vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Erholungsbeihilfe" + lineBreak + "(§ 40 Abs. 2 S.1 Nr. 3 EStG, R40.2 Abs. 3 LStR)"));
                            // The payout month is shown as text produced by MonatConverter from
                            // the component's Monat value.
                            ausnonumber("Die begünstigten Arbeitnehmer erhalten zusätzlich zum vereinbarten Entgelt eine Erholungsbeihilfe nach § 40 Abs. 2 S.1 Nr. 3 EStG, R40.2 Abs. 3 LStR in Höhe von " + person.LohnOptimierungen.Erholungsbeihilfe.Betrag.toEuroString() + ". Die Erholungsbeihilfe erfolgt mit der Lohnauszahlung im Monat " + MonatConverter.Convert(person.LohnOptimierungen.Erholungsbeihilfe.Monat) + ".");
                            // The three-month window around the payout is fixed text and is not
                            // tied to the Monat value printed above.
                            ausnonumber("Der Arbeitnehmer ist verpflichtet, maximal 3 Monate vor oder maximal 3 Monate nach der Auszahlung eines Jahres eine Erholungsmaßnahme durchzuführen. Voraussetzung für die Gewährung der Erholungsbeihilfen für Ehepartner und Kinder ist jeweils der Nachweis, dass die Erholungsmaßnahme gemeinsam mit dem Ehepartner und den Kindern durchgeführt wurde. ");
                            ausnonumber("Der Anspruch auf Erholungsbeihilfen erlischt, wenn die Voraussetzungen für eine Lohnsteuer-Pauschalierung nach § 40 Abs. 2 EStG entfallen.");
                        }
                    }
                }
                vergütung = person.LohnOptimierungen.Kinderbetreuungszuschuss;
                if (vergütung.Aktiv)
                {
                    if (vergütung.Betrag > 0)
                    {
                        if (vergütung.AusBrutto == withoutReservation)
                        {
                            vereinbarung.SubNumber = 1;
                            vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Kinderbetreuungszuschuss" + lineBreak + "(§ 3 Nr. 33 EStG, R 21c LStR)"));
                            ausnonumber("Der Arbeitnehmer erhält einen Zuschuss zur Unterbringung, einschl. Unterkunft und Verpflegung, und Betreuung von nicht schulpflichtigen Kindern des Arbeitnehmers in Kindergärten oder vergleichbaren Einrichtungen in Höhe von monatlich " + person.LohnOptimierungen.Kinderbetreuungszuschuss.Betrag.toEuroString() + ".");
                            // The 28.02. deadline for handing in receipts is fixed text and does
                            // not depend on any component field.
                            ausnonumber("Der Zuschuss wird als zweckgebundene Barzuwendung gewährt. Der Arbeitnehmer ist daher verpflichtet, die zweckentsprechende Verwendung der Barzuwendung nachzuweisen. Dazu hat er dem Arbeitgeber spätestens zum 28.02. eines Jahres Originalbelege oder Kopien von Originalbelegen (Belege) zu übergeben. Bei zweckwidriger Verwendung oder ohne Übergabe der Belege innerhalb der genannten Frist ist der Arbeitgeber berechtigt, die Barzuwendung zurück zu fordern und einen Ersatz eines möglicherweise entstehenden Schadens vom Arbeitnehmer zu verlangen.");
                        }
                    }
                }
                vergütung = person.LohnOptimierungen.Fahrtkostenzuschuss;
                if (vergütung.Aktiv)
                {
                    // This component is gated on Menge and Entfernung rather than Betrag, because
                    // its monthly amount is derived from them by GetEntfernungspauschaleWert. A
                    // zero count or a zero distance drops the whole clause.
                    if (vergütung.Menge > 0)
                    {
                        // The distance check sits between the count and variant checks; failing
                        // any one of them leaves out heading and sub-items together and uses no
                        // section number.
                        if (vergütung.Entfernung > 0)
                        {
                            if (vergütung.AusBrutto == withoutReservation)
                            {
                                vereinbarung.SubNumber = 1;
                                vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Entfernungspauschale/Fahrtkostenzuschuss" + lineBreak + "(§ 40 Abs. 2 S. 2 EStG, R40.2 Abs. 6 S. 1 Nr. 2 LStR)"));
                                // Both the amount and its label are computed for
                                // caseFile.Prognosedatum, so the printed value follows the
                                // forecast date rather than the current date.
                                ausnonumber("Der Arbeitnehmer erhält einen Ersatz von Aufwendungen für Fahrten zwischen Wohnung und Arbeitsstätte in Höhe von monatlich " + person.LohnOptimierungen.GetEntfernungspauschaleWert(caseFile.Prognosedatum).toEuroString() + " (" + person.LohnOptimierungen.GetEntfernungspauschaleBeschriftung(caseFile.Prognosedatum) + "). Die Abrechnung erfolgt nicht arbeitstäglich, sondern nach der Methode zur Pauschalierung von Arbeitstagen. Die Höhe richtet sich nach den Vorgaben des Einkommensteuergesetzes und den dazu ergangenen Durchführungsbestimmungen und Richtlinien.");
                                // These two sub-items are fixed text and hold no amounts.
                                ausnonumber("Der Arbeitnehmer ist verpflichtet, dem Arbeitgeber die erforderlichen Entfernungsangaben und ggf. die regelmäßig benutzten Verkehrsmittel zu erklären. Der Arbeitnehmer ist verpflichtet, jede Änderung unverzüglich dem Arbeitgeber bekannt zu geben, sofern er einen Fahrtkostenzuschuss erhält.");
                                ausnonumber("Der Arbeitnehmer wird ausdrücklich auf folgendes hingewiesen: Die pauschal besteuerten Bezüge mindern die im Rahmen der persönlichen Steuererklärung abziehbaren Werbungskosten.");
                            }
                        }
                    }
                }
                // The internet subsidy is the last optional component, gated on a positive Betrag
                // like most of the others.
                vergütung = person.LohnOptimierungen.Internetpauschale;
                if (vergütung.Aktiv)
                {
                    if (vergütung.Betrag > 0)
                    {
                        if (vergütung.AusBrutto == withoutReservation)
                        {
                            vereinbarung.SubNumber = 1;
                            vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Zuschuss zum Internetzugang/Internetpauschale" + lineBreak + "(§ 40 Abs. 2 S.1 Nr. 5 EStG; R 40.2 Abs. 5 LStR)"));
                            ausnonumber("Der Arbeitgeber gewährt einen Zuschuss zu den Kosten der Einrichtung und zu den laufenden Aufwendungen eines Internetzugangs des Arbeitnehmers. Dieser Zuschuss beträgt " + person.LohnOptimierungen.Internetpauschale.Betrag.toEuroString() + " im Monat. Zu den Aufwendungen für die Internetnutzung in diesem Sinne gehören sowohl die laufenden Kosten (z. B. Grundgebühr für den Internetzugang, laufende Gebühren für die Internetnutzung, Flatrate), als auch der Verschleiß aller erforderlichen technischen Geräte einschließlich Computer und dessen Peripheriegeräte, die erforderliche Software, die Betriebskosten und die Verbrauchsmaterialien.");
                            // The 50,00 ceiling here and in the final sub-item is fixed text and
                            // is not compared with the Betrag printed above.
                            ausnonumber("Der Zuschuss wird in der Höhe geleistet, in der dem Arbeitnehmer Aufwendungen für den Internetzugang  entstehen, jedoch bis zu maximal EUR 50,00 je Monat.");
                            ausnonumber("Der Arbeitnehmer ist verpflichtet, dem Arbeitgeber zu erklären und auf jederzeit mögliches Verlangen nachzuweisen, wie hoch seine Kosten tatsächlich sind. Der Arbeitnehmer ist verpflichtet, jede Änderung hinsichtlich der Kosten seines Internetanschlusses unverzüglich dem Arbeitgeber bekannt zu geben, sofern er Zuschüsse zum Internetzugang erhält.");
                            ausnonumber("Sollte die Erklärung nach der vorstehenden Ziffer nicht vorgelegt werden, ist der Arbeitgeber berechtigt, eine berichtige Lohnabrechnung für die betreffenden Lohnzahlungszeiträume zu erstellen, um den gewährten Zuschuss der regulären Abgabenbelastung zu unterwerfen. Die Aufwendungen für die Abgaben trägt der Arbeitnehmer, soweit er dazu gesetzlich verpflichtet ist.");
                            ausnonumber("Der Arbeitnehmer wird ausdrücklich darauf hingewiesen, dass eine Anrechnung auf seine Werbungskosten nur bei Zuschüssen bis zu EUR 50,00 im Monat unterbleibt.");
                        }
                    }
                }
            }
            // The payroll tax section is always added, whichever components were included. The
            // sections after it therefore get the next numbers in sequence.
            vereinbarung.SubNumber = 1;
            // When no component is included, this becomes section 1, and the two sections after it
            // follow as 2 and 3.
            vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Lohnsteuer"));
            ausnonumber("Soweit pauschale Lohnsteuer auf die vorstehend genannten Vergütungsbestandteile anfällt, trägt diese der Arbeitgeber.");
            // The voluntariness clause appears only in the voluntary variant. The duration and
            // termination clause below appears only in the guaranteed one, so each document gets
            // exactly one of the two.
            if (withoutReservation == false)
            {
                vereinbarung.SubNumber = 1;
                // In the voluntary variant this section takes the number right after payroll tax.
                vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Freiwilligkeit"));
                ausnonumber("Die Zahlung der Entgeltbestandteile ist jeweils eine freiwillige Leistung. Die Zahlung begründet keinen Anspruch des Arbeitnehmers auf künftige Leistungen. Auch durch mehrfache Leistung entsteht kein Rechtsanspruch des Arbeitnehmers für die Zukunft. Der Arbeitgeber ist jederzeit berechtigt, die Zahlung freiwilliger Entgeltbestandteile ganz oder teilweise, dauerhaft oder zeitweise einzustellen. Sollte zwischen Arbeitnehmer und Arbeitgeber ein Widerrufsvorbehalt für freiwillige Zahlungen vereinbart sein, ist dieser hinsichtlich der vorstehenden Regelung nicht beachtlich, weil er wegen der Freiwilligkeit nicht notwendig ist.");
            }
            // This is written as a second test rather than an else; the two tests are
            // complementary on the flag.
            if (withoutReservation)
            {
                vereinbarung.SubNumber = 1;
                // In the guaranteed variant this section takes the number right after payroll tax,
                // the slot where the voluntary variant has its voluntariness section.
                vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Laufzeit"));
                ausnonumber("Diese Vereinbarung läuft, solange das Arbeitsverhältnis besteht.Sie endet auch ohne ausdrückliche Kündigung mit dem Ende des Arbeitsverhältnisses.");
                // The one-month notice period is fixed text and does not depend on any component.
                ausnonumber("Der Arbeitgeber ist berechtigt, diesen Vertrag jederzeit mit einer Frist von einem Monat zum Monatsende zu kündigen, wenn sich die steuerlichen oder sozialversicherungsrechtlichen Vorschriften, die die vereinbarten Lohnbestandteile betreffen, ändern. Die Parteien sind in diesem Fall verpflichtet, eine ergänzende Vereinbarung zu treffen, die der gekündigten Vereinbarung wirtschaftlich entspricht.");
            }
            //Schlussbestimmungen
            vereinbarung.SubNumber = 1;
            // Final provisions always close the list with the highest number. For a guaranteed
            // agreement with the phone and garage sections, the order is 1 phone, 2 garage, 3
            // payroll tax, 4 term, 5 final provisions.
            vereinbarung.Clauses.Add(new Clause(ClauseKind.Auflistungspunkt, ++vereinbarung.SectionNumber, "Schlussbestimmungen"));
            ausnonumber("Nebenabreden zu diesem Vertrag sind nicht getroffen. Änderungen oder Ergänzungen bedürfen zu ihrer Wirksamkeit der Schriftform. Auf dieses Formerfordernis kann nur durch eine gesonderte Vereinbarung verzichtet werden, die ihrerseits der Schriftform bedarf. Mündliche Vereinbarungen haben in keinem Fall Wirksamkeit.");
            ausnonumber("Sollten einzelne Bestimmungen dieses Vertrages unwirksam sein oder werden, so bleibt der Vertrag im Übrigen wirksam. Es sollen dann im Wege der (auch ergänzenden) Auslegung die Regelungen gelten, die dem wirtschaftlichen Zweck der unwirksamen Bestimmung soweit wie möglich entsprechen. Sofern die Auslegung aus Rechtsgründen ausscheidet, verpflichten sich die Parteien, dementsprechende ergänzende Vereinbarungen zu treffen. Das gilt auch, wenn sich bei der Durchführung oder Auslegung des Vertrages eine ausfüllungsbedürftige Lücke ergibt.");
            ausnonumber("Für alle Rechtsverhältnisse, die aus diesem Vertrag herrühren oder im Zusammenhang mit diesem Vertrag stehen,  ist allein deutsches Recht unter Ausschluss anderer Rechtssysteme maßgeblich.");

            // Rendering happens in one pass over the collected list, so clause order on the page
            // matches the order of the Add calls above.
            WriteClauses(vereinbarung.Clauses);
            //Unterschriften
            currentY = currentY + 0.4; // Abstand zur letzten Zeile
            // If the signature block would start below this position, it moves to a fresh page.
            // This keeps the signature lines from being split from each other or cut off at the
            // page bottom.
            if (currentY > 24.5)
            {
                // For example, if WriteClauses leaves currentY at 24.2, adding 0.4 gives 24.6,
                // which exceeds 24.5 and starts a new page; at 24.0 the result 24.4 stays on the
                // current page.
                pdfWrapper.AddPage();
                // On a new page, drawing restarts at the top margin instead of continuing from the
                // old position.
                currentY = PdfConstants.distance_border_top;
            }
            // Both party labels match the roles named in the contract parties block at the top, so
            // the signatures line up with the parties defined there.
            DrawSignatureLines(true, "Arbeitgeber", "Arbeitnehmer");
        }
    }
}
