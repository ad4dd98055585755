/*
 * Holds the writers for a PDF of contract terms for processing on behalf of a client. The
 * constructor stores the case, the data and the settings, and prepares the wrapper. ChapterWriter
 * keeps a vertical cursor across pages and renders each chapter as a drawn three-column table,
 * recording an outline entry with the chapter's page. ObligationWriter appends numbered rows from
 * the contract's result lists to a shared table that it does not draw. ChapterWriter's owner and
 * contract must be set first, and StartPage must run before the first chapter so the cursor sits
 * at the top border.
 */
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;

namespace Reports
{
	internal sealed class ProcessingAgreementPdf
	{
		private cPDFWrapper_NEU_Derived wrapper;
		private Einstellungen einstellungen;
		private Fall fall;
		private Daten daten;
		internal ProcessingAgreementPdf(Daten data, Einstellungen settings)
		{
			fall = data.Fall;
			daten = data;
			einstellungen = settings;
			wrapper = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
			wrapper.PreparePDF("VelsaVik GmbH", "Vertragsbedingungen für die Auftragsverarbeitung");
		}

		/// <summary>
		/// Uses the owner's private wrapper and settings, so owner must be set before any call.
		/// currentY changes only in StartPage and WriteChapter.
		/// </summary>
		private sealed class ChapterWriter
		{
			public ProcessingAgreementPdf owner;
			public double currentY;
			public ADVVertrag contract;

			internal void StartPage()
			{
				owner.wrapper.AddPage(PdfSharp.PageOrientation.Portrait);
				currentY = PdfConstants.distance_border_top;
			}

			/// <summary>
			/// ChapterTable is a struct, so ref lets the caller see the newly assigned Table.
			/// Without ref, the caller's copy would keep its old table.
			/// </summary>
			internal void WriteChapter(TOMKapitel chapter, ref ChapterTable chapterTable)
			{
				// The column widths 0.6, 5 and 11.5 sum to 17.1, the width given below to the
				// heading and remark cells. Those cells therefore span the full row.
				chapterTable.Table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(owner.einstellungen.Optionen), new List<double>() { 0.6, 5d, 11.5 }, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY), owner.wrapper, PdfConstants.table_width, "", false, false);
				// Records the page number current when the table is created, which is the page
				// where the chapter begins.
				chapterTable.Outline.Add(chapter.Ueberschrift, owner.wrapper.CurrPageNumber);

				chapterTable.Table.add_row();
				chapterTable.Table.get_cell(1).Width(17.1).Font(PdfConstants.bold_font_12).text = chapter.Ueberschrift;

				if (!string.IsNullOrEmpty(chapter.Bemerkung))
				{
					chapterTable.Table.add_row();
					chapterTable.Table.get_cell(1).Width(17.1).text = chapter.Bemerkung;
				}

				chapterTable.Table.add_row();
				chapterTable.Table.get_cell(2).text = "Maßnahme";
				chapterTable.Table.get_cell(3).text = "Beschreibung";
				((IEnumerable<Cell>)chapterTable.Table.row).Font(PdfConstants.bold_font);

				// Rows are numbered from 1, so index 0 shows "1". With no measures, only the
				// heading, optional remark and column-header rows precede the closing row.
				for (int i = 0; i < chapter.Massnahmen.Count; i++)
				{
					chapterTable.Table.add_row();
					chapterTable.Table.get_cell(1).HAlign(HAlignment.Right).text = (i + 1).ToString();
					chapterTable.Table.get_cell(2).text = chapter.Massnahmen[i].Massnahme;
					chapterTable.Table.get_cell(3).text = StringHelper.RemoveHTMLTags(chapter.Massnahmen[i].Beschreibung);
					((IEnumerable<Cell>)chapterTable.Table.row).borders(5).VAlign(VAlignment.Center);
				}

				// After drawing, the table's full height moves the cursor down so the next chapter
				// starts below it.
				chapterTable.Table.add_row();
				chapterTable.Table.Draw();
				currentY += chapterTable.Table.GetHeight(-1);
			}
		}

		/// <summary>
		/// Each method appends one row labelled "n.)" from a zero-based index, for example index 2
		/// gives "3.)". The row holds the HTML-stripped entry from one result list, so index must
		/// lie within that list.
		/// </summary>
		private sealed class ObligationWriter
		{
			public TableNeu_NEU table;
			public ChapterWriter chapterWriter;

			internal void WritePflichtenItem(int index)
			{
				table.add_row();
				table.get_cell(1).text = string.Concat((index + 1).ToString(), ".)");
				table.get_cell(2).text = StringHelper.RemoveHTMLTags(chapterWriter.contract.Ergebnisse.P9_PflichtenAuftraggeber[index]);
				((IEnumerable<Cell>)table.row).VAlign(VAlignment.Center);
			}

			internal void WriteBerichtigungItem(int index)
			{
				table.add_row();
				table.get_cell(1).text = string.Concat((index + 1).ToString(), ".)");
				table.get_cell(2).text = StringHelper.RemoveHTMLTags(chapterWriter.contract.Ergebnisse.P11_Berichtigung[index]);
				((IEnumerable<Cell>)table.row).VAlign(VAlignment.Center);
			}

			internal void WriteUnterauftragnehmerItem(int index)
			{
				table.add_row();
				table.get_cell(1).text = string.Concat((index + 1).ToString(), ".)");
				table.get_cell(2).text = StringHelper.RemoveHTMLTags(chapterWriter.contract.Ergebnisse.P12_Unterauftragnehmer[index]);
				((IEnumerable<Cell>)table.row).VAlign(VAlignment.Center);
			}

			internal void WriteSalvatorischeKlauselItem(int index)
			{
				table.add_row();
				table.get_cell(1).text = string.Concat((index + 1).ToString(), ".)");
				table.get_cell(2).text = StringHelper.RemoveHTMLTags(chapterWriter.contract.Ergebnisse.P16_SalvatorischeKlausel[index]);
				((IEnumerable<Cell>)table.row).VAlign(VAlignment.Center);
			}

			internal void WriteRechtswahlItem(int index)
			{
				table.add_row();
				table.get_cell(1).text = string.Concat((index + 1).ToString(), ".)");
				table.get_cell(2).text = StringHelper.RemoveHTMLTags(chapterWriter.contract.Ergebnisse.P17_RechtswahlGerichtsstand[index]);
				((IEnumerable<Cell>)table.row).VAlign(VAlignment.Center);
			}
		}

		private struct ChapterTable
		{
			public TableNeu_NEU Table;
			public DrawingWrapper.OutlineContainer Outline;
		}
	}
}
