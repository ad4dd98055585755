/*
 * Lays out free-text notes as a one-column PDF table, breaking the text into width-limited chunks
 * and moving onto new portrait pages when the table would run past the bottom of the page.
 * DrawNotes is the entry point. It stores the settings and the starting Y in static fields that
 * BuildTable reads, so BuildTable depends on DrawNotes having set them first. The return value is
 * the Y just below the drawn table plus 0.5, or 0 when there are no notes.
 */
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;

namespace Reports
{
	internal sealed class NotesTableLayout
	{
		private const double PageBottomLimit = 28.5;
		private const double LandscapeBottomLimit = 20.0;
		private static Einstellungen settings;
		private static double currentY;
		public NotesTableLayout()
		{
		}

		/// <summary>
		/// Returns false only for null or empty strings, so whitespace-only notes still count as
		/// text and get drawn.
		/// </summary>
		internal static bool HasText(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Measures each word against the table width to group the text into chunks. Chunks are
		/// added to the single cell one at a time, and when the table would cross the page limit,
		/// what has built up so far is drawn and the rest goes into a continuation table on a new
		/// portrait page.
		/// </summary>
		private static Finanzplaner.PdfSharp.TableNeu_NEU BuildTable(string notes, Finanzplaner.PdfSharp.cPDFWrapper_NEU pdf, bool isProfileNotes, bool isLandscape, Assignment assignment = Assignment.keine, string title = "Notizen", XFont font = null)
		{
			Finanzplaner.PdfSharp.TableNeu_NEU table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(NotesTableLayout.settings.Optionen), new List<double>
			{
				isLandscape ? Finanzplaner.PDFGenerator.PdfConstants.table_width_quer : Finanzplaner.PDFGenerator.PdfConstants.table_width
			}, new XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, NotesTableLayout.currentY), pdf.GetGFXLast(), isLandscape ? Finanzplaner.PDFGenerator.PdfConstants.table_width_quer : Finanzplaner.PDFGenerator.PdfConstants.table_width, Finanzplaner.PDFGenerator.PrintHelpers.getHeadline(title, assignment), false);
			table.IsAnfoerdungsProfilNotizen = isProfileNotes;
			if (!string.IsNullOrWhiteSpace(table.headline))
			{
				pdf.add_outline(table.headline);
			}
			table.add_row();
			if (font == null)
			{
				font = table.TableDefaultFont;
			}
			else
			{
				table.TableDefaultFont = font;
			}
			string text = "";
			char[] separator = new char[]
			{
				' '
			};
			// Newlines get a trailing space so that splitting on spaces keeps each line break
			// attached to the word before it. For example, "a\nb" becomes "a\n b", splits into
			// "a\n" and "b", and the first chunk closes as "a\n ".
			notes = notes.Replace("\r", "");
			notes = notes.Replace("\n", "\n ");
			string[] array = notes.Split(separator);
			List<string> list = new List<string>();
			foreach (string text2 in array)
			{
				text = text + text2 + " ";
				// A chunk closes once its measured width exceeds the table width or its last word
				// ended a line. The chunk that overflows still includes the word that made it too
				// wide.
				if (!(pdf.GetGFXLast().MeasureStringWidth(text, font) > (isLandscape ? Finanzplaner.PDFGenerator.PdfConstants.table_width_quer : Finanzplaner.PDFGenerator.PdfConstants.table_width)) && !text2.EndsWith("\n ") && !text2.EndsWith("\n") && !(text2 == "\n"))
				{
					continue;
				}
				list.Add(text);
				text = "";
			}
			if (text.Length > 0)
			{
				list.Add(text);
			}
			if (list.Count > 0)
			{
				string text3 = string.Empty;
				for (int j = 0; j < list.Count; j++)
				{
					table.get_cell(1).Font(table.TableDefaultFont);
					table.get_cell(1).text = (text3 + list[j]).Replace("\n ", "\n");
					// The nonempty check keeps at least one chunk on the current page. This
					// prevents an endless page break when a single chunk is taller than the space
					// left.
					if (text3.Length > 0 && (table.GetHeight(-1) + NotesTableLayout.currentY > 28.5 || (isLandscape && table.GetHeight(-1) + NotesTableLayout.currentY > NotesTableLayout.LandscapeBottomLimit)))
					{
						table.get_cell(1).text = text3.Replace("\n ", "\n");
						// Continuation pages are always portrait, so the landscape limits and
						// width no longer apply.
						isLandscape = false;
						table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(NotesTableLayout.settings.Optionen), true);
						NotesTableLayout.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
						pdf.AddPage(PageOrientation.Portrait);
						table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(NotesTableLayout.settings.Optionen), new List<double>
						{
							Finanzplaner.PDFGenerator.PdfConstants.table_width
						}, new XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, NotesTableLayout.currentY), pdf.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, string.IsNullOrWhiteSpace(title) ? "" : (title + " (Fortsetzung)"), false);
						if (font == null)
						{
							font = table.TableDefaultFont;
						}
						else
						{
							table.TableDefaultFont = font;
						}
						table.IsAnfoerdungsProfilNotizen = isProfileNotes;
						table.add_row();
						text3 = string.Empty;
					}
					// The chunk that caused the break is carried into the new table here, because
					// its accumulator was reset just above.
					text3 += list[j];
					table.get_cell(1).text = text3.Replace("\n ", "\n");
				}
			}
			return table;
		}

		internal static double DrawNotes(string notes, double yPosition, Finanzplaner.PdfSharp.cPDFWrapper_NEU pdf, Einstellungen settings, bool isProfileNotes = false, Assignment assignment = Assignment.keine, string title = "Notizen", XFont font = null)
		{
			NotesTableLayout.settings = settings;
			NotesTableLayout.currentY = yPosition;
			bool isQuer = pdf.getDrawingWrapper().is_page_querformat(pdf.getDrawingWrapper().page_count - 1);
			if (NotesTableLayout.HasText(notes))
			{
				// Starts on a fresh portrait page if too little room is left to begin the table,
				// with a lower threshold on landscape pages.
				if (NotesTableLayout.currentY > 27.0 || (isQuer && NotesTableLayout.currentY > 16.0))
				{
					pdf.AddPage(PageOrientation.Portrait);
					isQuer = false;
					NotesTableLayout.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
				}
				Finanzplaner.PdfSharp.TableNeu_NEU tableNeu_NEU = NotesTableLayout.BuildTable(notes, pdf, isProfileNotes, isQuer, assignment, title, font);
				// If the whole table still doesn't fit, it is rebuilt from the top of a new
				// portrait page at portrait width.
				if (tableNeu_NEU.GetHeight(-1) + NotesTableLayout.currentY > 28.5 || (isQuer && tableNeu_NEU.GetHeight(-1) + NotesTableLayout.currentY > 28.5))
				{
					pdf.AddPage(PageOrientation.Portrait);
					isQuer = false;
					NotesTableLayout.currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
					tableNeu_NEU = NotesTableLayout.BuildTable(notes, pdf, isProfileNotes, isQuer, assignment, title, font);
				}
				tableNeu_NEU.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(NotesTableLayout.settings.Optionen), true);
				// The 0.5 leaves a gap before whatever the caller draws next.
				return NotesTableLayout.currentY + tableNeu_NEU.GetHeight(-1) + 0.5;
			}
			return 0.0;
		}
	}
}
