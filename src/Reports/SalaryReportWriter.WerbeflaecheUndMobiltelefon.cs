/*
 * Lays out two contract forms as PDF pages: an advertising-space rental contract and a purchase
 * contract for an employee's mobile phone, each filled with names and values from the current
 * person record. Every block of text is a separate table anchored at the shared vertical cursor
 * currentY. The cursor is then moved by the table's measured height, so the order of the steps
 * fixes the order on the page. Each method starts a new portrait page, adds an outline entry and
 * resets the page counter before drawing anything. The advertising contract numbers its clauses
 * from a running counter that starts after the hand-built § 1.
 */
namespace Reports
{
    sealed internal partial class SalaryReportWriter
    {
        /// <summary>
        /// Draws the advertising contract on one fresh page: title, parties, § 1 with its options
        /// a) to c), §§ 2–6 written through the clause helper, and a three-part signature line.
        /// </summary>
        private void BuildAdvertisingContract()
        {
            // Clause state shared with WriteSection; Parent is set before any other use, and Table
            // is replaced for each block while the same context object is kept.
            SalaryReportWriter.ClauseContext c = new SalaryReportWriter.ClauseContext();
            c.Parent = this;
            this.pdfWrapper.AddPage(PdfSharp.PageOrientation.Portrait);
            // Outline entry for the new page, created before the page counter is reset.
            DrawingWrapper.OutlineContainer outlineContainer = this.pdfWrapper.add_outline("Vertrag – Werbung");
            this.pdfWrapper.reset_page_counter();
            // Starts 0.6 above the usual top border so the title sits higher on this page than on
            // the mobile phone contract, which starts at distance_border_top itself.
            this.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top - 0.6;
            // Title table with a single 17.1-wide column, anchored at the current cursor.
            c.Table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                17.1
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "", false);
            c.Table.add_row();
            Finanzplaner.PdfSharp.Extensions.Font(c.Table.get_cell(1), this.titleFont).text = "Vertrag – Werbung";
            c.Table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
            // Fixed 1.0 step instead of GetHeight, so the parties block starts a set distance
            // below the title whatever the title's height.
            this.currentY = this.currentY + 1.0;
            // Parties layout: label (3.8), underlined party name (6.5), a 1.0 spacer and the role
            // note (9.0), one row per party.
            c.Table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                3.8,
                6.5,
                1.0,
                9.0
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "", false);
            c.Table.add_row();
            c.Table.get_cell(1).text = "Zwischen";
            // Underlines the name cell so the name reads as filled into a form line.
            Finanzplaner.PdfSharp.Extensions.b_bottom(c.Table.get_cell(2), true);
            c.Table.get_cell(2).text = this.person.Ergebnisse.VollerNameMitAnrede;
            c.Table.get_cell(4).text = "- nachfolgend Werbende /r genannt";
            c.Table.add_row();
            c.Table.get_cell(1).text = "Und dem Unternehmen";
            Finanzplaner.PdfSharp.Cell cell = Finanzplaner.PdfSharp.Extensions.b_bottom(c.Table.get_cell(2), true);
            c.Table.get_cell(2).text = this.person.Zusatzangaben.Arbeitgeberangaben.VollerName;
            c.Table.get_cell(4).text = "- nachfolgend Unternehmen genannt";
            c.Table.add_row();
            c.Table.get_cell(1).text = "wird folgendes Mietverhältnis geschlossen:";
            // Widens the first cell of the closing row to 17.1 so the sentence runs across the
            // columns to its right instead of wrapping inside the 3.8 label column.
            Finanzplaner.PdfSharp.Cell cell2 = Finanzplaner.PdfSharp.Extensions.Width(c.Table.get_cell(1), 17.1);
            // The table was anchored when it was built, so moving the cursor before Draw only
            // places the next block. Subtracting 1.0 pulls that next block up, so blocks sit
            // closer than their measured heights.
            this.currentY = this.currentY + c.Table.GetHeight(-1);
            this.currentY = this.currentY - 1.0;
            c.Table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
            // Heading table for § 1; the 1.2 / 15.8 split lines up with the 1.2 / 15.9 split that
            // the later clauses use.
            c.Table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                1.2,
                15.8
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "", false);
            c.Table.add_row();
            c.Table.get_cell(1).text = "§ 1";
            c.Table.get_cell(2).text = "Werbungsart";
            // Applies the bold font to every cell of the heading row, number and title alike.
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable = Finanzplaner.PdfSharp.Extensions.Font(c.Table.row, this.TextFontBold10);
            c.Table.Draw();
            this.currentY = this.currentY + c.Table.GetHeight(-1);
            this.currentY = this.currentY - 1.0;
            // § 1 body: a 0.4 indent, a 0.5 marker column for "a)"–"c)" and the boxes, and 16.2
            // for the text.
            c.Table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                0.4,
                0.5,
                16.2
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "", false);
            c.Table.add_row();
            c.Table.get_cell(2).text = "a)";
            c.Table.get_cell(3).text = "Der Werbende/r überlässt dem Unternehmen eine Werbefläche";
            // Narrowed to 16.1 from its 16.2 column width.
            Finanzplaner.PdfSharp.Cell cell3 = Finanzplaner.PdfSharp.Extensions.Width(c.Table.get_cell(3), 16.1);
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable2 = Finanzplaner.PdfSharp.Extensions.Font(c.Table.row, this.TextFontRegular9);
            c.Table.add_row();
            // Each vehicle option row gives the 0.5 marker cell border setting 5 and leaves it
            // without text. The same setting marks the payment choices in the mobile phone
            // contract.
            Finanzplaner.PdfSharp.Cell cell4 = Finanzplaner.PdfSharp.Extensions.borders(c.Table.get_cell(2), 5);
            Finanzplaner.PdfSharp.Cell cell5 = Finanzplaner.PdfSharp.Extensions.Text(c.Table.get_cell(3), "am Kfz-PKW, amtliches Kennzeichen: ____________________");
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable3 = Finanzplaner.PdfSharp.Extensions.Font(c.Table.row, this.TextFontRegular9);
            c.Table.add_row();
            Finanzplaner.PdfSharp.Cell cell6 = Finanzplaner.PdfSharp.Extensions.borders(c.Table.get_cell(2), 5);
            Finanzplaner.PdfSharp.Cell cell7 = Finanzplaner.PdfSharp.Extensions.Text(c.Table.get_cell(3), "am Motorrad / Motorroller / Mofa, amtliches Kennzeichen: ____________________");
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable4 = Finanzplaner.PdfSharp.Extensions.Font(c.Table.row, this.TextFontRegular9);
            c.Table.add_row();
            Finanzplaner.PdfSharp.Cell cell8 = Finanzplaner.PdfSharp.Extensions.borders(c.Table.get_cell(2), 5);
            Finanzplaner.PdfSharp.Cell cell9 = Finanzplaner.PdfSharp.Extensions.Text(c.Table.get_cell(3), "am Fahrrad, Marke / Typ: ____________________   (nachfolgend alle KFZ genannt)");
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable5 = Finanzplaner.PdfSharp.Extensions.Font(c.Table.row, this.TextFontRegular9);
            // Free paragraph under the vehicle options; widening cell 1 to 17.1 lets it span the
            // indent, marker and text columns.
            c.Table.add_row();
            Finanzplaner.PdfSharp.Cell cell10 = Finanzplaner.PdfSharp.Extensions.Width(c.Table.get_cell(1), 17.1);
            // The paragraph refers to the termination clause as § 4. That only holds while
            // "Kündigung" stays the third call to writeSection after num = 2.
            cell10.text = "Der Werbende/r hat durch Personalausweis und Fahrzeugschein nachgewiesen, dass er rechtmäßig im Besitz des Fahrzeugs ist und versichert, dass er frei über die Nutzung des Kfz verfügen darf; insbesondere sichert er zu, das Kfz mit Werbung versehen und für diesen Zweck vermieten zu dürfen, für den Fall, dass das Kfz nicht in seinem Eigentum steht. Der Unternehmen haftet für keinerlei Schäden am KFZ oder für die widerrechtliche Nutzung des Kfz gegenüber dem rechtmäßigen Eigentümer. Die Überlassung der Werbefläche beschränkt sich in der Form, dass am Kfz (z .B. ein Werbeaufkleber – Größe mind. 20 cm B / 6 cm H - des Unternehmens) am Heck / Kofferraumdeckel / Scheibe / Rahmen (Kennzeichenhalter) angebracht wird und vom Werbende/r im Mietzeitraum nicht entfernt werden darf. Die Werbung (z .B. Werbeaufkleber) muss so präsent sein, dass man klar und eindeutig auf das werbende Unternehmen schließen und wahrnehmen kann. Die Kosten für die Anbringung und Entfernung der Werbemittel am KFZ trägt der Unternehmen. Die Kosten für das Entfernen der Werbemittel fallen zu Lasten des Werbende/r für den Fall der außerordentlichen Kündigung des Unternehmens im Sinne des § 4 und für den Fall der widerrechtlichen Nutzung des im fremden Eigentum stehenden KFZ durch den Werbende/r.";
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable6 = Finanzplaner.PdfSharp.Extensions.Font(c.Table.row, this.TextFontRegular9);
            c.Table.add_row();
            c.Table.get_cell(2).text = "b)";
            c.Table.get_cell(3).text = "Der Werbende/r präsentiert sich in den sozialen Medien wie z .B. Xing, Linkedin, Facebook, unter Angabe ihres Unternehmens mit dessen Namen und Kontaktdaten wie Internetadresse, E-Mail-Adresse, Tel.-Nr. etc.";
            Finanzplaner.PdfSharp.Extensions.Font(c.Table.row, this.TextFontRegular9);
            c.Table.add_row();
            c.Table.get_cell(2).text = "c)";
            c.Table.get_cell(3).text = "Der Werbende/r vermietet bewegliche Gegenstände.";
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable7 = Finanzplaner.PdfSharp.Extensions.Font(c.Table.row, this.TextFontRegular9);
            Finanzplaner.PdfSharp.Cell cell11 = Finanzplaner.PdfSharp.Extensions.Font(Finanzplaner.PdfSharp.Extensions.Width(c.Table.get_cell(1), 17.1), this.TextFontRegular9);
            // The delegate binds to the context object c, not to its current table. When it runs,
            // it sees whatever c holds at that moment, including the table assigned below.
            System.Action<int, string, string> writeSection = new System.Action<int, string, string>(c.WriteSection);
            c.Table.Draw();
            this.currentY = this.currentY + c.Table.GetHeight(-1);
            this.currentY = this.currentY - 1.0;
            // New table for §§ 2–6, created after the § 1 body is drawn and before the first
            // writeSection call.
            c.Table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                1.2,
                15.9
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "", false);
            // § 1 was built by hand above, so numbering continues at 2. Each num++ passes the
            // current value and then increments, giving Mietdauer 2, Miete 3, Kündigung 4, Zahlung
            // 5 and Sonstiges 6.
            int num = 2;
            // ToShortDateString formats the start date with the current thread culture, so the
            // printed date format follows the machine's culture settings.
            writeSection(num++, "Mietdauer", "Das Mietverhältnis beginnt am " + this.person.LohnOptimierungen.BeginnDerOptimierung.ToShortDateString() + " und läuft auf unbefristete Zeit. Das Mietverhältnis endet ferner automatisch zu dem Zeitpunkt, zu dem der Werbende/r durch Verkauf, Diebstahl, höhere Gewalt oder Rückgabe des geliehenen bzw. gemieteten Fahrzeugs den Besitz über das Kfz verliert, bzw. bei Untergang und Verlust des Kfz.  Oder aus den sozialen Medien aussteigt. Der Werbende/r hat den Unternehmen bei Verlust des Besitzes bzw. Ausstieg umgehend und unaufgefordert zu informieren.");
            // The monthly rent comes from the stored advertising-space contract amount, formatted
            // by toEuroString.
            writeSection(num++, "Miete und Kosten / Übergabe", "Das Unternehmen zahlt an den Werbende/r einen monatlichen Mietzins in Höhe von  " + Finanzplaner.Extensions.toEuroString(this.person.LohnOptimierungen.Werbeflaechenmietvertrag.Betrag, Finanzplaner.eStringFormatZero.value, false) + ". Der Werbende/r ist Kleinunternehmer im Sinne des § 19 UStG. Der Ausweis der gesetzlichen Mehrwertsteuer entfällt. Der Mietvertrag gilt als Dauerrechnung. Die Miete ist auch für Zeiträume zu zahlen, in denen das Kfz reparaturbedingt in einer Werkstatt durch den Werbende/r untergebracht ist, weil insofern auch dort eine Werbung für das Unternehmen erfolgt. Die Werbung wird ab Beginn des Mietvertrages – siehe oben - gezahlt.");
            writeSection(num++, "Kündigung", "Das Mietverhältnis kann von beiden Seiten unter Einhaltung einer Frist von 4 Wochen zum Monatsende gekündigt werden. Dem Unternehmen wird die Möglichkeit zur außerordentlichen Kündigung zu dem Zeitpunkt eingeräumt, zu dem der Werbende/r die Werbung vom Kfz entfernt bzw. ab Anmeldung in den sozialen Medien.");
            writeSection(num++, "Zahlung", "Der Mietzins wird vom Unternehmen monatlich auf ein vom Werbende/r benanntes Konto überwiesen.");
            writeSection(num++, "Sonstiges", "Sollten sich Teile dieses Mietvertrages als unwirksam herausstellen und/oder deren Durchführung unmöglich sein, so bleiben die übrigen Bestandteile davon unberührt und gelten weiterhin. Änderungen / Ergänzungen des Vertrages, z .B. durch neue Rechtsprechung, sind nur wirksam, wenn sie schriftlich vereinbart werden.");
            // Moves the cursor by the clause table's height minus 0.5 before drawing. The
            // signature table built next is anchored at this new position.
            this.currentY = this.currentY + c.Table.GetHeight(-1);
            this.currentY = this.currentY - 0.5;
            c.Table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
            // Three equal signature columns with two 1.0 gaps. Each column is table_width/3 − 0.7,
            // so the total is table_width − 2.1 + 2.0, which is 0.1 narrower than table_width.
            c.Table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                Finanzplaner.PDFGenerator.PdfConstants.table_width / 3.0 - 0.7,
                1.0,
                Finanzplaner.PDFGenerator.PdfConstants.table_width / 3.0 - 0.7,
                1.0,
                Finanzplaner.PDFGenerator.PdfConstants.table_width / 3.0 - 0.7
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.page_width, "", false);
            // First row stays empty: border setting 2 goes on cells 1, 3 and 5 only, so the 1.0
            // gap columns get no border.
            c.Table.add_row();
            Finanzplaner.PdfSharp.Extensions.borders(c.Table.get_cell(1), 2);
            Finanzplaner.PdfSharp.Extensions.borders(c.Table.get_cell(3), 2);
            Finanzplaner.PdfSharp.Cell cell12 = Finanzplaner.PdfSharp.Extensions.borders(c.Table.get_cell(5), 2);
            c.Table.add_row();
            c.Table.get_cell(1).text = "Ort, Datum";
            c.Table.get_cell(3).text = "Werbende/r";
            c.Table.get_cell(5).text = "Unternehmen";
            // Centers the labels under their signature fields.
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable8 = Finanzplaner.PdfSharp.Extensions.HVAlign(c.Table.row, Finanzplaner.PdfSharp.HAlignment.center);
            // Turns off the table's own border so that only the per-cell borders set above appear.
            c.Table._draw_border = false;
            // Font applies to every cell of both rows, labels and empty lines.
            Finanzplaner.PdfSharp.Extensions.Font(c.Table.all, this.TextFontRegular11);
            c.Table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
        }

        /// <summary>
        /// Draws the mobile phone purchase form on one fresh page: title, buyer and seller, an
        /// ownership statement, a choice between bank transfer and cash, and buyer and seller
        /// signatures.
        /// </summary>
        private void BuildMobilePhoneContract()
        {
            this.pdfWrapper.AddPage(PdfSharp.PageOrientation.Portrait);
            // Adds the entry to the shared outline container at the current page number. The page
            // counter is reset only after this.
            this.outlineContainer.Add("Mobiltelefon - Kaufvertrag", this.pdfWrapper.CurrPageNumber);
            this.pdfWrapper.reset_page_counter();
            // Starts exactly at the top border, without the −0.6 offset the advertising contract
            // uses.
            this.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
            Finanzplaner.PdfSharp.TableNeu_NEU tableNeu_NEU = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                17.1
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "", false);
            tableNeu_NEU.add_row();
            // Centers and styles the one title cell in a single chained call.
            Finanzplaner.PdfSharp.Extensions.Font(Finanzplaner.PdfSharp.Extensions.HAlign(tableNeu_NEU.get_cell(1), Finanzplaner.PdfSharp.HAlignment.Center), this.titleFont).text = "Mobiltelefon - Kaufvertrag";
            tableNeu_NEU.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
            // Advances by the full title height; no overlap is subtracted here.
            this.currentY = this.currentY + tableNeu_NEU.GetHeight(-1);
            // Two columns: 7.0 for the label and 10.0 for the underlined entry.
            tableNeu_NEU = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                7.0,
                10.0
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "", false);
            tableNeu_NEU.add_row();
            tableNeu_NEU.get_cell(1).text = "Der Arbeitgeber (Käufer)";
            Finanzplaner.PdfSharp.Extensions.b_bottom(tableNeu_NEU.get_cell(2), true);
            tableNeu_NEU.get_cell(2).text = this.person.Zusatzangaben.Arbeitgeberangaben.VollerName;
            // Rows left empty serve only as vertical spacing between the form lines.
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.get_cell(1).text = "kauft ein Mobiltelefon - Marke / Typ";
            // Underlined but given no text, so make and model are left as a blank line to fill in
            // by hand.
            Finanzplaner.PdfSharp.Cell cell = Finanzplaner.PdfSharp.Extensions.b_bottom(tableNeu_NEU.get_cell(2), true);
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            // Seller label built from the person's salutation through AnredeConverter, followed by
            // the role in parentheses.
            tableNeu_NEU.get_cell(1).text = "von " + Finanzplaner.AnredeConverter.ConvertHerrn(this.person.Anrede) + " (AN/Verkäufer/in)";
            Finanzplaner.PdfSharp.Cell cell2 = Finanzplaner.PdfSharp.Extensions.b_bottom(tableNeu_NEU.get_cell(2), true);
            tableNeu_NEU.get_cell(2).text = this.person.Ergebnisse.VollerNameMitAnrede;
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.get_cell(1).text = "Ich (Verkäufer/in) bestätige hiermit, dass das Mobiltelefon in meinem Eigentum ist.";
            // Widened to 17.1 so the statement spans both columns.
            Finanzplaner.PdfSharp.Extensions.Width(tableNeu_NEU.get_cell(1), 17.1);
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            // The sentence ends with "wird" and is completed by one of the two payment options in
            // the next table.
            tableNeu_NEU.get_cell(1).text = "Der Kaufpreis / Zeitwert von _____ wird";
            Finanzplaner.PdfSharp.Cell cell3 = Finanzplaner.PdfSharp.Extensions.Width(tableNeu_NEU.get_cell(1), 17.1);
            // Sets the regular 11 font on all cells at once, after every row has been added.
            Finanzplaner.PdfSharp.Extensions.Font(tableNeu_NEU.all, this.TextFontRegular11);
            tableNeu_NEU.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
            this.currentY = this.currentY + tableNeu_NEU.GetHeight(-1);
            // Payment options: a 3.0 leading column, a 0.39 box column and 15.0 for the option
            // text.
            tableNeu_NEU = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                3.0,
                0.39,
                15.0
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "", false);
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            // Row height and zero padding are set right after adding the row and before the next
            // add_row, which keeps the bordered box row small.
            tableNeu_NEU.row_height = 0.1;
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable = Finanzplaner.PdfSharp.Extensions.Padding(tableNeu_NEU.row, 0.0);
            Finanzplaner.PdfSharp.Extensions.borders(tableNeu_NEU.get_cell(2), 5);
            tableNeu_NEU.get_cell(3).text = "auf mein bekanntes Girokonto überwiesen.";
            // The 0.2 offset moves the option text slightly away from the box.
            Finanzplaner.PdfSharp.Cell cell4 = Finanzplaner.PdfSharp.Extensions.XOffset(tableNeu_NEU.get_cell(3), 0.2);
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            // "Oder" gets a row of its own between the two options, widened to 17.1 so it does not
            // wrap in the 3.0 column.
            tableNeu_NEU.get_cell(1).text = "Oder";
            Finanzplaner.PdfSharp.Extensions.Width(tableNeu_NEU.get_cell(1), 17.1);
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.row_height = 0.1;
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable2 = Finanzplaner.PdfSharp.Extensions.Padding(tableNeu_NEU.row, 0.0);
            Finanzplaner.PdfSharp.Extensions.borders(tableNeu_NEU.get_cell(2), 5);
            tableNeu_NEU.get_cell(3).text = "in bar ausgezahlt und der Empfang durch Unterschrift bestätigt.";
            Finanzplaner.PdfSharp.Cell cell5 = Finanzplaner.PdfSharp.Extensions.XOffset(tableNeu_NEU.get_cell(3), 0.2);
            Finanzplaner.PdfSharp.Extensions.Font(tableNeu_NEU.all, this.TextFontRegular11);
            // The cursor is not advanced after this table. The signature table below is anchored
            // at the fixed y of 18.5, so its position does not depend on how tall the text above
            // turns out.
            tableNeu_NEU.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
            // Two signature columns of table_width/2 − 2.0 around a 4.0 gap; the widths add up to
            // exactly table_width.
            tableNeu_NEU = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new System.Collections.Generic.List<double>()
            {
                Finanzplaner.PDFGenerator.PdfConstants.table_width / 2.0 - 2.0,
                4.0,
                Finanzplaner.PDFGenerator.PdfConstants.table_width / 2.0 - 2.0
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, 18.5), this.pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.page_width, "", false);
            // Nine empty rows push the first signature line down below the anchor at 18.5.
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            // Border setting 2 on the first cell of the ninth row gives the line above "Ort,
            // Datum".
            Finanzplaner.PdfSharp.Extensions.borders(tableNeu_NEU.get_cell(1), 2);
            tableNeu_NEU.add_row();
            tableNeu_NEU.get_cell(1).text = "Ort, Datum";
            // Right cell stays empty, so the place-and-date line is on the left only.
            tableNeu_NEU.get_cell(3).text = "";
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            tableNeu_NEU.add_row();
            // After three spacing rows, border setting 2 on cells 1 and 3 of the thirteenth row
            // gives the buyer and seller lines.
            Finanzplaner.PdfSharp.Extensions.borders(tableNeu_NEU.get_cell(1), 2);
            Finanzplaner.PdfSharp.Cell cell6 = Finanzplaner.PdfSharp.Extensions.borders(tableNeu_NEU.get_cell(3), 2);
            tableNeu_NEU.add_row();
            tableNeu_NEU.get_cell(1).text = "Käufer";
            tableNeu_NEU.get_cell(3).text = "Verkäufer";
            // As in the advertising contract, the table border is turned off so only the per-cell
            // lines show.
            tableNeu_NEU._draw_border = false;
            System.Collections.Generic.IEnumerable<Finanzplaner.PdfSharp.Cell> enumerable3 = Finanzplaner.PdfSharp.Extensions.Font(tableNeu_NEU.all, this.TextFontRegular11);
            tableNeu_NEU.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
        }
    }
}
