/*
 * Lays out a grid of cells and draws it on PDF pages through PdfSharp and the project's
 * centimetre-based drawer, splitting long tables across pages. Cells are held column-major, one
 * list per column, beside a parallel list of row heights. Callers add rows, fill and format cells,
 * then call Draw, which hyphenates and joins words, raises row heights to fit the text, fills
 * merged background rectangles, draws every cell, and finally draws the merged border segments.
 * GetHeight measures the table with the same height recalculation but restores the stored heights
 * afterwards. The draw_with_pagebreak methods use it to decide when a page is full; they then
 * remove the rows just added, draw the page, move to a new page or half-page through reset, redraw
 * the column header and retry the row.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DrawingWrapper;
using Finanzplaner.PDFGenerator;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using Brushes = PdfSharp.Drawing.XBrushes;
using Color = PdfSharp.Drawing.XColor;
using Colors = PdfSharp.Drawing.XColors;
using Font = PdfSharp.Drawing.XFont;
using Pens = PdfSharp.Drawing.XPens;
using Point = PdfSharp.Drawing.XPoint;
using Rect = PdfSharp.Drawing.XRect;

#endregion

namespace Finanzplaner.PdfSharp
{
#pragma warning disable SA1649 // File name should match first type name
	/// <summary>
	/// All row operations work on the shared counter _current_row, which equals the number of rows
	/// held: add_row raises it, remove_row lowers it, and reset sets it back to zero.
	/// </summary>
	public class TableNeu_NEU
#pragma warning restore SA1649 // File name should match first type name
	{
		#region Vars

		/// <summary>
		/// Read by add_row, DrawCell and the line pass of Draw to pick white or black under the
		/// blue theme. Draw(optionen) takes its own options for the headline colours.
		/// </summary>
		private readonly DWrapperOptions _options;

		/// <summary>
		/// When set, Draw adds stammdaten_modus_y_offset to every cell's y_text_offset and
		/// GetHeight adds the same offset to the measured height. sv_rechengroessen_modus does the
		/// same with its own offset, but only when stammdaten_modus is off.
		/// </summary>
		public bool stammdaten_modus;
		public bool sv_rechengroessen_modus;
		/// <summary>
		/// Selects landscape: it switches the page-fill limits in is_table_to_long, the orientation
		/// of pages added in reset, and the headline widths in Draw and DrawBorder.
		/// </summary>
		public bool isQuerformat;
		/// <summary>
		/// Two-table mode: reset places consecutive page segments on the left and right half of a
		/// sheet, 8.88 apart in X, before adding a new sheet. The page-break methods leave the
		/// right-half segment without a headline.
		/// </summary>
		public bool enable_2_tables_per_page;
		/// <summary>
		/// Read only by draw_with_pagebreak_registrierung. It lets an overflowing row keep part of
		/// its words on the current page instead of moving the whole row.
		/// </summary>
		public bool enable_text_splitting_with_row_generation;

		/// <summary>
		/// Height that add_row gives each new row; RecalculateRowHeights only ever raises it.
		/// DrawCell also uses it as the fixed band height for percentage bars and checkboxes.
		/// </summary>
		private double _default_row_height = 0.5;

		public double default_row_height
		{
			get => _default_row_height;
			set
			{
				if (value != _default_row_height)
				{
					_default_row_height = value;
				}
			}
		}

		/// <summary>
		/// With auto_adjust_start_height the constructors start _get_height_offset at this value;
		/// otherwise it stays 0. A table without a headline moves its start up by it, and GetHeight
		/// subtracts it, so the two stay matched.
		/// </summary>
		private const double _default_get_height_offset = 0.7;
		private double _get_height_offset;

		/// <summary>
		/// Draw overwrites this with white or black according to the theme before anything is
		/// drawn.
		/// </summary>
		public Color DefaultTextColorCells = Colors.GreenYellow;

		/// <summary>
		/// Colour of every border segment outside debug mode.
		/// </summary>
		public Color BorderColor = Colors.Black;

		/// <summary>
		/// Makes DrawBorder use the profile headline font with blue text.
		/// </summary>
		public bool IsAnfoerdungsProfilNotizen;

		private Font _headline_font = PdfConstants.Arial11b;

		private readonly Font _headline_font_anforderungsprofil = PdfConstants.headline_font;

		public Font TableDefaultFont = PdfConstants.Arial9;

		/// <summary>
		/// Border segments recorded by DrawCell during Draw. Draw clears them first, merges them
		/// after all cells are done, and then draws them.
		/// </summary>
		private readonly List<LineHelper> _lineHelpers;

		/// <summary>
		/// Background rectangles for non-white cells. They are built, merged and filled at the
		/// start of each Draw, before any cell text is drawn.
		/// </summary>
		private readonly List<RectHelper> _rectHelpers;

		/// <summary>
		/// Makes DrawBorder end the headline band at table_width instead of the page width.
		/// </summary>
		public bool UseWidthForHeadlineWidth;

		// -----------------------------------------------------------------------
		// VARIABLEN
		// -----------------------------------------------------------------------
		public static XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);

		/// <summary>
		/// Static, so it affects every table. Each Draw then flags borders on all cells and draws
		/// lines in debug_mode_color_borders, which Draw advances one colour per call.
		/// </summary>
		public static bool debug_mode;
		public static Color debug_mode_color_borders = XColors.Red;
		/// <summary>
		/// Half a centimetre. The headline band and its text start this far above _pos, chart
		/// rectangles start this far left of it, and GetHeight adds it to partial heights.
		/// </summary>
		private const double _distance_border = 0.5;

		/// <summary>
		/// Top-left corner of the table in centimetres. DrawBorder and the auto-adjust step in Draw
		/// move its Y down past the headline, and reset replaces it.
		/// </summary>
		public XPoint _pos;
		private PdfCentimeterDrawer_NEU _drawer;

		/// <summary>
		/// Number of rows held. It is also the 1-based index of the row that get_cell, get_cells,
		/// row and row_height act on.
		/// </summary>
		public int _current_row;

		// -----------------------------------------------------------------------
		// Headline
		// -----------------------------------------------------------------------
		private string _headline;
		/// <summary>
		/// One height per row, kept in step with each column list in _Cells. GetHeight replaces
		/// this list with a copy of its snapshot, so keep no reference to it outside the class.
		/// </summary>
		private List<double> _row_height_list = new List<double>();
		private readonly List<double> _col_width_list = new List<double>();

		/// <summary>
		/// Column-major: _Cells[c][r] is the cell in column c+1, row r+1. There is one list per
		/// entry of _col_width_list, and add_row and remove_row keep all lists the same length.
		/// </summary>
		public List<List<Cell>> _Cells = new List<List<Cell>>();

		/// <summary>
		/// 1-based row numbers recorded by set_chart_row. get_chart_row_rect indexes this list in
		/// the order the rows were recorded.
		/// </summary>
		private readonly List<int> _chart_rows = new List<int>();
		/// <summary>
		/// Row heights as they were before RecalculateRowHeights raised them. DrawCell compares
		/// against these to decide whether vertical alignment applies.
		/// </summary>
		private List<double> original_row_height_list = new List<double>();

		/// <summary>
		/// Width passed to the constructors. It is used for the chart rectangle, for measuring the
		/// headline, and for the headline's drawing area; the column widths decide where cells go.
		/// </summary>
		private double _width;
		/// <summary>
		/// Vertical shift added to every border segment that DrawCell records.
		/// </summary>
		public double y_border_offset;
		/// <summary>
		/// Draw overwrites this from its druckeBorder argument, and the page-break methods
		/// overwrite it from rahmenZeichen.
		/// </summary>
		public bool _draw_border = true;
		public bool _draw_border_caption_blue = true;

		/// <summary>
		/// Counts page segments in the page-break methods. It starts at 1 and rises after each
		/// break, and reset reads it before the increment. It decides the two-table placement and
		/// the return value.
		/// </summary>
		private int page = 1;

		/// <summary>
		/// Top Y that reset uses on each new page; it is also the base of the page-fill limits in
		/// is_table_to_long.
		/// </summary>
		public double start_height = PdfConstants.distance_border_top;

		/// <summary>
		/// Added to every cell's text offset in Draw, and to the height in GetHeight, when the
		/// matching mode is on.
		/// </summary>
		private readonly double stammdaten_modus_y_offset = -0.95;

		private readonly double sv_rechengroessen_modus_y_offset = -0.95;

		public bool _draw_border_only_caption;

		/// <summary>
		/// Makes DrawBorder skip the filled headline band and draw the headline in its own font in
		/// black.
		/// </summary>
		public bool IsMIRINIA;

		/// <summary>
		/// Height relativ zu den row_height_einträgen.
		/// </summary>
		private readonly List<double> _height_table = new List<double>();

		/// <summary>
		/// When true, Draw measures the headline at page width and moves both the table start and
		/// _get_height_offset by the result.
		/// </summary>
		private bool _auto_adjust_start_height;
		private double _TableWidth;
		private double _DefaultLineSpacingFactor = 1;

		/// <summary>
		/// Extra allowance added to every page-fill limit in is_table_to_long; a positive value
		/// lets the table run further down the page.
		/// </summary>
		public double is_table_to_long_offset = 0;
		/// <summary>
		/// Height the headline adds below _pos. DrawBorder sets it to 0.3, or to 0.8 when the
		/// headline is wider than _width, and moves _pos.Y by it. GetHeight adds it whenever a
		/// headline is set.
		/// </summary>
		private double extraOffsetHoehereHeadline = 0.3;

		#endregion

		#region Methoden

		/// <summary>
		/// Moves the start back to the top margin and binds a new drawer to the given page
		/// graphics, keeping all rows and cells.
		/// </summary>
		public void add_page(DWrapper graphics)
		{
			_pos.Y = PdfConstants.distance_border_top;
			_drawer = new PdfCentimeterDrawer_NEU(graphics);
		}

		/// <summary>
		/// Sum of the column widths, 0 with no columns. Example: widths 3, 5 and 8 give 16.
		/// </summary>
		public double table_width
		{
			get
			{
				double width = 0;
				foreach (double wide in _col_width_list)
				{
					width += wide;
				}

				return width;
			}
		}

		/// <summary>
		/// The headline; a table built with printHeadline false gives the text it was built with,
		/// although it draws none (callers take it for the outline).
		/// </summary>
		public string headline => _unprintedHeadline ?? _headline;

		/// <summary>Headline text of a table that does not print it (null: the table prints its headline).</summary>
		private readonly string _unprintedHeadline;

		// ------------------------------------------
		// Alles resetten (am Besten arbeitet man auf
		// einer neuen Seite
		// ------------------------------------------
		public void reset(XPoint pos, DWrapper graphics)
		{
			// Empties rows, heights and snapshots but keeps the column widths, then recreates one
			// empty list per column so add_row starts again at row 1. The page-break methods call
			// this through reset on every new page.
			_Cells.Clear();
			_row_height_list.Clear();
			_height_table.Clear();
			original_row_height_list.Clear();
			_current_row = 0;
			_pos = pos;
			_drawer = new PdfCentimeterDrawer_NEU(graphics);

			for (int i = 1; i <= _col_width_list.Count; i++)
			{
				_Cells.Add(new List<Cell>());
			}
		}

		// ------------------------------------------
		// Konstruktor
		// ------------------------------------------

		/// <summary>
		/// Wrapper-Konstruktor, der die jeweiligen Breiten für Tabellen/Zellen angibt.
		/// </summary>
		public TableNeu_NEU(DWrapperOptions options, double y, DWrapper dwrapper, params double[] col_width_list)
			: this(options, new List<double>(col_width_list), new XPoint(PdfConstants.distance_border_left, y + PdfConstants.distance_border_top), dwrapper, PdfConstants.table_width, "", false)
		{
			// The chained constructor placed the table at the left margin, y below the top margin,
			// with no headline. This overload then turns the border and headline band off.
			_draw_border = false;
			_lineHelpers = new List<LineHelper>();
			_rectHelpers = new List<RectHelper>();
			_options = options;
		}

		/// <summary>
		/// 1-based: table[1] is the first row, and index 0 throws once rows exist.
		/// </summary>
		public List<Cell> this[int i] => get_row(i);

		/// <summary>
		/// Rebinds drawing to other graphics and a new start without clearing the rows.
		/// </summary>
		public void set_drawer(DWrapper graphics, XPoint pos)
		{
			_drawer = new PdfCentimeterDrawer_NEU(graphics);
			_pos = pos;
		}

		public TableNeu_NEU(DWrapperOptions options, List<double> col_width_list, XPoint pos, DWrapper graphics, double width, string headline = "", bool auto_adjust_start_height = false)
		{
			_options = options;
			// The offset is non-zero only with auto adjustment; otherwise the field keeps its
			// default of 0.
			_auto_adjust_start_height = auto_adjust_start_height;
			if (auto_adjust_start_height)
			{
				_get_height_offset = _default_get_height_offset;
			}

			_col_width_list = col_width_list;
			_pos = pos;
			_drawer = new PdfCentimeterDrawer_NEU(graphics);
			_width = width;
			_headline = headline;
			_lineHelpers = new List<LineHelper>();
			_rectHelpers = new List<RectHelper>();
			// One empty list per column; add_row fills them in step.
			for (int i = 1; i <= col_width_list.Count; i++)
			{
				_Cells.Add(new List<Cell>());
				_TableWidth += _col_width_list[i - 1];
			}

			// Example: with auto_adjust_start_height and no headline the table starts 0.7 higher,
			// and GetHeight subtracts the same 0.7.
			if (headline == "")
			{
				_pos.Y -= _get_height_offset;
			}
		}

		/// <summary>
		/// As the constructor above; with printHeadline false the table draws no headline (and takes
		/// the place of a table without one), while headline still gives the text.
		/// </summary>
		public TableNeu_NEU(DWrapperOptions options, List<double> col_width_list, XPoint pos, DWrapper graphics, double width, string headline, bool printHeadline, bool auto_adjust_start_height = false)
			: this(options, col_width_list, pos, graphics, width, printHeadline ? headline : "", auto_adjust_start_height)
		{
			// The chained call received an empty headline, so the table lays out and measures as
			// headline-less. The text is kept only for the headline property.
			if (!printHeadline)
			{
				_unprintedHeadline = headline;
			}
		}

		public void UpdatePosition(XPoint p) => _pos = p;

		/// <summary>
		/// Same layout as the DWrapper constructor, but it draws on the wrapper's last page
		/// graphics and can add an outline entry at construction time.
		/// </summary>
		public TableNeu_NEU(DWrapperOptions options, List<double> col_width_list, XPoint pos, cPDFWrapper_NEU cPDF, double width, string headline, bool create_outline, bool auto_adjust_start_height = false)
		{
			_options = options;
			_auto_adjust_start_height = auto_adjust_start_height;
			_lineHelpers = new List<LineHelper>();
			_rectHelpers = new List<RectHelper>();
			if (auto_adjust_start_height)
			{
				_get_height_offset = _default_get_height_offset;
			}

			_col_width_list = col_width_list;
			_pos = pos;
			// Binds to the wrapper's current last page; a page added later through reset rebinds
			// the drawer.
			_drawer = new PdfCentimeterDrawer_NEU(cPDF.GetGFXLast());
			_width = width;
			_headline = headline;
			for (int i = 1; i <= col_width_list.Count; i++)
			{
				_Cells.Add(new List<Cell>());
				_TableWidth += _col_width_list[i - 1];
			}

			if (create_outline)
			{
				// Called with the headline as given, including an empty one.
				cPDF.add_outline(headline);
			}

			if (headline == "")
			{
				_pos.Y -= _get_height_offset;
			}
		}

#pragma warning disable SA1201 // Elements should appear in the correct order

		/// <summary>
		/// True when the table, starting at height, would pass the page-fill limit. The limit is
		/// start_height + is_table_to_long_offset plus 22.7 (portrait, first page), 25.1
		/// (portrait), 14.4 or 16.8 (landscape). Example: portrait later page, start_height 2.5,
		/// offset 0, so the limit is 27.6; height 3 plus a table of 24 gives 27, which is not too
		/// long.
		/// </summary>
		private bool is_table_to_long(double height, bool is_first_page = false)

#pragma warning restore SA1201 // Elements should appear in the correct order
		{
			if (!isQuerformat)
			{
				// GetHeight writes split words back into the text of cells that allow splitting,
				// so this check can change those texts.
				if (height + GetHeight() > (is_first_page ? start_height + is_table_to_long_offset + 22.7 : start_height + is_table_to_long_offset + 25.1))
				{
					GetHeight();
					return true;
				}
			}
			else
			{
				if (height + GetHeight() > (is_first_page ? start_height + is_table_to_long_offset + 14.4 : start_height + is_table_to_long_offset + 16.8))
				{
					return true;
				}
			}

			return false;
		}

		public XPoint pos
		{
			get => _pos;
			set => _pos = value;
		}

		/// <summary>
		/// Draw bis zum Ende der ersten Seite. Kein Rect.Border wird ausgegeben
		/// </summary>
		/// <param name="IsNextLineRequiredOnSamePage">
		/// Wenn für eine Zeile die Rückgabe true ist, dann wird geprüft,
		/// ob der Platz noch zusätzlich auf der ersten Seite reicht.
		/// Wenn nicht, dann wird auf der nächsten Seite eine zusätzliche Zeile erzeugt.
		/// </param>
		public double draw_with_pagebreak(
			Action draw_spalten_ueberschrift,
			Action<int> draw_normal_row,
			Action draw_last_row,
			Action format_table,
			int anzahl,
			cPDFWrapper_NEU cPDF,
			double height,
			DWrapperOptions _dWrapperOptions,
			int rows_per_iteration = 1,
			bool FirstPageTillButtom = false,
			bool rahmenZeichen = true,
			double PageBreakHeightFirstPage = 50,
			Func<int, (bool Required, List<(string, double)> lines)> IsNextLineRequiredOnSamePage = null)
		{
			// height is the Y where the table starts, and it is passed by ref to reset, which sets
			// it to the new page top. A start greater than PageBreakHeightFirstPage begins on a
			// fresh page before anything is drawn.
			if (height > PageBreakHeightFirstPage)
			{
				reset(ref height, cPDF);
			}

			// Kept so each continuation headline is built from the original text, so suffixes do
			// not stack up.
			string headlineCopy = _headline;
			_draw_border = rahmenZeichen;

			// With FirstPageTillButtom false the tighter first-page limit applies (22.7 instead of
			// 25.1 in portrait). This check runs before the loop adds any row.
			if (is_table_to_long(height, !FirstPageTillButtom))
			{
				reset(ref height, cPDF);
			}

			draw_spalten_ueberschrift();
			// Each call of draw_normal_row must add exactly rows_per_iteration rows, because an
			// overflow removes that many before retrying item i.
			for (int i = 0; i < anzahl; i++)
			{
				draw_normal_row(i);
				format_table();

				// Keep-together check: the callback returns text lines, each with a width. The
				// tallest measured line is added to the current table bottom and compared with the
				// fixed 19.3, which does not depend on orientation or is_table_to_long.
				if (IsNextLineRequiredOnSamePage != null)
				{
					var result = IsNextLineRequiredOnSamePage(i);
					if (result.Required)
					{
						var currentHeight = height + GetHeight();
						var maxHeight = 0.0;
						foreach (var line in result.lines)
						{
							var IsNextLineRequiredOnSamePage_required_height = DrawingArea_NEU.get_required_height(line.Item1, line.Item2, _drawer).Item1;
							if (IsNextLineRequiredOnSamePage_required_height > maxHeight)
							{
								maxHeight = IsNextLineRequiredOnSamePage_required_height;
							}
						}

						var maxText = 19.3;

						if (currentHeight + maxHeight > maxText)
						{
							for (int i2 = 0; i2 < rows_per_iteration; i2++)
							{
								remove_row();
							}

							// Decremented so that the loop's increment repeats item i on the new
							// page; the continue skips the normal overflow check for this pass.
							i--;
							// The page is drawn only after the overflowing rows are removed, so it
							// ends with the last row that fitted.
							Draw(_dWrapperOptions, rahmenZeichen);
							reset(ref height, cPDF);
							// Continuation headline; an empty headline stays empty. In two-table
							// mode an odd page value here means the next segment is the right half
							// of the same sheet, which gets no headline.
							_headline = headlineCopy == "" ? "" : headlineCopy + " (Fortsetzung)";
							if (enable_2_tables_per_page && page % 2 == 1)
							{
								_headline = "";
							}

							draw_spalten_ueberschrift();
							// Incremented after reset, so reset saw the old value when choosing
							// the left or right half.
							page++;

							currentHeight = height + GetHeight();
							continue;
						}
					}
				}

				// With the page < 500 cap, breaking stops from page 500 on, and later rows stay on
				// the current segment.
				if (is_table_to_long(height) && page < 500)
				{
					for (int i2 = 0; i2 < rows_per_iteration; i2++)
					{
						remove_row();
					}

					i--;
					Draw(_dWrapperOptions, rahmenZeichen);
					reset(ref height, cPDF);
					_headline = headlineCopy == "" ? "" : headlineCopy + " (Fortsetzung)";
					if (enable_2_tables_per_page && page % 2 == 1)
					{
						_headline = "";
					}

					draw_spalten_ueberschrift();
					page++;
				}
			}

			// draw_last_row may add any number of rows; delta counts them so they can be removed
			// together.
			int postDrawRow = row_count;
			draw_last_row();
			int delta = row_count - postDrawRow;

			// spezielle letzte Zeile -> allerletzte kleine Tabelle wird sonst durch die print-Methode
			// nicht aufgefangen.
			format_table();
			// If the closing rows overflow, only they move: the page is drawn without them, and
			// the header and closing rows are drawn again on the new page.
			if (is_table_to_long(height))
			{
				for (int i = 0; i < delta; i++)
				{
					remove_row();
				}

				Draw(_dWrapperOptions, rahmenZeichen);

				reset(ref height, cPDF);
				_headline = headlineCopy == "" ? "" : headlineCopy + " (Fortsetzung)";
				if (enable_2_tables_per_page && page % 2 == 1)
				{
					_headline = "";
				}

				draw_spalten_ueberschrift();
				draw_last_row();
				format_table();
			}

			// letzte Seite wird gedruckt
			Draw(_dWrapperOptions, rahmenZeichen);

			// GetHeight of the final segment plus its start Y gives the next free Y for the
			// caller.
			var ret = GetHeight();

			// In two-table mode an even page value means the final segment sits on a right half,
			// and the fixed value 4711.0815 is returned instead of a position.
			return page % 2 == 0 && enable_2_tables_per_page ? 4711.0815 : ret + height;
		}

		// --------------------------------------------------------------------------

		/// <summary>
		/// Draw bis zum Ende der ersten Seite. Kein Rect.Border wird ausgegeben
		/// </summary>
		public double draw_with_pagebreak_toll(
			Action draw_spalten_ueberschrift,
			Action<int> draw_normal_row,
			Action draw_last_row,
			Action format_table,
			Func<int, bool> GetForcePagebreakBevorThisLine,
			int anzahl,
			cPDFWrapper_NEU cPDF,
			double height,
			DWrapperOptions _dWrapperOptions,
			int rows_per_iteration = 1,
			bool FirstPageTillButtom = false,
			bool rahmenZeichen = true,
			double PageBreakHeightFirstPage = 50,
			Func<int, (bool Required, List<(string, double)> lines, Font font)> IsNextLineRequiredOnSamePage = null)
		{
			// Same flow as draw_with_pagebreak, with an extra callback that can force a break
			// before an item, and with rows removed by the count actually added.
			if (height > PageBreakHeightFirstPage)
			{
				reset(ref height, cPDF);
			}

			string headlineCopy = _headline;
			_draw_border = rahmenZeichen;

			// Seite abschließen und neue beginnen
			if (is_table_to_long(height, !FirstPageTillButtom))
			{
				reset(ref height, cPDF);
			}

			draw_spalten_ueberschrift();
			// Items before which a break was already taken. A forced break therefore cannot fire
			// again when the retried item comes round.
			var pageBreakAfterLines = new List<int>();

			for (int i = 0; i < anzahl; i++)
			{
				// The rows that item i actually adds are measured through _current_row, so
				// draw_normal_row may add a varying number of rows; rows_per_iteration is not used
				// for removal here.
				int rows_current_1 = _current_row;
				draw_normal_row(i);
				int rows_current_2 = _current_row - rows_current_1;

				format_table();

				if (IsNextLineRequiredOnSamePage != null)
				{
					var result = IsNextLineRequiredOnSamePage(i);
					if (result.Required)
					{
						var currentHeight = height + GetHeight();
						var maxHeight = 0.0;

						foreach (var line in result.lines)
						{
							// Lines are measured in the font the callback returns.
							var getHeightResult = DrawingArea_NEU.get_required_height(line.Item1, line.Item2, _drawer, font: result.font);
							if (getHeightResult.Item1 > maxHeight)
							{
								maxHeight = getHeightResult.Item1;
							}
						}

						var maxText = 19.3;

						if (currentHeight + maxHeight > maxText)
						{
							for (int i2 = 0; i2 < rows_current_2; i2++)
							{
								remove_row();
							}

							i--;

							// Seite abschließen und neue beginnen
							Draw(_dWrapperOptions, rahmenZeichen);
							reset(ref height, cPDF);
							_headline = headlineCopy == "" ? "" : headlineCopy + " (Fortsetzung)";
							if (enable_2_tables_per_page && page % 2 == 1)
							{
								_headline = "";
							}

							draw_spalten_ueberschrift();
							page++;

							currentHeight = height + GetHeight();
							continue;
						}
					}
				}

				// Forced break before item i: never before the first item, and at most once per
				// index.
				bool doPagebreak = GetForcePagebreakBevorThisLine(i) && i != 0 && !pageBreakAfterLines.Contains(i);

				// Overflow and forced breaks share one branch. The single | evaluates both sides,
				// so is_table_to_long runs even when a forced break is already due.
				if ((is_table_to_long(height) && page < 500) | doPagebreak)
				{
					for (int i2 = 0; i2 < rows_current_2; i2++)
					{
						remove_row();
					}

					// Seite abschließen und neue beginnen
					Draw(_dWrapperOptions, rahmenZeichen);
					reset(ref height, cPDF);
					_headline = headlineCopy == "" ? "" : headlineCopy + " (Fortsetzung)";
					if (enable_2_tables_per_page && page % 2 == 1)
					{
						_headline = "";
					}

					draw_spalten_ueberschrift();
					page++;

					// Recorded for overflow breaks too, so a retried item that is also flagged for
					// a forced break does not break a second time.
					pageBreakAfterLines.Add(i);
					i--;
				}
			} // for

			int postDrawRow = row_count;
			draw_last_row();
			int delta = row_count - postDrawRow;

			// spezielle letzte Zeile -> allerletzte kleine Tabelle wird sonst durch die print-Methode
			// nicht aufgefangen.
			format_table();
			if (is_table_to_long(height))
			{
				for (int i = 0; i < delta; i++)
				{
					remove_row();
				}

				Draw(_dWrapperOptions, rahmenZeichen);

				reset(ref height, cPDF);
				_headline = headlineCopy == "" ? "" : headlineCopy + " (Fortsetzung)";
				if (enable_2_tables_per_page && page % 2 == 1)
				{
					_headline = "";
				}

				draw_spalten_ueberschrift();
				draw_last_row();
				format_table();
			}

			Draw(_dWrapperOptions, rahmenZeichen);

			// letzte Seite wird gedruckt
			var res = GetHeight();
			// Same return rule as draw_with_pagebreak: next free Y, or the fixed value when the
			// last segment is on a right half in two-table mode.
			return page % 2 == 0 && enable_2_tables_per_page ? 4711.0815 : res + height;
		}

		// --------------------------------------------------------------------------

		private void reset(ref double height, cPDFWrapper_NEU cPDF)
		{
			// Two-table mode alternates on the page value. An odd value keeps the current sheet
			// and starts the next segment beside the one just drawn; an even value adds a new
			// sheet.
			if (enable_2_tables_per_page)
			{
				//--------------------------------------
				//-- Zwei Seiten nebeneinander drucken
				//--------------------------------------
				if (page % 2 != 0)
				{
					// 1. Seite linke Seite
					if (page == 1)
					{
						height = _pos.Y;
					}
					else
					{
						height = start_height;
					}

					// The table restarts at the current X, and _pos is then moved 8.88 right, so
					// the next segment lands on the right half.
					reset(new XPoint(_pos.X, height), cPDF.GetGFXLast());

					// für die nächste Seite den X-Wert verschieben
					_pos = new XPoint(_pos.X + 8.88, _pos.Y);
					return;
				}
				else
				{
					// 2. Seite rechte Seite, der Reset() Aufruf erzeugt die neue Seite.
					_pos = new XPoint(_pos.X - 8.88, _pos.Y);
				}
			}

			// Adds the sheet in the table's orientation and rebinds the drawer to it; height
			// carries the new start Y back to the caller.
			cPDF.AddPage(isQuerformat ? PageOrientation.Landscape : PageOrientation.Portrait);
			height = start_height;
			reset(new XPoint(_pos.X, height), cPDF.GetGFXLast());
		}

		/// <summary>
		/// Coordinates are 1-based and inclusive, x for columns and y for rows. Only the outer
		/// edges of the block are flagged, and flags are set but never cleared. Example: (1,2,3,4)
		/// with all flags sets left on column 1 and right on column 3 for rows 2 to 4, top on row 2
		/// and bottom on row 4 for columns 1 to 3.
		/// </summary>
		public void set_borders(int x1, int y1, int x2, int y2, bool top, bool bottom, bool left, bool right)
		{
			if (left)
			{
				for (int i = y1; i <= y2; i++)
				{
					get_cell(x1, i).b_left = true;
				}
			}

			if (right)
			{
				for (int i = y1; i <= y2; i++)
				{
					get_cell(x2, i).b_right = true;
				}
			}

			if (top)
			{
				for (int i = x1; i <= x2; i++)
				{
					get_cell(i, y1).b_top = true;
				}
			}

			if (bottom)
			{
				for (int i = x1; i <= x2; i++)
				{
					get_cell(i, y2).b_bottom = true;
				}
			}
		}

		/// <summary>
		/// Records the current 1-based row as a chart row.
		/// </summary>
		public void set_chart_row() => set_chart_row(_current_row);

#pragma warning disable SA1204 // Static elements should appear before instance elements
		public void set_chart_row(int index) => _chart_rows.Add(index);
#pragma warning restore SA1204 // Static elements should appear before instance elements

		/// <summary>
		/// Gibt das Rechteck einer bestimmten Row mit entsprechender Y-Margin zurück.
		/// Dadurch lässt sich der ChartWrapper einsetzen.
		/// Standardmäßiger index, falls keiner angegeben wurde --> 0, also die erste Zeile.
		/// </summary>
		public XRect get_chart_row_rect(int index = 0)
		{
			// Top is GetHeight up to the chart row and bottom is GetHeight up to the next row,
			// both offset by _pos.Y. index picks an entry from _chart_rows in recording order, not
			// a table row. Example: rows 0.5 and 0.8, chart row 2, no headline or mode: top is
			// _pos.Y + 1.0, bottom is _pos.Y + 1.8.
			Point top_left = new Point(_pos.X - _distance_border, GetHeight(_chart_rows[index]) + _pos.Y);
			Point bottom_right = new Point(_pos.X + _width, GetHeight(_chart_rows[index] + 1) + _pos.Y);

			return new Rect(top_left, bottom_right);
		}

		/// ---------------------------------------
		/// Fügt eine neue Zeile den Zellen hinzu.
		/// ---------------------------------------
		/// <returns>Die Tabelle selbst, damit get_cell direkt folgen kann.</returns>
		public TableNeu_NEU add_row()
		{
			// für jede Spalte wird in der jeweiligen
			// Spaltenliste die neue Zeile hinzugefügt.
			// Initial wird ohne Inhalt eine neue Spalte hinzugefügt.
			int i = 0;
			foreach (List<Cell> cells in _Cells)
			{
				// Each new cell gets the table font and its column's width. Under the blue theme
				// every cell of the column, old and new, is given white text on each call.
				cells.Add(new Cell(TableDefaultFont, _col_width_list[i]));
				foreach (Cell cell in cells)
				{
					if (_options.UseBlueTheme)
					{
						cell.fg_color = XColors.White;
					}
				}

				i++;
			}

			// aktuelle Zeile wird um eins erhöht.
			// Sollte einmal die aktuelle Zeile vergessen werden,
			// so wird trotzdem der Text in der richtigen Zeile gesetzt.
			_current_row++;
			// Keeps _row_height_list in step with the cell lists.
			_row_height_list.Add(_default_row_height);
			return this;
		}

		/// <summary>
		/// Neu für eine zwei oder drei-spaltigen Tabelle
		/// </summary>
		public void add_row(string t1, string t2)
		{
			// Text goes in through the cells' Text method; any columns beyond 2 stay empty.
			add_row();
			get_cell(1).Text(t1);
			get_cell(2).Text(t2);
		}

		/// <summary>
		/// Neu für eine zwei oder drei-spaltigen Tabelle
		/// Alle Texte zugleich aus einem Feld beziehen.
		/// </summary>
		public void add_row(string t1, string t2, string t3)
		{
			// Assigns text directly to columns 1 to 3, so the table needs at least three columns.
			add_row();
			_Cells[0][_current_row - 1].text = t1;
			_Cells[1][_current_row - 1].text = t2;
			_Cells[2][_current_row - 1].text = t3;
		}

		/// <summary>
		/// Neue Zeile: Beschriftung in Spalte 1, die Werte ab Spalte 2. Werte ohne eigene Spalte
		/// entfallen; mit font wird die ganze Zeile in dieser Schrift gesetzt.
		/// </summary>
		public void add_row_2cols(string label, string v1, string v2, string v3, string v4, string v5, XFont font)
		{
			add_row();
			_Cells[0][_current_row - 1].text = label;
			string[] werte = { v1, v2, v3, v4, v5 };
			// Stops at the last column. Example: with three columns, v1 goes to column 2, v2 to
			// column 3, and v3 to v5 are dropped.
			for (int i = 0; i < werte.Length && i + 1 < _Cells.Count; i++)
				_Cells[i + 1][_current_row - 1].text = werte[i];
			// Null keeps the table default font that add_row gave each cell.
			if (font != null)
				row.Font(font);
		}

		/// <summary>
		/// Löscht die letzte Zeile der Tabelle.
		/// </summary>
		public void remove_row()
		{
			// On an empty table RemoveAt(-1) throws. The page-break methods only remove rows they
			// have just added.
			foreach (List<Cell> cells in _Cells)
			{
				cells.RemoveAt(cells.Count - 1);
			}

			_current_row--;
			_row_height_list.RemoveAt(_row_height_list.Count - 1);
		}

#pragma warning disable SA1204 // Static elements should appear before instance elements
		/// <summary>
		/// 1-based column index.
		/// </summary>
		public List<Cell> get_column(int index) => _Cells[index - 1];
#pragma warning restore SA1204 // Static elements should appear before instance elements

		/// <summary>
		/// Liefert die Zellen der aktuellen Zeile zurück.
		/// </summary>
		public List<Cell> row => get_row(_current_row);

		/// <summary>
		/// Liefert die Zelle (der Reihe nach) mit dem Index<br/>
		/// index = 0 -> erste Zeile -> actual index = 0<br/>
		/// index = 1 -> zweite Zeile -> actual index = 1<br/>
		/// index = 2 -> dritte Zeile -> actual index = 2
		/// </summary>
		public List<Cell> get_row(int index)
		{
			// Index is 1-based, so get_row(1) is the first row. Columns with empty lists are
			// skipped, so a table without rows yields an empty list.
			var cells = new List<Cell>();
			foreach (List<Cell> cel in _Cells)
			{
				if (cel.Count > 0)
				{
					cells.Add(cel[index - 1]);
				}
			}

			return cells;
		}

		/// <summary>
		/// Liefert die derzeitige Zeilenanzahl zurück.
		/// </summary>
		public int row_count => _Cells[0].Count;

		/// <summary>
		/// Legt die Zeilenhöhe für die aktuelle Zeile fest.
		/// 1cm = 6pt = 5mm = 0.5cm
		/// </summary>
		public double row_height { set => set_row_height(_current_row, value); }

		/// <summary>
		/// Legt die Zeilenhöhe für eine bestimmte Zeile fest.
		/// </summary>
		public void set_row_height(int index, double height)
		{
			// Index is 1-based. Above the row count it throws ArgumentException, and 0 or less
			// throws from the list itself.
			if (index > _row_height_list.Count)
			{
				throw new ArgumentException("Ungültige Zeile angesprochen", "Table");
			}

			_row_height_list[index - 1] = height;
		}

		/// <summary> setzt die Zeilenhöhen aller Zeilen </summary>
		public double row_height_for_all
		{
			set
			{
				// Changes existing rows only; rows added later still get default_row_height.
				for (int i = 0; i < _row_height_list.Count; i++)
				{
					_row_height_list[i] = value;
				}
			}
		}

		/// <summary>
		/// Liefert alle Zellen der Tabelle zurück.
		/// </summary>
		public List<Cell> all
		{
			get
			{
				// Column-major order: all cells of column 1 from top to bottom, then those of
				// column 2, and so on.
				var cells = new List<Cell>();
				foreach (List<Cell> cel in _Cells)
				{
					foreach (Cell cell in cel)
					{
						cells.Add(cell);
					}
				}

				return cells;
			}
		}

		/// <summary>
		/// Liefert eine spezielle Zelle zurück.
		/// </summary>
		public Cell get_cell(int X) => _Cells[X - 1][_current_row - 1];

#pragma warning disable SA1204 // Static elements should appear before instance elements
		public List<Cell> get_cells(params int[] values)
#pragma warning restore SA1204 // Static elements should appear before instance elements
		{
			var ret = new List<Cell>();
			// Each value is a 1-based column of the current row; cells come back in argument
			// order.
			Array.ForEach(values, x => ret.Add(_Cells[x - 1][_current_row - 1]));
			return ret;
		}

		/// <summary>
		/// Liefert eine spezielle Zelle zurück.
		/// </summary>
		public Cell get_cell(int X, int Y) => _Cells[X - 1][Y - 1];

		#endregion
#pragma warning disable SA1202 // Elements should be ordered by access
		public void Draw()
#pragma warning restore SA1202 // Elements should be ordered by access
		{
			// Default options with -1 for both headline colours, which Draw(optionen) turns into
			// colours through XColorConverter.
			DWrapperOptions wrapperOptions = new DWrapperOptions
			{
				DruckUeberschriftFarbe = -1,
				DruckUeberschriftHintergrund = -1,
			};
			Draw(wrapperOptions);
		}

		/// ---------------------------------------------
		/// Verarbeitet die Zellen und erstellt die Tabelle.
		/// ---------------------------------------------
		public void Draw(DWrapperOptions optionen, bool druckeBorder = true)
#pragma warning restore SA1201 // Elements should appear in the correct order
		{
			// The theme picks the default text colour. _draw_border follows the argument, so a
			// constructor's border setting does not outlast a Draw call.
			DefaultTextColorCells = optionen.UseBlueTheme ? XColors.White : XColors.Black;
			_draw_border = druckeBorder;

			if (debug_mode)
			{
				// Advances the static colour red, green, blue, cyan, dark magenta and back to red,
				// one step per Draw. It then flags borders on every cell through the list's
				// borders method.
				switch (debug_mode_color_borders)
				{
					case Color r when r == XColors.Red:
						debug_mode_color_borders = XColors.Green;
						break;
					case Color green when green == XColors.Green:
						debug_mode_color_borders = XColors.Blue;
						break;
					case Color blue when blue == XColors.Blue:
						debug_mode_color_borders = XColors.Cyan;
						break;
					case Color cyan when cyan == XColors.Cyan:
						debug_mode_color_borders = XColors.DarkMagenta;
						break;
					case Color red when red == XColors.DarkMagenta:
						debug_mode_color_borders = XColors.Red;
						break;
				}

				all.borders(5);
			}

			// Option values become colours; the blue theme replaces the background with a fixed
			// ARGB colour.
			Color ueberschriftFarbe = XColorConverter.ConvertColor(optionen.DruckUeberschriftFarbe);
			Color ueberschriftFarbeHintergrund = XColorConverter.ConvertColor(optionen.DruckUeberschriftHintergrund);

			if (optionen.UseBlueTheme)
			{
				ueberschriftFarbeHintergrund = XColor.FromArgb(111, 55, 0, 0);
			}

			// Without a border, the headline text takes the value that would have been the band
			// colour, and the band stays transparent and unframed.
			if (_draw_border)
			{
				DrawBorder(ueberschriftFarbe, ueberschriftFarbeHintergrund, optionen.DruckBorder, optionen.DruckUeberschriftGanzeSeite);
			}
			else
			{
				ueberschriftFarbe = ueberschriftFarbeHintergrund;
				ueberschriftFarbeHintergrund = XColors.Transparent;
				DrawBorder(ueberschriftFarbe, ueberschriftFarbeHintergrund, false, false);
			}

			// Runs before any cell is placed because it moves _pos.Y. The offset restarts at 0.7
			// on each call, so repeated Draw calls do not accumulate. Example: requiredHeight 0.5
			// moves _pos.Y by +0.15 and sets _get_height_offset to 0.7 − 0.5 − 0.35 = −0.15, which
			// GetHeight subtracts, adding 0.15.
			if (_headline != "" && _auto_adjust_start_height)
			{
				_get_height_offset = _default_get_height_offset;
				DrawingArea_NEU da = new DrawingArea_NEU(
					new Rect(new Point(_pos.X, _pos.Y), new Point(_pos.X + _width, _pos.Y + 20)),
					_drawer,
					DrawingArea_NEU.eOrientation.top_bottom);
				double pageWidth = isQuerformat
					? PdfConstants.page_width_quer
						- PdfConstants.distance_border_right
						- PdfConstants.distance_border_left
					: PdfConstants.page_width
						- PdfConstants.distance_border_right
						- PdfConstants.distance_border_left;
				double requiredHeight = da.get_required_height(_headline, pageWidth);
				_pos.Y += requiredHeight;
				_pos.Y -= 0.35;
				_get_height_offset -= requiredHeight;
				_get_height_offset -= 0.35;
			}

			// The mode offset is added to each cell's existing y_text_offset on every Draw call.
			if (stammdaten_modus)
			{
				foreach (Cell cel in all)
				{
					cel.y_text_offset += stammdaten_modus_y_offset;
				}
			}
			else if (sv_rechengroessen_modus)
			{
				foreach (Cell cel in all)
				{
					cel.y_text_offset += sv_rechengroessen_modus_y_offset;
				}
			}

			// Preprocessor
			foreach (List<Cell> cells in _Cells)
			{
				foreach (Cell cell in cells)
				{
					if (cell.text == null)
					{
						continue;
					}

					// The width measurements below use this cell's font.
					_drawer.TextFont = cell.font;

					// SPLITT: Trennen von langen Wörtern bevor sie die Breite überschreiten bzw. abhängig von der Schriftbreite
					if (cell.allow_split_words)
					{
						string cellText = cell.text;
						bool loop;
						do
						{
							loop = false;
							string[] words = cellText.Split(new[] { ' ', '\n', '\r', '\t' });
							foreach (string word in words)
							{
								double word_width = _drawer.MeasureTextWidth(word);
								// Words wider than the cell and longer than two characters are cut
								// in half with a hyphen. The loop repeats until no word is too
								// wide, and words of two characters or fewer are never cut, which
								// ends it. Example: a seven-letter word becomes its first three
								// letters plus '-' and a space, followed by its last four letters.
								if (word_width > cell.width && word.Length > 2)
								{
									string erste_haelfte = word.Substring(0, (word.Length / 2)) + "-";
									int index = word.Length - 1 - ((word.Length / 2) - 1);
									string zweite_haelfte = word.Substring(word.Length / 2, index);

									// string.Replace changes every occurrence of the word in the
									// text, including occurrences inside longer words.
									cellText = cellText.Replace(word, erste_haelfte + " " + zweite_haelfte);
									loop = true;
								}
							}
						}
						while (loop);

						cell.text = cellText;
					}

					// COMBINED: Zusammenfügen von Satzteilen am Zeilenende bevor die Box verlassen wird
					if (cell.allow_combine_words)
					{
						string cellText = cell.text;
						bool loop;
						do
						{
							loop = false;

							string[] words = cellText.Split(new[] { ' ', '\n', '\r', '\t' });
							for (int i = 0; i < words.Length; i++)
							{
								string word = words[i];
								// A hyphen-ended word is joined with the following word, without
								// the hyphen, when the result is narrower than the cell. Only a
								// pair separated by one space matches, and the loop ends after a
								// pass that changes nothing. Example: 'Abc- defg' becomes
								// 'Abcdefg' if that fits.
								if (word.EndsWith("-") && i < words.Length - 1)
								{
									string nextWord = words[i + 1];
									string newWord = word.Substring(0, word.Length - 1) + nextWord;

									double newWordWidth = _drawer.MeasureTextWidth(newWord);
									if (newWordWidth < cell.width)
									{
										string replacedText = cellText.Replace(word + " " + nextWord, newWord);
										if (replacedText != cellText)
										{
											cellText = replacedText;
											loop = true;
										}
									}
								}
							}
						}
						while (loop);

						cell.text = cellText;
					}
				}
			}

			// END: Preprocessor

			// original_row_height_list enthält jetzt die originalen (alten), reale die neuberechneten row_heights...
			original_row_height_list = new List<double>(_row_height_list);
			// Raises heights in place and, unlike GetHeight, keeps them for the drawing below. The
			// snapshot taken just before lets DrawCell tell which rows grew.
			RecalculateRowHeights();

			int rows_count = row_count;
			double calc_height = 0;
			double calc_width = 0;
			int iIndexColWidt = 0;

			// mögliche Rects zusammenfügen

			{
				int iIndexCell;
				_rectHelpers.Clear();
				// One rectangle per non-white cell: it starts at its column's left edge and covers
				// the cell's width and the row's height.
				for (int iIndexRow = 0; iIndexRow < rows_count; iIndexRow++)
				{
					var rowCells = get_row(iIndexRow + 1);
					iIndexColWidt = 0;
					calc_width = 0;
					foreach (Cell cell in rowCells)
					{
						if (cell.bg_color != XColors.White)
						{
							_rectHelpers.Add(new RectHelper(
								new Point(_pos.X + calc_width, _pos.Y + calc_height),
								new Point(_pos.X + calc_width + cell.width, _pos.Y + calc_height + _row_height_list[iIndexRow]),
								cell.bg_color));
						}

						calc_width += _col_width_list[iIndexColWidt];
						iIndexColWidt += 1;
					}

					calc_height += _row_height_list[iIndexRow];
				}

				// Three passes reduce the rectangles before filling. Neighbours in a row with the
				// same colour, top and bottom are joined left to right. Stacked ones with the same
				// colour and x-range are joined next. Rectangles lying wholly inside a
				// same-coloured one are dropped. Example: grey cells spanning x 0–3 and 3–5 in one
				// row become one rectangle 0–5.
				if (_rectHelpers.Count > 0)
				{
					// XX
					// YY

					for (iIndexCell = _rectHelpers.Count - 1; iIndexCell > 0; iIndexCell--)
					{
						for (int iIndexOldCell = iIndexCell - 1; iIndexOldCell >= 0; iIndexOldCell--)
						{
							// Horizontal join: the earlier rectangle's right edge meets the later
							// one's left edge.
							if (
								_rectHelpers[iIndexOldCell].BgColor == _rectHelpers[iIndexCell].BgColor &&
								_rectHelpers[iIndexOldCell].P1.Y == _rectHelpers[iIndexCell].P1.Y &&
								_rectHelpers[iIndexOldCell].P2.Y == _rectHelpers[iIndexCell].P2.Y &&
								_rectHelpers[iIndexOldCell].P2.X == _rectHelpers[iIndexCell].P1.X)
							{
								_rectHelpers[iIndexOldCell].P2 = _rectHelpers[iIndexCell].P2;
								_rectHelpers.RemoveAt(iIndexCell);
								iIndexCell--;
							}
						}
					}

					// X
					// X
					for (iIndexCell = _rectHelpers.Count - 1; iIndexCell > 0; iIndexCell--)
					{
						for (int iIndexOldCell = iIndexCell - 1; iIndexOldCell >= 0; iIndexOldCell--)
						{
							// Vertical join: same left and right edges, and the earlier
							// rectangle's bottom meets the later one's top.
							if (
								_rectHelpers[iIndexOldCell].BgColor == _rectHelpers[iIndexCell].BgColor &&
								_rectHelpers[iIndexOldCell].P1.X == _rectHelpers[iIndexCell].P1.X &&
								_rectHelpers[iIndexOldCell].P2.X == _rectHelpers[iIndexCell].P2.X &&
								_rectHelpers[iIndexOldCell].P2.Y == _rectHelpers[iIndexCell].P1.Y)
							{
								_rectHelpers[iIndexOldCell].P2 = _rectHelpers[iIndexCell].P2;
								_rectHelpers.RemoveAt(iIndexCell);
								iIndexCell--;
							}
						}
					}

					// noch innere Rects erlauben (top)... noch nicht getestet
					for (iIndexCell = _rectHelpers.Count - 1; iIndexCell > 0; iIndexCell--)
					{
						for (int iIndexOldCell = iIndexCell - 1; iIndexOldCell >= 0; iIndexOldCell--)
						{
							// Containment: the later rectangle lies wholly inside the earlier one
							// of the same colour.
							if (
								_rectHelpers[iIndexOldCell].BgColor == _rectHelpers[iIndexCell].BgColor &&
								_rectHelpers[iIndexCell].P1.X >= _rectHelpers[iIndexOldCell].P1.X &&
								_rectHelpers[iIndexCell].P1.Y >= _rectHelpers[iIndexOldCell].P1.Y &&
								_rectHelpers[iIndexCell].P2.X <= _rectHelpers[iIndexOldCell].P2.X &&
								_rectHelpers[iIndexCell].P2.Y <= _rectHelpers[iIndexOldCell].P2.Y)
							{
								_rectHelpers.RemoveAt(iIndexCell);
								iIndexCell--;
							}
						}
					}

					// create drawer
					var pdfdrawer = new DrawingArea_NEU(new Rect(0, 0, 999.9, 999.9), _drawer, DrawingArea_NEU.eOrientation.top_bottom);

					// The drawing area starts at the origin, so rectangle coordinates are used as
					// they are.
					for (int iIndexRect = 0; iIndexRect < _rectHelpers.Count; iIndexRect++)
					{
						pdfdrawer.ChangeColor(_rectHelpers[iIndexRect].BgColor, _rectHelpers[iIndexRect].BgColor);
						pdfdrawer.DrawFilledRect(
							new XRect(
								_rectHelpers[iIndexRect].P1.X,
								_rectHelpers[iIndexRect].P1.Y,
								_rectHelpers[iIndexRect].Width,
								_rectHelpers[iIndexRect].Height),
							XLinearGradientMode.Vertical);
					}
				}
			}

			// Cells are drawn column by column, with each row's Y advanced by its recalculated
			// height. Borders only become line segments at this point.
			calc_height = 0;
			calc_width = 0;
			calc_height = 0;
			iIndexColWidt = 0;

			_lineHelpers.Clear();

			foreach (List<Cell> cells in _Cells)
			{
				int i = 0;
				foreach (Cell cell in cells)
				{
					// Both the raised and the original row height are passed, so DrawCell can
					// decide on vertical alignment.
					DrawCell(new Point(_pos.X + calc_width, _pos.Y + calc_height), cell, _row_height_list[i], original_row_height_list[i]);
					calc_height += _row_height_list[i];
					i++;
				}

				calc_width += _col_width_list[iIndexColWidt];
				iIndexColWidt += 1;
				calc_height = 0;
			}

			// combine complete horizontal or vertical lines
			// gleiche Liniendicke und ein Punkt ist gleich...
			{
				int iIndexLine, iIndexOldLine;

				// exact the same lines, remove one
				for (iIndexLine = _lineHelpers.Count - 1; iIndexLine > 0; iIndexLine--)
				{
					for (iIndexOldLine = iIndexLine - 1; iIndexOldLine >= 0; iIndexOldLine--)
					{
						// Exact duplicates with the same pen thickness are dropped, such as one
						// cell's right edge and its neighbour's left edge when the widths match.
						if (
							_lineHelpers[iIndexOldLine].PenThickness == _lineHelpers[iIndexLine].PenThickness &&
							_lineHelpers[iIndexOldLine].P1 == _lineHelpers[iIndexLine].P1 &&
							_lineHelpers[iIndexOldLine].P2 == _lineHelpers[iIndexLine].P2)
						{
							_lineHelpers.RemoveAt(iIndexLine);
							iIndexLine--;
						}
					}
				}

				// X
				// X
				for (int iIndexMultiPass = 0; iIndexMultiPass < 2; iIndexMultiPass++)
				{
					// Two passes join chains: a later segment that starts where an earlier one
					// ends is absorbed when both run along the same x or y. Example: (0,1)–(3,1)
					// and (3,1)–(5,1) with equal thickness become (0,1)–(5,1).
					for (iIndexLine = _lineHelpers.Count - 1; iIndexLine > 0; iIndexLine--)
					{
						for (iIndexOldLine = iIndexLine - 1; iIndexOldLine >= 0; iIndexOldLine--)
						{
							if (
								_lineHelpers[iIndexOldLine].PenThickness == _lineHelpers[iIndexLine].PenThickness &&
								_lineHelpers[iIndexOldLine].P2 == _lineHelpers[iIndexLine].P1)
							{
								if (_lineHelpers[iIndexOldLine].P1.X == _lineHelpers[iIndexLine].P2.X ||
									_lineHelpers[iIndexOldLine].P1.Y == _lineHelpers[iIndexLine].P2.Y)
								{
									_lineHelpers[iIndexOldLine].P2 = _lineHelpers[iIndexLine].P2;
									_lineHelpers.RemoveAt(iIndexLine);
									iIndexLine--;
								}
							}
						}
					}
				}
			}

			// draw lines
			var linePdfdrawer = new DrawingArea_NEU(new Rect(0, 0, 999.9, 999.9), _drawer, DrawingArea_NEU.eOrientation.top_bottom);
			linePdfdrawer.ChangeColor(_options.UseBlueTheme ? XColors.White : XColors.Black);
			// Each segment is drawn with its own pen thickness, and the drawer's previous
			// thickness is restored at the end.
			double old_pen_thickness = _drawer.PenThickness;
			for (int i = 0; i < _lineHelpers.Count; i++)
			{
				_drawer.PenThickness = _lineHelpers[i].PenThickness;
				if (debug_mode)
				{
					linePdfdrawer.ChangeColor(debug_mode_color_borders);
					linePdfdrawer.DrawLine(_lineHelpers[i].P1, _lineHelpers[i].P2);
					linePdfdrawer.ChangeColor(_options.UseBlueTheme ? XColors.White : XColors.Black);
				}
				else
				{
					// BorderColor applies outside debug mode; debug mode uses the cycling colour
					// instead.
					linePdfdrawer.ChangeColor(BorderColor);
					linePdfdrawer.DrawLine(_lineHelpers[i].P1, _lineHelpers[i].P2);
					linePdfdrawer.ChangeColor(XColors.Black);
				}
			}

			_drawer.PenThickness = old_pen_thickness;
		}

		public double GetHeight(int tillRowNumber = -1)
		{
			// Falls der Zellinhalt nachträglich so verändert wird, dass die Row-Height
			// bereits bei Zelleninhaltsgenerierung expandiert wurde, so wird diese Zeile hier skipped.
			int multiPassExpandingRecalculationSkipCount = 0;
			for (int i = 0; i <= original_row_height_list.Count - 1; i++)
			{
				multiPassExpandingRecalculationSkipCount++;
			}

			for (int i = 0; i <= _row_height_list.Count - 1; i++)
			{
				if (i > multiPassExpandingRecalculationSkipCount)
				{
					original_row_height_list.Add(_row_height_list[i]);
				}
			}

			// Takes a snapshot, raises heights to fit the current texts, sums them, then restores
			// the snapshot. The result includes text growth, but the stored heights stay
			// unchanged. Word splits written into cell texts do stay.
			original_row_height_list = new List<double>(_row_height_list);
			RecalculateRowHeights();

			double height = 0;
			// Whole table: all rows plus 1. Example: heights 0.5 and 0.8 give 2.3.
			if (tillRowNumber == -1)
			{
				foreach (double heig in _row_height_list)
				{
					height += heig;
				}

				height += 1;
			}
			else
			{
				// Partial: rows before tillRowNumber plus _distance_border. Example: tillRowNumber
				// 2 with a first row of 0.5 gives 1.0.
				for (int i = 1; i <= tillRowNumber - 1; i++)
				{
					height += _row_height_list[i - 1];
				}

				height += _distance_border;
			}

			_row_height_list = new List<double>(original_row_height_list);

			// Matches the constructor's shift: tables without a headline, or with auto adjustment,
			// subtract _get_height_offset.
			if (_headline == "")
			{
				height -= _get_height_offset;
			}
			else if (_auto_adjust_start_height)
			{
				height -= _get_height_offset;
			}

			if (stammdaten_modus)
			{
				height += stammdaten_modus_y_offset;
			}
			else if (sv_rechengroessen_modus)
			{
				height += sv_rechengroessen_modus_y_offset;
			}

			// Counts the amount DrawBorder adds to _pos.Y. Example: a table measuring 2.3 with a
			// headline returns 2.6.
			if (!string.IsNullOrEmpty(_headline))
			{
				height += extraOffsetHoehereHeadline;
			}

			return height;
		}

		/// <summary>
		/// Each row height is raised to the tallest text of any cell in that row: the text height
		/// plus padding on both sides. Heights are never lowered. MIRINIAWorkaround cells do not change
		/// _row_height_list. Their heights only go into a local list that is thrown away.
		/// </summary>
		private void RecalculateRowHeights()
		{
			// row_height anpassen sobald die höhe nicht mehr in bereits berechnete row_height passt.
			// zusätzlich wird jeder zeile bzw. höhe bzw. index die anzahl der benötigten Zeilen benötigt.
			var row_heights = new List<int>();
			var mirinia_row_heights = new List<double>();
			foreach (List<Cell> cells in _Cells)
			{
				// index is the 0-based row within the column; cells without text only advance it.
				int index = 0;
				foreach (Cell cell in cells)
				{
					if (cell.text == null)
					{
						index++;
						continue;
					}

					// SPLITT: Trennen von langen Wörtern bevor sie die Breite überschreiten bzw. abhängig von der Schriftbreite
					if (cell.allow_split_words)
					{
						// Same hyphen splitting as in Draw, repeated here so GetHeight measures
						// the split text; the result is written back to the cell.
						string cellText = cell.text;
						bool loop;
						do
						{
							loop = false;
							string[] words = cellText.Split(new[] { ' ', '\n', '\r', '\t' });
							foreach (string word in words)
							{
								double word_width = _drawer.MeasureTextWidth(word);
								if (word_width > cell.width && word.Length > 2)
								{
									string erste_haelfte = word.Substring(0, (word.Length / 2)) + "-";
									int rindex = word.Length - 1 - ((word.Length / 2) - 1);
									string zweite_haelfte = word.Substring(word.Length / 2, rindex);

									cellText = cellText.Replace(word, erste_haelfte + " " + zweite_haelfte);
									loop = true;
								}
							}
						}
						while (loop);

						cell.text = cellText;
					}

					double width;

					// A non-zero text_width overrides the cell width for wrapping.
					width = cell.width;
					if (cell.text_width != 0)
					{
						width = cell.text_width;
					}

					_drawer.TextFont = cell.font;
					_drawer.LineSpacingFactor = cell.LineSpacingFactor.HasValue ? cell.LineSpacingFactor.Value : DefaultLineSpacingFactor;
					// Example: padding 0.1 and text 0.6 high need 0.8. A row at the default 0.5
					// becomes 0.8, while a row already at 1.0 stays at 1.0.
					double required_height = 2 * cell.padding + get_required_height(cell, width - (2 * cell.padding));
					if (required_height > _row_height_list[index])
					{
						if (!cell.MIRINIAWorkaround)
						{
							_row_height_list[index] = required_height;
						}
						else
						{
							if (!row_heights.Contains(index))
							{
								mirinia_row_heights.Add(required_height);
								row_heights.Add(index);
							}

							if (required_height > mirinia_row_heights.Last())
							{
								mirinia_row_heights[mirinia_row_heights.Count - 1] = required_height;
							}
						}
					}

					index++;
				}
			}
		}

		private double get_required_height(Cell cell, double max_width)
		{
			// Icon cells get a fixed height instead of a measurement. Other text is measured
			// wrapped at max_width with the drawer's current font and line spacing.
			if (cell.IsFipoFontImage)
			{
				return 0.1;
			}
			else if (cell.IsFontAwesomeImage)
			{
				return 0.18;
			}
			else
			{
				return DrawingArea_NEU.get_required_height(cell.text, max_width, _drawer).Item1;
			}
		}

		public double DefaultLineSpacingFactor
		{
			get => _DefaultLineSpacingFactor;
			set
			{
			}
		}

		private void DrawCell(Point pos, Cell cell, double height, double originalHeight)
		{
			// Zero-width cells draw nothing at all, including borders and legend marks.
			if (cell.width == 0)
			{
				return;
			}

			// Text
			if (cell.text != null)
			{
				_drawer.TextFont = cell.font;
				_drawer.LineSpacingFactor = cell.LineSpacingFactor.HasValue ? cell.LineSpacingFactor.Value : DefaultLineSpacingFactor;
				double width;

				width = cell.width;
				if (cell.text_width != 0)
				{
					width = cell.text_width;
				}

				// This split measures against the text width, which can differ from the cell width
				// used in Draw and RecalculateRowHeights.
				if (cell.allow_split_words)
				{
					string cellText = cell.text;
					bool loop;
					do
					{
						loop = false;
						string[] words = cellText.Split(new[] { ' ', '\n', '\r', '\t' });
						foreach (string word in words)
						{
							double word_width = _drawer.MeasureTextWidth(word);
							if (word_width > width && word.Length > 2)
							{
								string erste_haelfte = word.Substring(0, (word.Length / 2)) + "-";
								int rindex = word.Length - 1 - ((word.Length / 2) - 1);
								string zweite_haelfte = word.Substring(word.Length / 2, rindex);

								cellText = cellText.Replace(word, erste_haelfte + " " + zweite_haelfte);
								loop = true;
							}
						}
					}
					while (loop);

					cell.text = cellText;
				}

				double required_height = 2 * cell.padding + get_required_height(cell, width - (2 * cell.padding));
				double pos_start = 0;
				// Vertical alignment applies only to rows that were raised above their original
				// height and still have room left; all other text starts at the top. Example:
				// height 1.2, original 0.5, required 0.8: center starts 0.2 down, bottom 0.4 down.
				if (height > originalHeight && height > required_height && cell.v_alignment == VAlignment.center)
				{
					pos_start = (height - required_height) * 0.5;
				}
				else if (height > originalHeight && height > required_height && cell.v_alignment == VAlignment.bottom)
				{
					pos_start = height - required_height;
				}

				// Workaround Zeichenfläche für Zelleninhalt von grundauf vergrößern (niemals Schnitt)
				{
					// Text area is the cell inset by padding on every side, shifted by x_offset
					// and by the alignment start.
					var rectangle = new Rect(
						new Point(pos.X + cell.x_offset + cell.padding, pos.Y + pos_start + cell.padding),
						new Point(pos.X + cell.x_offset + cell.width - cell.padding, pos.Y + height - cell.padding));
					if (rectangle.Height != 0 && rectangle.Width != 0)
					{
						var drawingarea = new DrawingArea_NEU(rectangle, _drawer, DrawingArea_NEU.eOrientation.top_bottom);

						// horizontale Ausrichtung des Textes, Drucker-Ränder sind kleiner als vorher -> verschiebung im Ganzen
						// nötig
						switch (cell.h_alignment)
						{
							case HAlignment.left:
								drawingarea.SetParagraphAlignment(XParagraphAlignment.Left);
								break;
							case HAlignment.center:
								drawingarea.SetParagraphAlignment(XParagraphAlignment.Center);
								break;
							case HAlignment.right:
								drawingarea.SetParagraphAlignment(XParagraphAlignment.Right);
								break;
							default:
								throw new Exception("table.cs / draw_Cell / Problem mit horizontaler Ausrichtung!");
						}

						// The previous text colour is restored after the cell is drawn.
						XColor old_col = drawingarea.TextColor;
						drawingarea.TextColor = cell.fg_color;
						var text_rect = new Rect(
							0,
							0 + cell.y_text_offset,
							width - (2 * cell.padding),
							height);
						// Without custom line spacing the text is drawn as one block. Otherwise
						// the wrapped lines are drawn one by one, line i at y_text_offset + i ×
						// (height of 'X' + ExtraDistanceBetweenLines).
						if (cell.LineSpacingFactor == null && DefaultLineSpacingFactor == 1)
						{
							// initial default draw/ua
							drawingarea.DrawTextBlock(text_rect, cell.text);
						}
						else
						{
							var required_height_increase = DrawingArea_NEU.get_required_height(cell.text, width - (2 * cell.padding), _drawer).Item2;
							double LineHeight = DrawingArea_NEU.get_required_height("X", 10, _drawer).Item1;

							// line increase...
							for (int i = 0; i < required_height_increase.Count; i++)
							{
								string cstring = required_height_increase[i];
								var text_rect_increase = new Rect(
									0,
									cell.y_text_offset + (LineHeight * i) + (i * _drawer.ExtraDistanceBetweenLines),
									width - (2 * cell.padding),
									LineHeight);

								// Logo cells draw an image looked up from the cell text and return
								// at once, so no borders or legend marks are recorded for them. If
								// no logo file name comes back, the text line is drawn instead.
								if (cell.IsVersicherungslogo)
								{
									string logofile = VersicherungLogoHelper.GesellschaftsLogoDruck(cell.text, 48, 0, false, false);

									// Die innere Druckroutine muss wissen, an welcher Stelle sie sucht. Wir suchen aber
									// im Ressourcen-
									// Assembly für das Installationsprogramm (Die Ressourcen müssen embedded sein).
									// Auf älteren Windows-Versionen wird dies sonst nicht gefunden.
									if (!string.IsNullOrWhiteSpace(logofile))
									{
										// In jedem Fall bekommen wir die Gesamtanwendung, beinhalted auch die .exe.
										// Wenn wir diese Instanz direkt für die Anfrage nutzen, wird auf älteren Windows-Versionen
										// die Ressource nicht gefunden
										Assembly application = Assembly.GetEntryAssembly();

										// wir schlagen alle geladener Libraries nach,
										// bis die richtige dabei ist, die wir dann nutzen.
										foreach (Assembly ass in AppDomain.CurrentDomain.GetAssemblies())
										{
											// Takes the first loaded assembly whose full name
											// contains the resource library name. If none matches,
											// application ends as the last assembly enumerated.
											application = ass;
											if (application.FullName.Contains("Finanzplaner.Ressourcen"))
											{
												application = ass;
												break;
											}
										}

										// Resource name: files starting with 'Banken' sit directly
										// under the image folder, others under 'Gesellschaften.',
										// and '/' becomes '.'. Example: 'Banken/x.png' gives
										// Finanzplaner.Ressourcen.Bilder.Banken.x.png.
										string path = "Finanzplaner.Ressourcen.Bilder.";
										if (logofile.StartsWith("Banken"))
										{
											path += logofile;
										}
										else
										{
											path = path + "Gesellschaften." + logofile;
										}

										path = path.Replace("/", ".");
										FpImage img;
										img = FpImage.FromManifestResourceStream(application, path);

										double skalierung = img.XUnitHeight / 940.0;
										// Scale 31 / XUnitHeight, so image height times scale is
										// 31. The image is drawn only when its bitmap loaded.
										skalierung = 31.0 / img.XUnitHeight;
										if (img.Bitmap != null)
										{
											_drawer.DrawImage(img, pos.X + cell.x_offset, pos.Y + cell.y_text_offset, skalierung);
										}

										return;
									}
								}

								drawingarea.DrawTextBlock(text_rect_increase, cstring);
							}
						}

						drawingarea.TextColor = old_col;
					}
				}
			}

			// Balken
			else if (cell.IsProzentBalken)
			{
				var rectangle = new Rect(
					new Point(pos.X + cell.x_offset, pos.Y + (height / 2) - 0.2),
					new Point(pos.X + cell.x_offset + cell.width, pos.Y + (height / 2) + 0.2));
				// The band is 0.4 high, centred on half the default row height rather than on the
				// actual row height.
				rectangle = new Rect(
					new Point(pos.X + cell.x_offset, pos.Y + (_default_row_height / 2) - 0.2),
					new Point(pos.X + cell.x_offset + cell.width, pos.Y + (_default_row_height / 2) + 0.2));
				var drawingarea = new DrawingArea_NEU(
					rectangle,
					_drawer,
					DrawingArea_NEU.eOrientation.top_bottom);

				// Drawing area ist virtuell 1x1
				drawingarea.SetVirtualSize(1, 1, false);

				// In the 1×1 virtual area the bar runs from 0.1 to 0.9 across and from 0.3 to 0.7
				// down, and the left part takes ProzentBalkenValue of that width. Example: 0.5
				// fills 0.1–0.5 in the left colour and 0.5–0.9 in the right.
				double yoffset = 0.1;
				double height_proz = 0.3;
				double width_proz = 1 - (2 * yoffset);

				// Grey bars set the value on the cell itself to 0 and draw the whole width light
				// grey.
				if (cell.isProzentBalkenGrau)
				{
					cell.ProzentBalkenValue = 0;
				}

				double width_1 = cell.ProzentBalkenValue * width_proz;

				var left = new Rect(new Point(yoffset, height_proz), new Point(yoffset + width_1, 1 - height_proz));

				var right = new Rect(new Point(yoffset + width_1, height_proz), new Point(1 - yoffset, 1 - height_proz));

				if (!cell.isProzentBalkenGrau)
				{
					drawingarea.ChangeColor(cell.ProzentbalkenColorLeft, cell.ProzentbalkenColorLeft);
					drawingarea.DrawFilledRect(left, XLinearGradientMode.Vertical);
				}

				if (cell.isProzentBalkenGrau)
				{
					drawingarea.ChangeColor(XColors.LightGray, XColors.LightGray);
					drawingarea.DrawFilledRect(right, XLinearGradientMode.Vertical);
				}
				else
				{
					drawingarea.ChangeColor(cell.ProzentbalkenColorRight, cell.ProzentbalkenColorRight);
					drawingarea.DrawFilledRect(right, XLinearGradientMode.Vertical);
				}
			}

			// FIPO checkboxes
			else if (cell.IsCheckbox)
			{
				double lx = pos.X + cell.x_offset;
				double ly = pos.Y;
				double wx = cell.width;
				double wy = _default_row_height;

				var da = new DrawingArea_NEU(new Rect(new Point(lx, ly), new Point(lx + wx, ly + wy)), _drawer, DrawingArea_NEU.eOrientation.top_bottom);

				// Square with side min(width, default row height) minus padding, centred in the
				// cell. Example: width 1.0, row 0.5, padding 0.1 give side 0.4 at x offset 0.35
				// and y offset 0.1.
				double side = Math.Min(wx - cell.padding, wy - cell.padding);
				double offsetX = (cell.padding / 2) + ((wx - side) / 2);
				double offsetY = (cell.padding / 2) + ((wy - side) / 2);

				var rect = new Rect(
					new Point(offsetX, offsetY),
					new Point(offsetX + side, offsetY + side)
				);
				da.PenColor = XColors.Black;
				if (_options.UseBlueTheme)
				{
					da.PenColor = XColors.White;
				}

				da.DrawBorderedRect(rect, XLinearGradientMode.Vertical);
			}

			// falls border gezeichnet werden soll
			// v 1.1.0
			if (cell.b_top || cell.b_right || cell.b_left || cell.b_bottom || cell.second_b_bottom || cell.second_b_top)
			{
				// Segments are only recorded here; Draw merges and draws them after all cells.
				// Second lines sit double_boder_distance above the top edge or below the bottom
				// edge.
				if (cell.b_top)
				{
					_lineHelpers.Add(new LineHelper(new Point(pos.X, pos.Y + y_border_offset), new Point(pos.X + cell.width, pos.Y + y_border_offset), cell.border_width));
				}

				if (cell.second_b_top)
				{
					_lineHelpers.Add(new LineHelper(new Point(pos.X, pos.Y + y_border_offset - PdfConstants.double_boder_distance), new Point(pos.X + cell.width, pos.Y + y_border_offset - PdfConstants.double_boder_distance), cell.border_width));
				}

				if (cell.b_bottom)
				{
					_lineHelpers.Add(new LineHelper(new Point(pos.X, pos.Y + height + y_border_offset), new Point(pos.X + cell.width, pos.Y + height + y_border_offset), cell.border_width));
				}

				if (cell.second_b_bottom)
				{
					_lineHelpers.Add(new LineHelper(new Point(pos.X, pos.Y + height + y_border_offset + PdfConstants.double_boder_distance), new Point(pos.X + cell.width, pos.Y + height + y_border_offset + PdfConstants.double_boder_distance), cell.border_width));
				}

				if (cell.b_left)
				{
					_lineHelpers.Add(new LineHelper(new Point(pos.X, pos.Y + y_border_offset), new Point(pos.X, pos.Y + height + y_border_offset), cell.border_width));
				}

				if (cell.b_right)
				{
					_lineHelpers.Add(new LineHelper(new Point(pos.X + cell.width, pos.Y + y_border_offset), new Point(pos.X + cell.width, pos.Y + height + y_border_offset), cell.border_width));
				}
			}

			// Indikator
			if (cell.DrawLegendLine || cell.DrawLegendRect)
			{
				// Marker 0.2 wide from the cell's left edge, 0.2 high for a rectangle or 0.06 for
				// a line, centred on the row's middle and drawn in the cell's text colour.
				double width = (cell.DrawLegendRect ? 0.2 : 0.06) / 2;
				double r_width = 0.1;
				double x = pos.X + r_width;
				double y = pos.Y + (height / 2);

				var drawingarea = new DrawingArea_NEU(
					new Rect(0, 0, 999.9, 999.9),
					_drawer,
					DrawingArea_NEU.eOrientation.top_bottom);
				drawingarea.ChangeColor(cell.fg_color, cell.fg_color);

				double x1 = x - r_width;
				double y1 = y - width;
				double x2 = x + r_width;
				double y2 = y + width;

				drawingarea.DrawFilledRect(
					new XRect(
						new XPoint(x1, y1),
						new XPoint(x2, y2)),
					XLinearGradientMode.Vertical);
				drawingarea.ChangeColor(XColors.White, XColors.White);
			}
		}

		#region Abschnitt
		public double draw_with_pagebreak_registrierung(Action drawSpaltenUeberschrift, Action<int> drawNormalRow, Action drawLastRow, Action formatTable, int anzahl, cPDFWrapper_NEU cPDF, double height)
#pragma warning restore SA1201 // Elements should appear in the correct order
		{
			// Same flow as draw_with_pagebreak, with one row per item and Draw() default options;
			// the start check always uses the first-page limit.
			string originalHeadline = _headline;

			if (is_table_to_long(height, true))
			{
				reset(ref height, cPDF);
			}

			drawSpaltenUeberschrift();
			string textToCarryOverToNextpage = null;

			for (int i = 0; i < anzahl; i++)
			{
				drawNormalRow(i);
				formatTable();

				if (is_table_to_long(height))
				{
					// Height including the overflowing row, taken before it is removed.
					var height2 = GetHeight();

					// 04.06.2020
					// Test if the page break is acceptable
					bool acceptable = false;
					// Only column 1's text of the overflowing row is kept for splitting.
					var cellText = _Cells[0][_Cells[0].Count - 1].text;
					remove_row();
					if (enable_text_splitting_with_row_generation)
					{
						// Allow a narrow check
						var res = GetHeight();
						// heightRemainInCurrentPage is the height the removed row took. The split
						// is allowed when page_height minus the remaining table height minus the
						// bottom margin exceeds 1.5 and that row was taller than 1.5.
						var heightRemainInCurrentPage = height2 - res;
						if (PdfConstants.page_height - res - PdfConstants.distance_border_bottom > 1.5 && heightRemainInCurrentPage > 1.5)
						{
							acceptable = true;
						}
					}

					// Split: the row is added back, and words are dropped from its end until the
					// table fits or one word is left. The row stays on this page in the medium
					// font, the loop moves on to the next item, and the dropped words wait in
					// textToCarryOverToNextpage. Example: 'a b c d' fitting as 'a b' carries 'c
					// d'.
					if (enable_text_splitting_with_row_generation & acceptable)
					{
						add_row();
						get_cell(1).Text(cellText);

						// Full
						var currentSplits = new List<string>(cellText.Split(' '));
						var samePage_ans = new List<string>();

						// Loop
						while (is_table_to_long(height) && currentSplits.Count > 1)
						{
							// Last
							samePage_ans.Insert(0, currentSplits[currentSplits.Count - 1]);
							currentSplits.RemoveAt(currentSplits.Count - 1);

							// Insert
							string sameRow_ans = currentSplits[0];
							for (int s = 1; s < currentSplits.Count; s++)
							{
								sameRow_ans += " ";
								sameRow_ans += currentSplits[s];
							}

							get_cell(1).Text(sameRow_ans);
							get_cell(1).Font(PdfConstants.medium_normal_font);
						}

						textToCarryOverToNextpage = samePage_ans.Count > 0 ? samePage_ans[0] : null;
						for (int s = 1; s < samePage_ans.Count; s++)
						{
							textToCarryOverToNextpage += " ";
							textToCarryOverToNextpage += samePage_ans[s];
						}
					}
					else
					{
						// No split: the item is retried on a new page. Text carried over from an
						// earlier split opens that page as a row with only column 1 filled.
						i--;
						Draw();
						reset(ref height, cPDF);
						_headline = originalHeadline == "" ? "" : originalHeadline + " (Fortsetzung)";
						if (enable_2_tables_per_page && page % 2 == 1)
						{
							_headline = "";
						}

						drawSpaltenUeberschrift();

						if (textToCarryOverToNextpage != null)
						{
							add_row();
							get_cell(1).Text(textToCarryOverToNextpage);
							get_cell(1).Font(PdfConstants.medium_normal_font);
							textToCarryOverToNextpage = null;
						}

						page++;
					}
				}
			}

			int postDrawRow = row_count;
			drawLastRow();
			int delta = row_count - postDrawRow;

			// spezielle letzte Zeile -> allerletzte kleine Tabelle wird sonst durch die print-Methode
			// nicht aufgefangen.
			formatTable();
			if (is_table_to_long(height))
			{
				for (int i = 0; i < delta; i++)
				{
					remove_row();
				}

				Draw();

				reset(ref height, cPDF);
				// This branch always appends ' (Fortsetzung)', with no check for an empty headline
				// or two-table mode.
				_headline = originalHeadline + " (Fortsetzung)";

				drawSpaltenUeberschrift();
				drawLastRow();
				formatTable();
			}

			Draw();

			// letzte Seite wird gedruckt
			var ret = GetHeight();
			return page % 2 == 0 && enable_2_tables_per_page ? 4711.0815 : ret + height;
		}
		#endregion

		private void DrawBorder(Color ueberschriftFarbe, Color ueberschriftFarbeHintergrund, bool rahmenZeichnen, bool ganzeSeite)
		{
			// The area starts at the table's top-left, so the rectangles below are relative to
			// _pos.
			var drawingarea = new DrawingArea_NEU(
				new Rect(new Point(_pos.X, _pos.Y), new Point(_pos.X + _width, _pos.Y + 20)),
				_drawer,
				DrawingArea_NEU.eOrientation.top_bottom);

			Color foregroundColor;
			if (IsAnfoerdungsProfilNotizen)
			{
				drawingarea.SetFont(_headline_font_anforderungsprofil);
				foregroundColor = XColors.Blue;
			}
			else
			{
				drawingarea.SetFont(_headline_font);
				// Without a border the headline is black.
				foregroundColor = _draw_border ? ueberschriftFarbe : XColors.Black;
			}

			drawingarea.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.left);

			// Offsets werden eigentlich direkt bei der HeaderTable-Erstellung angegeben
			Rect rect;
			// The text rectangle spans the usable page width, page width minus both side margins,
			// starting 0.5 above _pos.
			if (isQuerformat)
			{
				rect = new Rect(new Point(0, -_distance_border), new Point(PdfConstants.page_width_quer - PdfConstants.distance_border_right - PdfConstants.distance_border_left, 9.5));
			}
			else
			{
				rect = new Rect(new Point(0, -_distance_border), new Point(PdfConstants.page_width - PdfConstants.distance_border_right - PdfConstants.distance_border_left, 9.5));
			}

			drawingarea.TextColor = foregroundColor;
			// An empty or null headline draws nothing and leaves _pos unchanged.
			if (!string.IsNullOrEmpty(_headline))
			{
				// Reset on each call to 0.3, or to 0.8 when the headline in the chosen font is
				// wider than the table; the larger value makes both the band and the later shift
				// taller.
				extraOffsetHoehereHeadline = .3;
				drawingarea.SetFont(PdfConstants.headline_font_table);
				if (!_draw_border)
				{
					drawingarea.SetFont(PdfConstants.Arial14b);
					drawingarea.TextColor = XColors.Black;
				}

				if (drawingarea.GetDrawer().MeasureTextWidth(_headline) > _width)
				{
					extraOffsetHoehereHeadline = 0.8;
				}

				// The band starts 0.15 left of the table, further left by a margin constant for
				// the full-page variants, and 0.5 above _pos. It ends at 0.4 − 0.5 + offset, which
				// is 0.2 or 0.7 below _pos.
				Rect borderRect;
				if (UseWidthForHeadlineWidth)
				{
					borderRect = new Rect(new Point(-0.15 - PdfConstants.distance_border_top, -_distance_border), new Point(table_width, 0.4 - _distance_border + extraOffsetHoehereHeadline));
				}
				else if (isQuerformat)
				{
					if (ganzeSeite)
					{
						borderRect = new Rect(
							new Point(-0.15 - PdfConstants.distance_border_top, -_distance_border),
							new Point(PdfConstants.page_width_quer, 0.4 - _distance_border + extraOffsetHoehereHeadline));
					}
					else
					{
						borderRect = new Rect(
							new Point(-0.15, -_distance_border), new Point(PdfConstants.page_width_quer - PdfConstants.distance_border_right - PdfConstants.distance_border_left, 0.4 - _distance_border + extraOffsetHoehereHeadline));
					}
				}
				else
				{
					// Offsets werden eigentlich direkt bei der HeaderTable-Erstellung angegeben
					if (ganzeSeite)
					{
						borderRect = new Rect(
							new Point(-0.15 - PdfConstants.distance_border_left, -_distance_border),
							new Point(PdfConstants.page_width, 0.4 - _distance_border + extraOffsetHoehereHeadline));
					}
					else
					{
						borderRect = new Rect(new Point(-0.15, -_distance_border), new Point(PdfConstants.page_width - PdfConstants.distance_border_right - PdfConstants.distance_border_left, 0.4 - _distance_border + extraOffsetHoehereHeadline));
					}
				}

				drawingarea.ChangeFillColors(ueberschriftFarbeHintergrund);

				// The filled band is drawn only when a frame is requested and IsMIRINIA is off.
				if (rahmenZeichnen && !IsMIRINIA)
				{
					drawingarea.PenColor = ueberschriftFarbeHintergrund;
					drawingarea.DrawBorderedFilledRect(borderRect);
				}

				rect.Y += 0.09;

				if (_options.UseBlueTheme)
				{
					drawingarea.TextColor = XColors.White;
				}

				if (IsMIRINIA)
				{
					drawingarea.SetFont(PdfConstants.FontFinanzCheckUeberschrift);
					drawingarea.TextColor = XColors.Black;
				}

				drawingarea.DrawTextBlock(rect, _headline);

				// Rows start below the headline, and GetHeight adds the same amount so measured
				// heights match.
				_pos.Y += extraOffsetHoehereHeadline;
			}
		}
	}
}
