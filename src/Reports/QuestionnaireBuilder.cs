/*
 * Builds a questionnaire PDF with two parts: a cover letter page, then a page with a text header
 * block followed by a numbered question table that continues onto new portrait pages as it fills.
 * QuestionnaireBuilder keeps one PDF wrapper and a running vertical position, yPosition, which
 * each drawing method reads as the origin of its table; BuildDocument resets it at each page
 * start. The questions are collected as QuestionItem records, where headings split the list into
 * sections without using up a number, and DrawQuestions lays them out row by row. Header, footer
 * and cover handling is requested from the wrapper only after the pages have been drawn, and the
 * wrapper's drawing result is returned.
 */
using System;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using DrawingWrapper;
using PdfSharp;
using PdfSharp.Drawing;
using Finanzplaner.PdfSharp;
using System.Collections.Generic;

namespace Reports
{

    /// <summary>
    /// Holds one questionnaire entry: a label drawn in the narrow first column, the question text,
    /// and a flag that makes DrawQuestions render the caption as a section heading and ignore the
    /// label.
    /// </summary>
    internal sealed class QuestionItem
    {
        public bool IsHeading;
		public string Caption;
		/// <summary>
		/// Empty for follow-up lines that belong to the preceding numbered question.
		/// </summary>
		public string Label;
		public QuestionItem(string label, string caption, bool isHeading = false)
		{
			this.Label = label;
			this.Caption = caption;
			this.IsHeading = isHeading;
		}
		/// <summary>
		/// Formats the label as the number followed by a period, so 7 gives "7.".
		/// </summary>
		public QuestionItem(int number, string caption, bool isHeading = false)
		{
			this.Label = number.ToString() + ".";
			this.Caption = caption;
			this.IsHeading = isHeading;
		}
    }
    internal sealed class QuestionnaireBuilder   {
        private cPDFWrapper_NEU_Derived pdfWrapper;
		private Einstellungen settings;
		private Fall currentCase;
		/// <summary>
		/// Top of the next table on the current page; reset to the top border on each new page and
		/// used as the origin of each table.
		/// </summary>
		private double yPosition;

		/// <summary>
		/// The wrapper is created and prepared once per builder, so each call to BuildDocument adds
		/// its pages to this same wrapper.
		/// </summary>
		internal QuestionnaireBuilder(Daten data, Einstellungen settings)	{
			this.currentCase = data.Fall;
			this.settings = settings;
			this.pdfWrapper = new cPDFWrapper_NEU_Derived(this.settings.Optionen, PrintHelpers.getResourcesAssembly());
			this.pdfWrapper.PreparePDF("VelsaVik GmbH", "Fragebogen");
		}


        internal DWrapper Build(zinswaage_print_object printObject)	{
			return this.BuildDocument();
		}

		internal DWrapper BuildDocument()	{
            pdfWrapper.AddPage(PageOrientation.Portrait);
			this.yPosition = PdfConstants.distance_border_top;
			this.DrawCoverLetter();

            pdfWrapper.AddPage(PageOrientation.Portrait);
			this.yPosition = PdfConstants.distance_border_top;
			// The question table must start below the header block, so the header's height plus
			// the standard gap between tables is added to the position.
			this.yPosition += this.DrawPolicyHeader() + PdfConstants.distance_between_tables;
			List<QuestionItem> questions = new List<QuestionItem>();
			// Numbers advance only on numbered questions. Headings take the current value without
			// ++, and their label is never drawn, so numbering runs on across sections: the
			// question before the first heading is 14, the heading gets 15 as an undrawn label and
			// the next question is also 15; the last numbered question is 31.
			int number = 1;
			questions.Add(new QuestionItem(number++, "Wurden Leistungen oder Rechte an dem Vertrag abgetreten oder verpfändet?"));
			questions.Add(new QuestionItem(number++, "Wenn Ja, in welcher Form und an wen?"));
			questions.Add(new QuestionItem(number++, "Nächstmöglicher Termin für Kündigung oder Beitragsfreistellung:"));
			questions.Add(new QuestionItem(number++, "Berechnungsstichtag auf den sich die u. g. Auskünfte bezüglich Ablauf, Rückkauf oder Beitragsfreistellung beziehen, ist der:"));
			questions.Add(new QuestionItem(number++, "Ursprünglicher Versicherungsbeginn war der:"));
			questions.Add(new QuestionItem(number++, "Beitragszahlung endet vertragsgemäß am:"));
			questions.Add(new QuestionItem(number++, "Versicherungsablauf ist der:"));
			questions.Add(new QuestionItem(number++, "Der aktuelle Beitrag gemäß Zahlungsweise 1/1, ½, ¼, 1/12, beträgt z.Zt."));
			questions.Add(new QuestionItem(number++, "Falls das Recht auf dynamische Beitragserhöhung eingeschlossen ist, wie und in welcher Höhe?"));
			questions.Add(new QuestionItem(number++, "Datum der letzten dynamischen Beitragsanpassung?"));
			questions.Add(new QuestionItem(number++, "Wie hoch ist die Summe der bisher eingezahlten Beiträge?"));
			questions.Add(new QuestionItem(number++, "Wie hoch ist die Summe der bisher zugewiesenen Überschussbeteiligung?"));
			questions.Add(new QuestionItem(number++, "Nach welchem System wird die Überschussbeteiligung gewährt?"));
			questions.Add(new QuestionItem(number++, "Wird die Erlebensfallleistung als einmalige Kapitalauszahlung oder als Rente erbracht?"));
			questions.Add(new QuestionItem(number, "Erlebensfallleistung als Rente", true));
			questions.Add(new QuestionItem(number++, "Falls Leistung als Rente erbracht wird, wie lang erfolgt die Rentenzahlung lebenslang oder befristet?"));
			questions.Add(new QuestionItem(number++, "Falls die Leistung als Rente erbracht wird, wie lang erfolgt die Rentenzahlung garantiert an Hinterbliebene, lebenslang oder auf eine Garantiezeit befristet?"));
			questions.Add(new QuestionItem(number++, "Falls Renten-Garantiezeit für Hinterbliebene vereinbart ist, wie lange ist die Rente garantiert?"));
			questions.Add(new QuestionItem(number, "Erlebensfallleistung als einmalige Kapitalauszahlung", true));
			questions.Add(new QuestionItem(number++, "Falls die Erlebensfallleistung als einmalige Kapitalauszahlung erbracht wird, wie hoch ist die  garantierte Erlebensfallsumme:"));
			questions.Add(new QuestionItem(number++, "Die prognostizierte Ablaufleistung (inkl. Überschuss, ohne weitere Dynamik) beträgt voraussichtlich bei regulärem Ablauf:"));
			questions.Add(new QuestionItem(number++, "Die prognostizierte Ablaufleistung (inkl. Überschuss, mit ___% jährlicher Dynamik) beträgt voraussichtlich bei regulärem Ablauf:"));
			questions.Add(new QuestionItem(number, "Rückkaufswerte", true));
			questions.Add(new QuestionItem(number++, "Der Rückkaufswert des Vertrages beträgt inkl. Überschüsse bei Kündigung zum nächstmöglichen Termin:"));
			questions.Add(new QuestionItem(number, "Werte bei Beitragsfreistellung", true));
			questions.Add(new QuestionItem(number++, "Die garantierte beitragsfreie Summe des Vertrages beträgt inkl. bisherige Überschüsse bei Beitragsfreistellung zum nächstmöglichen Termin:"));
			questions.Add(new QuestionItem(number++, "Die prognostizierte Ablaufleistung (inkl. bisheriger und künftiger Überschuss) beträgt bei Beitragsfreistellung zum nächstmöglichen Termin, am Ende der vereinbarten Dauer:"));
			questions.Add(new QuestionItem(number++, "Die Todesfallsumme beträgt z. Zt. inkl. Überschuss:"));
			questions.Add(new QuestionItem(number, "Zusatzversicherungen:", true));
			questions.Add(new QuestionItem(number++, "Welcher Versicherungsschutz wurde zusätzlich in den Hauptvertrag eingeschlossen?"));
			questions.Add(new QuestionItem(number++, "Todesfallleitung zusätzlich von der Beitragszahlungsdauer abweichende Versicherungsdauer Beitragsanteil hierauf gem. Zahlungsweise"));
			questions.Add(new QuestionItem(number++, "Unfalltod-Leistung zusätzlich von der Beitragszahlungsdauer abweichende Versicherungsdauer Beitragsanteil hierauf gem. Zahlungsweise"));
			questions.Add(new QuestionItem(number++, "Beitragsbefreiung bei Berufsunfähigkeit / Erwerbsminderung von der Beitragszahlungsdauer abweichende Versicherungsdauer Beitragsanteil hierauf gem. Zahlungsweise"));
			// The caption holds its own line breaks, so this single item occupies several lines
			// inside one cell.
			questions.Add(new QuestionItem(number++, "Rente bei Berufsunfähigkeit / Erwerbsminderung Gewinnbeteiligung erfolgt als Leistungserhöhung oder Sofortverrechnung oder als?\r\n\r\nGarantierte BU/EM-Rente\r\nBU/EM-Rente inkl. Überschuss\r\nvon der Beitragszahlungsdauer abweichende Versicherungsdauer\r\nBeitragsanteil hierauf gem. Zahlungsweise"));
			questions.Add(new QuestionItem(number++, "Sind in den Beiträgen für Zusatzversicherungen Risiko- oder Wagniszuschläge enthalten?"));
			// Follow-up lines use an empty label so they appear unnumbered beneath the previous
			// question.
			questions.Add(new QuestionItem("", "Wenn Ja, wofür und wie hoch sind diese?"));
			questions.Add(new QuestionItem(number++, "Sind weitere Versicherungsrisiken in diesem Vertrag versichert?"));
			questions.Add(new QuestionItem("", "Wenn Ja, welche und wie hoch ist der Beitrag für diese Zusatzdeckung"));
			this.DrawQuestions(questions);
			HeaderFooterCoverInfo headerFooterCoverInfo = new HeaderFooterCoverInfo(false, "");
			// Called after all questionnaire pages have been added, with an empty cover info and
			// Assignment.keine.
			this.pdfWrapper.CreateHeaderFooterCoverpage(this.settings, this.currentCase, headerFooterCoverInfo, Assignment.keine, false);
			return this.pdfWrapper.getDrawingWrapper();
		}
		private double DrawPolicyHeader()
        {
			// A single column of width 17.1, the same total as the three question columns, placed
			// at the left border at the current yPosition on the last page's graphics.
			TableNeu_NEU tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double>
			{
				17.1
			}, new XPoint(PdfConstants.distance_border_left, this.yPosition), this.pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
			string endl = Environment.NewLine;
			// The #ADR and @...@ tokens are written literally; nothing in this method replaces
			// them. Tab characters space the two role labels apart on the last line.
			string text = "@Anschrift VU@" + endl + endl + "Versicherungsnehmer:" + endl + "#ADR2, #ADR3, #ADR4, #ADR5, #ADR6, #ADR7" + endl + endl + "Lebensversicherungsnummer:   " + endl + endl + "Für den o.g. Vertrag teilen wir Ihnen folgende Daten mit:" + endl + endl + "Versicherungsnehmer:\t\t\t\t\tVersicherte Person:";
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).text = text;
			tableNeu_NEU.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
			// The returned height lets BuildDocument move yPosition below this block.
			return tableNeu_NEU.GetHeight(-1);
		}

		/// <summary>
		/// Draws the letter as one text cell on the first page; unlike DrawPolicyHeader it returns
		/// no height, because BuildDocument starts a new page right afterwards.
		/// </summary>
		private void DrawCoverLetter()	{
			TableNeu_NEU tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double>
			{
				17.1
			}, new XPoint(PdfConstants.distance_border_left, this.yPosition), this.pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
			string endl = Environment.NewLine;
			tableNeu_NEU.add_row();
			Cell cell = tableNeu_NEU.get_cell(1).Text(string.Concat(new string[]
			{
				"#ADR2",
				endl,
				"#ADR3",
				endl,
				"#ADR4",
				endl,
				"#ADR5",
				endl,
				"#ADR6",
				endl,
				"#ADR7",
				endl,
				endl,
				endl,
				"#ADR2 - #ADR3 - #ADR4 - #ADR5",
				endl,
				endl,
				"Anschrift VU",
				endl,
				endl,
				endl,
				endl,
				endl,
				"                                                                                     #ADR5, den 04.11.2014",
				endl,
				endl,
				"Auskunft zu Lebensversicherung(en) -Nr.: ",
				endl,
				endl,
				endl,
				"Sehr geehrte Damen und Herren, ",
				endl,
				endl,
				"bitte teilen Sie mir auf den beiliegenden Anlagen die erbetenen Informationen zu den o.g. Versicherungen mit.",
				endl,
				endl,
				"In Erwartung einer schnellen Antwort verbleibe ich",
				endl,
				endl,
				"mit freundlichen Grüßen",
				endl,
				endl,
				endl,
				"#ADR2"
			}));
			tableNeu_NEU.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
		}
		/// <summary>
		/// Lays out the items in a three-column table. Whenever the table would pass 28.4 measured
		/// from the current yPosition, it draws what it has, opens a new page and continues with a
		/// fresh table.
		/// </summary>
		private double DrawQuestions(List<QuestionItem> items)	{
			// Widths of the label, question and answer columns; they sum to 17.1, matching the
			// single-column tables.
			List<double> list = new List<double>
			{
				0.7,
				9.4,
				7.0
			};
			TableNeu_NEU tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), list, new XPoint(PdfConstants.distance_border_left, this.yPosition), this.pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
			for (int i = 0; i < items.Count; i++)
			{
				QuestionItem item = items[i];
				if (item.IsHeading)
				{
					// Each item is preceded by one extra row; row_height is set to 0.6 after it
					// here, against 0.2 for questions, giving headings a larger gap.
					tableNeu_NEU.add_row();
					tableNeu_NEU.row_height = 0.6;
					tableNeu_NEU.add_row();
					// The heading text gets width 16.4, the question and answer widths combined,
					// so it stretches across both columns.
					tableNeu_NEU.get_cell(2).Text(item.Caption).Font(PdfConstants.headline_font).Width(16.4);
                }
                else
                {
                    tableNeu_NEU.add_row();
                    tableNeu_NEU.row_height = 0.2;
                    tableNeu_NEU.add_row();
                    tableNeu_NEU.get_cell(1).text = item.Label;
                    tableNeu_NEU.get_cell(2).text = item.Caption;
					// The third cell gets no text and is left blank for the answer, with only a
					// border setting.
					tableNeu_NEU.get_cell(3).borders(2);
				}
				// Checked after each item is added, using the whole table height plus its start
				// position: starting at 3.0 with a table 25.5 high gives 28.5, which exceeds 28.4
				// and forces a page break.
				if (this.yPosition + tableNeu_NEU.GetHeight(-1) > 28.4)
				{
					// The current row is blanked and its borders cleared before drawing, and the
					// same first-column alignment applied at the end is applied here, so each
					// flushed table looks like the final one.
					tableNeu_NEU.row.Text("").borders(0);
					tableNeu_NEU.get_column(1).HAlign(HAlignment.Right);
					tableNeu_NEU.get_column(1).VAlign(VAlignment.Center);
					
					tableNeu_NEU.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
					// Stepping i back makes the loop add the same item again, this time to the new
					// table on the next page.
					i--;
					this.pdfWrapper.AddPage(PageOrientation.Portrait);
					this.yPosition = PdfConstants.distance_border_top;
					tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), list, new XPoint(PdfConstants.distance_border_left, this.yPosition), this.pdfWrapper.GetGFXLast(), PdfConstants.table_width, "", false);
				}
			}
			// Labels are right-aligned and vertically centred in the first column.
			tableNeu_NEU.get_column(1).HAlign(HAlignment.Right);
			tableNeu_NEU.get_column(1).VAlign(VAlignment.Center);

			tableNeu_NEU.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
			// Returns the bottom of the last table; yPosition itself is not advanced here.
			return this.yPosition + tableNeu_NEU.GetHeight(-1);
		}
	}
}
