/*
 * Renders a fixed German-language notice about shopping and restaurant vouchers as its own PDF
 * page within the salary report. It starts a new page, records a bookmark for it, then fills a
 * two-column table with fixed text rows and draws it in one call at the end. It relies on state
 * shared across the partial class: the PDF wrapper, the outline container, the settings, the left
 * margin, the current vertical position and the table width.
 */
using System.Collections.Generic;
using Finanzplaner.PdfSharp;
using static Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived;
using static Finanzplaner.PDFGenerator.PdfConstants;
using PdfSharp.Drawing;
using static Finanzplaner.PdfSharp.Extensions;


namespace Reports
{
	internal sealed partial class SalaryReportWriter
	{
        private void WriteVoucherNotice()
		{
			pdfWrapper.AddPage();
			// The current page number is read here, before reset_page_counter runs, so the reset
			// cannot change the number stored for this bookmark.
			outlineContainer.Add("Merkblatt Einkaufsgutscheine", pdfWrapper.CurrPageNumber);
			pdfWrapper.reset_page_counter();

			// The columns are 1 and 16.1 wide, 17.1 in total, which is the width the title and
			// footer rows give their first cell. The table starts at the left border and the
			// current Y position and draws on the wrapper's last graphics context.
			var t = new TableNeu_NEU(GetDWrapperOptions(settings.Optionen), new List<double>() { 1, 16.1 }, new XPoint(distance_border_left, currentY), pdfWrapper.GetGFXLast(), table_width);

			t.add_row();
			t.get_cell(1).Width(17.1).Font(TextFontBold12).text = "Merkblatt für die Einkaufsgutscheine / Restaurantgutscheine";

			t.add_row();
			t.get_cell(1).Width(17.1).Font(TextFontRegular11).text = "Bitte beachten Sie bei der Einlösung nachfolgende Punkte:";

			// Each numbered point follows the same pattern: a bold label in the narrow column,
			// regular text in the wide one, embedded line breaks inside the text, then VAlign on
			// the row.
			t.add_row();
			t.get_cell(1).Font(TextFontBold11).text = "(1)";
			t.get_cell(2).Font(TextFontRegular11).text = "Es dürfen nur Lebensmittel, Essen und Getränke damit bezahlt werden.\r\nNon-Food Artikel gehören nicht zur 'arbeitstäglichen Verpflegung'.";
			t.row.VAlign();

			t.add_row();
			t.get_cell(1).Font(TextFontBold11).text = "(2)";
			t.get_cell(2).Font(TextFontRegular11).text = "Sie erhalten kein Wechselgeld für Ihren Einkauf mit den Gutscheinen.\r\nBitte achten Sie darauf, dass die Ware mindestens den Wert Ihrer Gutscheine ausmacht.";
			t.row.VAlign();

			t.add_row();
			t.get_cell(1).Font(TextFontBold11).text = "(3)";
			t.get_cell(2).Font(TextFontRegular11).text = "Die Gutscheine sind für die Zeit gültig, die auf dem Gutschein vermerkt ist.\r\nSie verfallen zum Jahreswechsel. Bitte sammeln Sie daher keine Gutscheine.";
            t.row.VAlign();

            t.add_row();
			t.get_cell(1).Font(TextFontBold11).text = "(4)";
			t.get_cell(2).Font(TextFontRegular11).text = "Die gesetzliche Vorgabe für die Einlösung von Gutscheinen ist nur ein Gutschein pro Arbeitstag. Die Ausgabe erfolgt pauschal für 15 Tage im Monat ohne Überprüfung der tatsächlichen Anwesendheitstage.";
			t.row.VAlign();

			t.add_row();
			t.get_cell(1).Font(TextFontBold11).text = "(5)";
			t.get_cell(2).Font(TextFontRegular11).text = "Die Gutscheine sind nicht übertragbar. Sie sind jedoch ein Zahlungsmittel wie Bargeld. Gehen Gutscheine verloren, dann werden diese nicht erstattet (Wenn Sie Bargeld verlieren, ist auch hier leider kein Ersatz möglich!).";
			t.row.VAlign();

			t.add_row();
			t.get_cell(1).Font(TextFontBold11).text = "(6)";
			t.get_cell(2).Font(TextFontRegular11).text = "Die bundesweiten Akzeptanzstellen finden Sie im Internet unter: www.ticket-restaurant.de";
			t.row.VAlign();

            t.add_row();
            t.get_cell(1).Font(TextFontBold11).text = "(7)";
            t.get_cell(2).Font(TextFontRegular11).text = "Sollte einmal ein Geschäft Ihre Gutscheine nicht annehmen, teilen Sie uns bitte den Namen des Geschäfts mit Adresse und Ansprechpartner mit.\r\nWir setzen uns mit diesem in Verbindung und versuchen, die Annahme zu vereinbaren.";
            t.row.VAlign();

            t.add_row();
			t.get_cell(1).Font(TextFontBold11).text = "(8)";
			t.get_cell(2).Font(TextFontRegular11).text = "Wir empfehlen vor dem erstmaligen Einkauf in einem neuen Markt, sich über die Einlösungsbedingungen der Gutscheine an der Kasse zu erkundigen.";
			t.row.VAlign();

			// This row gets no cell text before the footer row is added.
			t.add_row();

			t.add_row();
			t.get_cell(1).Width(17.1).Font(TextFontRegular11).text = "Stand: 2015/01";

			// Nothing is rendered until this call, which passes the same options as the
			// constructor.
			t.Draw(GetDWrapperOptions(settings.Optionen), true);
		}
	}
}
