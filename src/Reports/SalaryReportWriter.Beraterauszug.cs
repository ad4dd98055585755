/*
 * Writes two sections of a salary report into a PDF: an advisor statement and a supplementary pay
 * agreement. BuildAdvisorStatement fills three TableNeu_NEU tables one after another on the shared
 * drawing surface from pdfWrapper.GetGFXLast(). Between the second and third tables it calls
 * addAuftragsbestätigungHinweis, which is where the page break happens. Figures come from the
 * shared person, caseFile, calculationResult and settings fields. BuildSupplementaryAgreement
 * collects numbered Clause objects, hands them to WriteClauses, and then adjusts the shared
 * currentY before drawing the signature block.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        #region Hilfsfunktionen
        /// <summary>
        /// Builds the advisor statement as three tables, each drawn at once. The first is a header
        /// at a fixed y of 3.8, the second is the main body at a fixed y of 6.6, and the third is a
        /// fill-in form. These y positions are constants, not derived from the height of the table
        /// above. The third table starts at PdfConstants.distance_border_top, so it only lands
        /// correctly because the notice call before it has already moved to a new page.
        /// </summary>
        private void BuildAdvisorStatement()
        {
            TableSection h = new TableSection();
            // The bookmark takes the current page number before anything is drawn, so it points to
            // the page where the statement begins.
            currentOutline.Add("Beraterauszug", pdfWrapper.CurrPageNumber);

            double margin_links = 2.5;
            double margin_rechts = 2.5;
            double margin_titel = 3;
            // The title column plus the inner column equal the page width minus both side margins.
            // For example, inner_width = page_width − 3 − 2.5 − 2.5 = page_width − 8, so the two
            // columns together span page_width − 5.
            double inner_width = PdfConstants.page_width - margin_titel - margin_links - margin_rechts;

            h.table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { margin_titel, inner_width }, new XPoint(margin_links, 3.8), pdfWrapper.GetGFXLast(), PdfConstants.table_width);
            h.table.default_row_height = 0.35;

            h.table.add_row();
            h.table.get_cell(1).Text("Beraterauszug").Width(99);


            // Two add_row calls in a row leave an empty row as vertical spacing. The same pattern
            // is used throughout this method.
            h.table.add_row();
            h.table.add_row();
            h.table.get_cell(1).Text("Arbeitgeber:");
            h.table.get_cell(2).Text(person.Zusatzangaben.Arbeitgeberangaben.VollerName);

            h.table.add_row();
            h.table.get_cell(1).Text("Arbeitnehmer:");
            // The employee line is one concatenated string of name, address, birth date, personnel
            // number and company entry date. Both dates use ToShortDateString, so their format
            // follows the current culture.
            h.table.get_cell(2).Text(person.Ergebnisse.VollerNameMitAnrede + ", " + person.Kontaktdaten.Anschrift.Strasse + " " + person.Kontaktdaten.Anschrift.Hausnummer + ", " +
                    person.Kontaktdaten.Anschrift.PLZ + " " + person.Kontaktdaten.Anschrift.Ort + ", Geburtsdatum: " + person.Geburtsdatum.ToShortDateString() +
                    ", Pers.-Nr." + person.Zusatzangaben.Berufsangaben.Personalnummer + ", Betriebseintritt: " + person.Zusatzangaben.Berufsangaben.Firmeneintritt.ToShortDateString());

            // Styling calls on h.table.row apply to the row most recently added, so each call must
            // come after its add_row.
            h.table.row.b_bottom(true);
            h.table.all.Font(bodyFont);
            // The bold title font is set after the table-wide body font, so it is not replaced by
            // the all.Font call above.
            h.table.get_cell(1, 1).Font(TextFontBold16);
            h.table.all.VAlign(Finanzplaner.PdfSharp.VAlignment.Center);
            
            h.table.Draw();


            // The body table has three columns of 9, 4 and 3. Comparison rows put the old value in
            // cell 2 and the new value in cell 3.
            h.table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 9, 4, 3 }, new XPoint(margin_links, 6.6), pdfWrapper.GetGFXLast(), PdfConstants.table_width);
            h.table.default_row_height = 0.42;

            h.table.add_row();
            h.table.get_cell(1).Text("Beginn der Entgeltoptimierung:");
            h.table.get_cell(2).Text(person.LohnOptimierungen.BeginnDerOptimierung.ToShortDateString()).Width(99);
            h.table.row.Font(TextFontBold12);

            h.table.add_row();
            h.table.get_cell(1).Text("Berechnungsbasis = Lohn-/Gehaltszettel vom:");
            h.table.get_cell(2).Text(caseFile.Prognosedatum.ToShortDateString()).Width(99);
            h.table.row.Font(TextFontRegular12);

            h.table.add_row();
            h.table.get_cell(1).Text("Bruttobezüge Gesamt:");
            h.table.get_cell(2).Text("Alt: " + calculationResult.aktuelle_Abrechnung.GesamtBrutto.toEuroString()).Width(99);
            h.table.get_cell(3).Text(" Neu: " + calculationResult.nach_Aenderung.GesamtBrutto.toEuroString()).Width(99);
            h.table.row.Font(TextFontBold12);

            h.table.add_row();
            h.table.get_cell(1).Text("Entgeltverzicht:");
            // The pay waiver shown here is calculationResult.SummeOptimierungenAusUmwandlung. The
            // supplementary agreement prints the same amount in its waiver clause.
            h.table.get_cell(2).Text(calculationResult.SummeOptimierungenAusUmwandlung.toEuroString()).Width(99);
            h.table.row.Font(TextFontBold12);

            h.table.add_row();
            h.table.get_cell(1).Text("Gehalt/Lohn je Stunde:");
            // If the entered hourly wage is exactly 0, the computed
            // Gehaltsangaben.Ergebnisse.Stundenlohn is shown instead. For example, StundenLohn = 0
            // means the calculated value appears after "Alt:".
            h.table.get_cell(2).Text("Alt: " + (person.Gehaltsangaben.StundenLohn != 0 ? person.Gehaltsangaben.StundenLohn.toEuroString() : person.Gehaltsangaben.Ergebnisse.Stundenlohn.toEuroString())).Width(99);
            h.table.get_cell(3).Text(" Neu: " + calculationResult.StundenlohnNachOptimierung.toEuroString()).Width(99);
            h.table.row.Font(TextFontBold12);

            h.table.add_row();

            h.table.add_row();
            h.table.get_cell(1).Text("Entgeltbausteine:");
            h.table.row.Font(TextFontBold12);

            // tab1 and tab2 are short aliases for the two row helpers. tab2 (the WithDays variant)
            // is used only for the meal voucher and the two meal allowance items.
            Action<LohnOptimierung, string> tab1 = h.AddOptimizationLine;
            Action<LohnOptimierung, string> tab2 = h.AddOptimizationLineWithDays;

            tab1(person.LohnOptimierungen.WarenUndBezingutschein, "Sachbezug (Waren-/Benzingutscheine)");
            tab1(person.LohnOptimierungen.Handykostenzuschuss, "Handykostenzuschuss");
            tab1(person.LohnOptimierungen.Werbeflaechenmietvertrag, "Werbeflächenmietvertrag");
            tab1(person.LohnOptimierungen.GaragenGeld, "Garagengeld für Dienstwagen");
            tab1(person.LohnOptimierungen.Fehlgeldentschaedigungen, "Fehlgeldentschädigung");
            tab2(person.LohnOptimierungen.Essensgutscheine, "Essensgutscheine / Monat");
            tab1(person.LohnOptimierungen.Werkzeuggeld, "Werkzeuggeld");
            tab2(person.LohnOptimierungen.VerpflegungsmehraufwandSteuerfrei, "Verpflegungsmehraufwand, steuerfrei");
            tab2(person.LohnOptimierungen.VerpflegungsmehraufwandPauschalSteuer, "Verpflegungsmehraufwand, pauschal besteuert");
            tab1(person.LohnOptimierungen.Gesundheitsfuersorge, "Gesundheitsfürsorge");

            // Erholungsbeihilfe
            var erholungsbeihilfe = person.LohnOptimierungen.Erholungsbeihilfe;
            // A recreation allowance row is added only when a month is set, the amount is non-zero
            // and the item is active. If any of these fails, no row appears at all.
            if (erholungsbeihilfe.Monat != eMonat.Keine && erholungsbeihilfe.Betrag != 0)
            {
                if (erholungsbeihilfe.Aktiv == true)
                {
                    h.table.add_row();
                    h.table.get_cell(1).Text("Erholungsbeihilfe");
                    h.table.get_cell(2).Text(erholungsbeihilfe.Betrag.toEuroString() + " (im Monat " + MonatConverter.Convert(erholungsbeihilfe.Monat) + ")");
                    // AusBrutto selects the label: "aus Brutto" if the amount is taken from gross
                    // pay, otherwise "on Top".
                    h.table.get_cell(3).Text(erholungsbeihilfe.AusBrutto ? "aus Brutto" : "on Top");
                }
            }

            tab1(person.LohnOptimierungen.Kinderbetreuungszuschuss, "Kinderbetreuungszuschuss");
            var fahrtkostenzuschuss = person.LohnOptimierungen.Fahrtkostenzuschuss;
            // A travel allowance row needs a quantity above 0, a non-zero distance and Aktiv. The
            // amount printed is not a stored value: it is computed from the forecast date by
            // GetEntfernungspauschaleWert, with a matching label from
            // GetEntfernungspauschaleBeschriftung.
            if (fahrtkostenzuschuss.Menge > 0 && fahrtkostenzuschuss.Entfernung != 0)
            {
                if (fahrtkostenzuschuss.Aktiv == true)
                {
                    h.table.add_row();
                    h.table.get_cell(1).Text("Fahrtkostenzuschuss");
                    h.table.get_cell(2).Text(person.LohnOptimierungen.GetEntfernungspauschaleWert(caseFile.Prognosedatum).toEuroString() + " (" + person.LohnOptimierungen.GetEntfernungspauschaleBeschriftung(caseFile.Prognosedatum) + ")");
                    h.table.get_cell(3).Text(fahrtkostenzuschuss.AusBrutto ? "aus Brutto" : "on Top");
                }
            }

            tab1(person.LohnOptimierungen.Internetpauschale, "Internetpauschale");

            h.table.add_row();

            h.table.add_row();
            h.table.get_cell(1).Text("Auswirkungen auf die Sozialversicherung:").Width(99);
            h.table.row.Font(TextFontBold12);

            // tabSV takes a nullable amount so that a row can be written without a figure. The "no
            // bAV" case below passes null.
            Action<string, double?> tabSV = h.AddAmountRow;
            Action<string, string> tabSVN = h.AddTextRow;

            tabSV("Anspruch Arbeitslosengeld", calculationResult.ArbeitslosengeldanspruchDiff);
            tabSV("Anspruch Krankengeld", calculationResult.KrankegeldanspruchDiff);
            tabSV("Anspruch Rentenversicherung", calculationResult.RentenanspruchDiff);

            h.table.add_row();

            h.table.add_row();
            h.table.get_cell(1).Text("bAV:");
            h.table.row.Font(TextFontBold12);
            // If the first new bAV has no implementation path, only a single conversion row with a
            // null amount is written. Otherwise its path, VWL shift and contribution rows follow.
            if (person.bAVAngaben.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner)
            {
                tabSV("AN-Entgeltumwandlung", null);
            }
            else
            {
                tabSVN("Durchführungsweg", DurchführungswegConverter.Convert(person.bAVAngaben.neuebAV1.Durchfuehrungsweg));
                tabSVN("Zahlung der VWL wird beendet und in bAV bezahlt", VWLUmschichtungConverter.Convert(person.bAVAngaben.neuebAV1.bAV_VWL_Umschichten));
                // Contributions are shown as differences, not totals. For example, if the employee
                // share is 0 before and 100 after the first bAV, this row shows 100.
                tabSV("AN-Anteil: (Höhe in €)", calculationResult.nach_neuer_bAV.bAVBeitragAN - calculationResult.vor_neuer_bAV.bAVBeitragAN);
                tabSV("AG-Anteil: (Höhe in €)", calculationResult.nach_neuer_bAV.bAVBeitragAG - calculationResult.vor_neuer_bAV.bAVBeitragAG);
                tabSV("Summe der Einzahlungen bis gesetzl. Rentenbeginn", calculationResult.Hochrechnung.SummeBeitraege);
            }

            // The second bAV is checked on its own, even when the first is "keiner". Its shares
            // are measured against the state after the first bAV. For example, after the first bAV
            // = 100 and after the second = 150 gives a row of 50.
            if (person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner)
            {
                tabSVN("Durchführungsweg", DurchführungswegConverter.Convert(person.bAVAngaben.neuebAV2.Durchfuehrungsweg));
                tabSV("AN-Anteil: (Höhe in €)", calculationResult.nach_neuer_bAV_2.bAVBeitragAN - calculationResult.nach_neuer_bAV.bAVBeitragAN);
                tabSV("AG-Anteil: (Höhe in €)", calculationResult.nach_neuer_bAV_2.bAVBeitragAG - calculationResult.nach_neuer_bAV.bAVBeitragAG);
                tabSV("Summe der Einzahlungen bis gesetzl. Rentenbeginn", calculationResult.Hochrechnung2.SummeBeitraege);
            }

            // The bottom border goes on whichever row was added last, which depends on the bAV
            // branches taken above.
            h.table.row.b_bottom(true);

            h.table.add_row();

            h.table.add_row();
            h.table.get_cell(1).Text("Übergebene Unterlagen:");
            h.table.row.Font(TextFontBold12);
            h.table.get_cell(1).Width(99);

            h.table.add_row();
            h.table.get_cell(1).Text("Pro Arbeitgeber/Standort jeweils einen Ordner/Schnellhefter alpabetisch sortiert mit Trennblättern:").Width(99);

            Action Bereich3_2 = h.AddSpacerRow;
            // The lambda adds five rows, each with two checkbox labels, followed by a spacer row
            // from AddSpacerRow. It is invoked exactly once, immediately below.
            Action Bereich3Unterlagen = () =>
            {
                h.table.add_row();
                h.table.add_row();
                h.table.get_cell(1).Text("O Unterlagen für Arbeitgeber");
                h.table.get_cell(2).Text("O Unterlagen für Arbeitnehmer");
                Bereich3_2();
                h.table.add_row();
                h.table.get_cell(1).Text("O Unterlagen für Anwaltskanzlei");
                h.table.get_cell(2).Text("O Unterlagen für Steuerberater");
                Bereich3_2();
                h.table.add_row();
                h.table.get_cell(1).Text("O Unterlagen für Verein");
                h.table.get_cell(2).Text("O Unterlagen für Anbieter Gutscheinkarte");
                Bereich3_2();
                h.table.add_row();
                h.table.get_cell(1).Text("O Unterlagen für Anbieter Restaurantscheck");
                h.table.get_cell(2).Text("O Unterlagen für Systemverwalter");
                Bereich3_2();
                h.table.add_row();
                h.table.get_cell(1).Text("O Unterlagen für Anbieter KfZ-Kennzeichenhalterung");
                h.table.get_cell(2).Text("O Unterlagen für Versicherung");
                Bereich3_2();
            };
            Bereich3Unterlagen();

            // Padding is cleared after all rows exist and just before Draw, so it covers every row
            // of the body table.
            h.table.all.Padding(0);
            h.table.Draw();

            // Must be called after the body table is drawn and before the third table is created.
            // The third table relies on the page break that happens here.
            addAuftragsbestätigungHinweis();


            // Unlike the two tables above, this table sets no default_row_height.
            h.table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 9, 4, 3 }, new XPoint(margin_links, PdfConstants.distance_border_top), pdfWrapper.GetGFXLast(), PdfConstants.table_width);

            // This dotted string serves as a handwriting line. It is reused for the sector field
            // and the three comment lines.
            string seite1_linie = "......................................................................................................................................................................................";

            h.table.add_row();
            h.table.get_cell(1).Text("Branche / Gewerk:");
            h.table.row.Font(TextFontBold12);

            h.table.add_row();
            h.table.add_row();
            h.table.get_cell(1).Text(seite1_linie);

            h.table.add_row();
            h.table.add_row();
            h.table.get_cell(1).Text("Tarifgebundenheit");
            h.table.row.Font(TextFontBold12);

            h.table.add_row();
            h.table.get_cell(1).Text("O   kein Tarifvertrag und auch keine Betriebsvereinbarung");
            h.table.row.Width(99);

            h.table.add_row();
            h.table.get_cell(1).Text("O   aufgrund Tarifbindung über Arbeitgeberverband und Gewerkschaftsmitglied");
            h.table.row.Width(99);

            h.table.add_row();
            h.table.get_cell(1).Text("O   aufgrund eines Firmentarifvertrages");
            h.table.row.Width(99);

            h.table.add_row();
            h.table.get_cell(1).Text("O   aufgrund einer Bezugnahme auf Tarifverträge im jeweiligen Arbeitsvertrag");
            h.table.row.Width(99);

            h.table.add_row();
            h.table.get_cell(1).Text("O   aufgrund eines für allgemeingültig erklärten Tarifvertrages");
            h.table.row.Width(99);

            h.table.add_row();
            h.table.add_row();
            h.table.get_cell(1).Text("Anmerkungen");
            h.table.row.Font(TextFontBold12);
            h.table.get_cell(1).Width(99);

            h.table.add_row();
            h.table.get_cell(1).Text(seite1_linie);
            h.table.add_row();
            h.table.add_row();
            h.table.get_cell(1).Text(seite1_linie);
            h.table.add_row();
            h.table.add_row();
            h.table.get_cell(1).Text(seite1_linie);


            h.table.add_row();
            h.table.add_row();
            h.table.get_cell(1).Text("Berater: " + settings.Optionen.EntgeldoptimierungsOptionen.Berater);
            // The top border on the advisor cell acts as a signature line above the advisor's
            // name.
            h.table.get_cell(1).b_top(true);

            h.table.add_row();
            // The date is the time the PDF is generated, not any date from the case file.
            h.table.get_cell(1).Text("Datum: " + DateTime.Now.ToShortDateString());

            h.table.all.Padding(0);
            h.table.Draw();
        }


        /// <summary>
        /// Draws the notice on the employer's order confirmation at the foot of the advisor
        /// summary's page, below the list of handed-over documents, and opens a new page for the
        /// rest of the summary.
        /// </summary>
        private void addAuftragsbestätigungHinweis()
        {
            double margin_links = 2.5;
            // The table spans the page width minus both side margins. Its y position of 0 is only
            // provisional: the real position is set once all rows exist and GetHeight can measure
            // them.
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { PdfConstants.page_width - 2 * margin_links }, new XPoint(margin_links, 0), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
            t.add_row();
            t.get_cell(1).Text("Hinweis zur Auftragsbestätigung").Font(TextFontBold12);
            t.add_row();
            t.get_cell(1).Text("Die Entgeltoptimierung wird erst umgesetzt, wenn die vom Arbeitgeber unterschriebene Auftragsbestätigung vorliegt. Bitte legen Sie sie den Unterlagen für den Arbeitgeber bei.").Font(bodyFont);
            t.add_row();
            t.get_cell(1).Text("O   Auftragsbestätigung des Arbeitgebers liegt unterschrieben vor").Font(bodyFont);
            // The notice is anchored to the bottom margin, so it stays below the tables above it.
            t.pos = new XPoint(margin_links, PdfConstants.page_height - PdfConstants.distance_border_bottom - t.GetHeight());
            t.all.Padding(0);
            t.Draw();

            NewPage();
        }

        /// <summary>
        /// Writes the supplementary pay agreement: heading, parties, preamble, numbered clauses and
        /// then signature fields for employer and employee. The clause wording depends on
        /// VertraglicheEntgeltoptimierungAusweisen.
        /// </summary>
        private void BuildSupplementaryAgreement()
        {
            // As in the advisor statement, the bookmark records the page on which the agreement
            // starts.
            currentOutline.Add("Ergänzende Entgeltvereinbarung", pdfWrapper.CurrPageNumber);

            //Vereinbarung
            HeaderUberschrift("Vereinbarung zur Änderung des Arbeitsvertrags", "(Ergänzende Entgeltvereinbarung)");

            ParteienHinweistext(0, "Arbeitgeber", "- nachstehend Arbeitgeber genannt -", "Arbeitnehmer", "- nachstehend Arbeitnehmer genannt -");

            // Clauses are only collected here. Nothing is drawn until WriteClauses is called with
            // the complete list.
            List<Clause> texts = new List<Clause>();
            texts.Add(new Clause(ClauseKind.First, "Präambel"));
            texts.Add(new Clause(ClauseKind.Second, "Der Arbeitgeber ist bemüht, die Effizienz des Unternehmens durch Maßnahmen zur Ausgabensenkung zu steigern. Zur Sicherung des Arbeitsplatzes möchte sich der Arbeitnehmer an solchen Maßnahmen beteiligen. Daher sind die Parteien übereingekommen, das Gehalt neu zu vereinbaren." + lineBreak +
                        "Im Gegenzug erhält der Arbeitnehmer aufgrund gesonderter Vereinbarung zusätzliche Vergütungsbestandteile."));

            // Post-increment numbering keeps the clauses consecutive whichever branches run. If
            // the flag is true, the clauses are 1 waiver, 2 contract unchanged, 3 side agreements,
            // 4 severability and 5 applicable law. If it is false, they are 1 total gross, 2
            // unchanged, 3 effective date, then 4 to 6.
            int punkt = 1;
            texts.Add(new Clause(ClauseKind.First, "Dies vorausgeschickt wird folgendes vereinbart:"));
            // If the flag is true, the agreement states the waived monthly gross amount together
            // with the start date. If it is false, it states the new total gross instead, and the
            // start date becomes a separate clause.
            if (person.LohnOptimierungen.VertraglicheEntgeltoptimierungAusweisen)
            {
                texts.Add(new Clause(ClauseKind.Sixth, punkt++, "Der Arbeitnehmer verzichtet ab dem " + person.LohnOptimierungen.BeginnDerOptimierung.ToShortDateString() + " auf ein monatliches Bruttoentgelt in Höhe von " + calculationResult.SummeOptimierungenAusUmwandlung.toEuroString() + " bei unveränderter Arbeitszeit."));
            }
            else
            {
                texts.Add(new Clause(ClauseKind.Sixth, punkt++, "Die monatlichen Bruttobezüge Gesamt des Arbeitnehmers betragen " + calculationResult.nach_Aenderung.GesamtBrutto.toEuroString() + "."));
            }
            texts.Add(new Clause(ClauseKind.Sixth, punkt++, "Im Übrigen bleibt der Arbeitsvertrag unverändert."));

            // The effective-date clause is added only in the "total gross" variant, because the
            // waiver clause already contains the start date.
            if (!person.LohnOptimierungen.VertraglicheEntgeltoptimierungAusweisen)
            { texts.Add(new Clause(ClauseKind.Sixth, punkt++, "Die Änderung gilt ab " + person.LohnOptimierungen.BeginnDerOptimierung.ToShortDateString() + ".")); }



            texts.Add(new Clause(ClauseKind.Sixth, punkt++, "Nebenabreden zu diesem Vertrag sind nicht getroffen. Änderungen oder Ergänzungen bedürfen zu ihrer Wirksamkeit der Schriftform. Auf dieses Formerfordernis kann nur durch eine gesonderte Vereinbarung verzichtet werden, die ihrerseits der Schriftform bedarf. Mündliche Vereinbarungen haben in keinem Fall Wirksamkeit."));
            texts.Add(new Clause(ClauseKind.Sixth, punkt++, "Sollten einzelne Bestimmungen dieses Vertrages unwirksam sein oder werden, so bleibt der Vertrag im Übrigen wirksam. Es sollen dann im Wege der (auch ergänzenden) Auslegung die Regelungen gelten, die dem wirtschaftlichen Zweck der unwirksamen Bestimmung soweit wie möglich entsprechen. Sofern die Auslegung aus Rechtsgründen ausscheidet, verpflichten sich die Parteien, dementsprechende ergänzende Vereinbarungen zu treffen. Das gilt auch, wenn sich bei der Durchführung oder Auslegung des Vertrages eine ausfüllungsbedürftige Lücke ergibt."));

            texts.Add(new Clause(ClauseKind.Sixth, punkt++, "Für alle Rechtsverhältnisse, die aus diesem Vertrag herrühren oder im Zusammenhang mit diesem Vertrag stehen,  ist allein deutsches Recht unter Ausschluss anderer Rechtssysteme maßgeblich."));

            WriteClauses(texts);

            // The shared currentY is adjusted by 0.3 after the clauses are written, so the
            // signature block is placed relative to where the clauses ended.
            currentY -= 0.3;

            Datum_Unterschrift(true, "Arbeitgeber", "Arbeitnehmer");
        }

        #endregion Hilfsfunktionen
    }
}
