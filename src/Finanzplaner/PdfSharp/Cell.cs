/*
 * Holds per-cell text and styling for PDF tables, and provides fluent extension methods that set
 * fields on one cell or on every cell of a sequence. Each setter returns the same cell or
 * sequence, so calls can be chained. TableCellStyle bundles optional settings that Style applies
 * in a single call. Integer codes laid out like a numeric keypad choose alignments and borders:
 * the column of the digit picks left, centre or right, and its row picks the vertical side.
 * RectHelper stores two corner points and a background colour, and derives its width and height
 * from the points.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using PdfSharp.Drawing;
using Finanzplaner.PdfSharp;

namespace Finanzplaner.PdfSharp
{
    public static class Extensions
    {
        /// <summary>
        /// Only style properties that are not null are applied, so a null leaves the cell's current
        /// value in place. Border is passed to the numpad overload of borders, so Border = 8 turns
        /// on only the top line. Each setter walks the sequence again, so the sequence must yield
        /// the same Cell objects on every enumeration for the settings to stick.
        /// </summary>
        public static IEnumerable<Cell> Style(this IEnumerable<Cell> cells, TableCellStyle style)
        {
            if (style.Font != null)
                cells.Font(style.Font);
            if (style.Background != null)
                cells.BgColor(style.Background.Value);
            if (style.Foreground != null)
                cells.FgColor(style.Foreground.Value);
            if (style.VerticalAlignment != null)
                cells.VAlign(style.VerticalAlignment.Value);
            if (style.HorizontalAlignment != null)
                cells.HAlign(style.HorizontalAlignment.Value);
            if (style.Border != null)
                cells.borders(style.Border.Value);
            return cells;
        }

        /// <summary>
        /// Writes y_text_offset on each cell and hands back the same sequence so further setters
        /// can follow.
        /// </summary>
        public static IEnumerable<Cell> Y_TextOffset(this IEnumerable<Cell> cells, double value)
        {
            foreach (Cell c in cells)
                c.y_text_offset = value;

            return cells;
        }

        /// <summary>
        /// This writes x_offset, the same field that XOffset sets, so whichever of the two runs
        /// last decides the text offset.
        /// </summary>
        public static IEnumerable<Cell> X_TextOffset(this IEnumerable<Cell> cells, double value)
        {
            foreach (Cell c in cells)
                c.x_offset = value;

            return cells;
        }

        public static Cell Y_TextOffset(this Cell cell, double value)
        {
            cell.y_text_offset = value;
            return cell;
        }

        public static Cell X_TextOffset(this Cell cell, double value)
        {
            cell.x_offset = value;
            return cell;

        }

        public static IEnumerable<Cell> FgColor(this IEnumerable<Cell> cells, XColor color)
        {
            foreach (Cell c in cells)
                c.fg_color = color;
            return cells;
        }

        public static Cell FgColor(this Cell cell, XColor color)
        {
            cell.fg_color = color;
            return cell;
        }

        public static Cell BgColor(this Cell cell, XColor color)
        {
            cell.bg_color = color;
            return cell;
        }

        public static IEnumerable<Cell> BgColor(this IEnumerable<Cell> cells, XColor color)
        {
            foreach (Cell c in cells)
                c.bg_color = color;
            return cells;
        }

        public static Cell Font(this Cell cell, XFont font)
        {
            cell.font = font;
            return cell;
        }

        public static IEnumerable<Cell> Font(this IEnumerable<Cell> cells, XFont font)
        {
            foreach (Cell c in cells)
                c.font = font;
            return cells;
        }

        public static Cell LineSpacingFactor(this Cell cell, double factor)
        {
            cell.LineSpacingFactor = factor;
            return cell;
        }

        public static IEnumerable<Cell> LineSpacingFactor(this IEnumerable<Cell> cells, double factor)
        {
            foreach (Cell c in cells)
                c.LineSpacingFactor = factor;
            return cells;
        }

        /// <summary>
        /// The value is stored as given; trimming happens only when Cell.text is read.
        /// </summary>
        public static Cell Text(this Cell cell, string text)
        {
            cell.text = text;
            return cell;
        }

        public static Cell IsFipoFontImage(this Cell cell, bool b)
        {
            cell.IsFipoFontImage = b;
            return cell;
        }

        public static Cell IsFontAwesomeImage(this Cell cell, bool b)
        {
            cell.IsFontAwesomeImage = b;
            return cell;
        }

        public static IEnumerable<Cell> Text(this IEnumerable<Cell> cells, string text)
        {
            foreach (Cell c in cells)
                c.text = text;
            return cells;
        }

        public static Cell Width(this Cell cell, double width)
        {
            cell.width = width;
            return cell;
        }

        public static IEnumerable<Cell> Width(this IEnumerable<Cell> cells, double width)
        {
            foreach (Cell c in cells)
                c.width = width;
            return cells;
        }

        /// <summary>
        /// text_width is a separate field from width; this sets only text_width.
        /// </summary>
        public static Cell TextWidth(this Cell cell, double text_width)
        {
            cell.text_width = text_width;
            return cell;
        }

        public static IEnumerable<Cell> Padding(this IEnumerable<Cell> cells, double d)
        {
            foreach (Cell c in cells)
                c.padding = d;
            return cells;
        }

        public static Cell Padding(this Cell cell, double d)
        {
            cell.padding = d;
            return cell;
        }

        /// <summary>
        /// Called without an argument, this right-aligns the cells, whereas a new Cell starts
        /// left-aligned.
        /// </summary>
        public static IEnumerable<Cell> HAlign(this IEnumerable<Cell> cells, HAlignment a = HAlignment.right)
        {
            foreach (Cell c in cells)
                c.h_alignment = a;
            return cells;
        }

        public static Cell HAlign(this Cell cell, HAlignment a = HAlignment.right)
        {
            cell.h_alignment = a;
            return cell;
        }

        /// <summary>
        /// Called without an argument, this top-aligns the cells, whereas a new Cell starts
        /// bottom-aligned.
        /// </summary>
        public static IEnumerable<Cell> VAlign(this IEnumerable<Cell> cells, VAlignment a = VAlignment.top)
        {
            foreach (Cell c in cells)
                c.v_alignment = a;
            return cells;
        }

        public static Cell VAlign(this Cell cell, VAlignment a = VAlignment.top)
        {
            cell.v_alignment = a;
            return cell;
        }

        /// <summary>
        /// Called with the horizontal alignment only: the cells keep their vertical alignment.
        /// </summary>
        public static IEnumerable<Cell> HVAlign(this IEnumerable<Cell> cells, HAlignment ha) => cells.HAlign(ha);

        /// <summary>
        /// Sets both alignments on each cell in one pass over the sequence.
        /// </summary>
        public static IEnumerable<Cell> HVAlign(this IEnumerable<Cell> cells, HAlignment ha, VAlignment va)
        {
            foreach (Cell c in cells)
            {
                c.h_alignment = ha;
                c.v_alignment = va;
            }
            return cells;
        }

        /// <summary>
        /// Reads i as a numpad digit: the column selects the horizontal alignment and the row
        /// selects the vertical one. Values of 0 or below, and values above 9, throw before any
        /// cell is touched.
        /// </summary>
        public static IEnumerable<Cell> HVAlign(this IEnumerable<Cell> cells, int i = 5)
        {
            if (i > 9 || i <= 0)
                throw new ArgumentException("You do not have a " + i + " on your numpad or you entered 0!");
            foreach (Cell c in cells)
            {
                // 1, 4 and 7 give left; 2, 5 and 8 give centre; 3, 6 and 9 give right. For
                // example, i = 8 gives 8 % 3 = 2, which is centre.
                switch (i % 3)
                {
                    case 1:
                        c.h_alignment = HAlignment.left;
                        break;
                    case 2:
                        c.h_alignment = HAlignment.center;
                        break;
                    case 0:
                        c.h_alignment = HAlignment.right;
                        break;
                }
                // 7 to 9 give bottom, 1 to 3 give top and 4 to 6 give centre. So the default 5
                // centres both ways, and 7 gives left and bottom.
                if (i > 6)
                    c.v_alignment = VAlignment.bottom;
                else
                    if (i < 4)
                        c.v_alignment = VAlignment.top;
                    else
                        c.v_alignment = VAlignment.center;
            }
            return cells;
        }

        public static Cell XOffset(this Cell cell, double offset)
        {
            cell.x_offset = offset;
            return cell;
        }

        public static Cell b_left(this Cell cell, bool b)
        {
            cell.b_left = b;
            return cell;
        }

        public static IEnumerable<Cell> b_left(this IEnumerable<Cell> cells, bool b)
        {
            foreach (Cell c in cells)
                c.b_left = b;
            return cells;
        }

        public static Cell b_right(this Cell cell, bool b)
        {
            cell.b_right = b;
            return cell;
        }

        public static IEnumerable<Cell> b_right(this IEnumerable<Cell> cells, bool b)
        {
            foreach (Cell c in cells)
                c.b_right = b;
            return cells;
        }

        /// <summary>
        /// b_top and b_bottom default to true when called without an argument; b_left and b_right
        /// need the flag passed explicitly.
        /// </summary>
        public static Cell b_top(this Cell cell, bool b = true)
        {
            cell.b_top = b;
            return cell;
        }

        public static IEnumerable<Cell> b_top(this IEnumerable<Cell> cells, bool b = true)
        {
            foreach (Cell c in cells)
                c.b_top = b;
            return cells;
        }

        public static Cell b_bottom(this Cell cell, bool b = true)
        {
            cell.b_bottom = b;
            return cell;
        }

        public static IEnumerable<Cell> b_bottom(this IEnumerable<Cell> cells, bool b = true)
        {
            foreach (Cell c in cells)
                c.b_bottom = b;
            return cells;
        }

        /// <summary>
        /// Turns on the top and bottom lines and leaves left and right as they were.
        /// </summary>
        public static IEnumerable<Cell> Set_Border_TB(this IEnumerable<Cell> cells)
        {

            foreach (Cell c in cells)
            {
                c.b_top = true;
                c.b_bottom = true;
            }

            return cells;
        }

        public static Cell allow_split_words(this Cell cell, bool b)
        {
            cell.allow_split_words = b;
            return cell;
        }

        public static IEnumerable<Cell> allow_split_words(this IEnumerable<Cell> cells, bool b)
        {
            foreach (Cell c in cells)
                c.allow_split_words = b;
            return cells;
        }

        /// <summary>
        /// The parameter order here is left, right, top, bottom. It differs from the single-cell
        /// overload, which takes left, top, right, bottom.
        /// </summary>
        public static IEnumerable<Cell> borders(this IEnumerable<Cell> cells, bool left, bool right, bool top, bool buttom)
        {
            foreach (Cell c in cells)
            {
                c.b_left = left;
                c.b_right = right;
                c.b_top = top;
                c.b_bottom = buttom;
            }
            return cells;
        }

        /// <summary>
        /// Sets the borders of every cell by position: Horizontal draws the top and bottom lines
        /// and no vertical ones.
        /// </summary>
        public static IEnumerable<Cell> borders(this IEnumerable<Cell> cells, BorderPosition position)
        {
            foreach (Cell c in cells)
            {
                // Any position other than Horizontal clears all four borders.
                c.b_top = c.b_bottom = position == BorderPosition.Horizontal;
                c.b_left = c.b_right = false;
            }
            return cells;
        }

        /// <summary>
        /// Applies a numpad code to each cell. A negative code flips every flag of the positive
        /// result, and codes above 9 or below -9 throw before any cell is changed.
        /// </summary>
        public static IEnumerable<Cell> borders(this IEnumerable<Cell> cells, int i = 5)
        {
            bool inverted = false;
            if (i < 0)
            {
                inverted = true;
                i = i * (-1);
            }
            if (i > 9)
                throw new ArgumentException("You do not have a " + i + " on your numpad!");
            foreach (Cell c in cells)
            {
                // 5 turns on all four lines and -5 clears all four.
                if (i == 5)//inner borders (default)
                {
                    c.b_top = c.b_bottom = c.b_left = c.b_right = !inverted;
                }
                else if (i == 0)//no borders at all
                {
                    c.b_top = c.b_bottom = c.b_left = c.b_right = inverted;
                }
                else //single borders specification
                {
                    // The row picks top (7 to 9) or bottom (1 to 3), and the column picks left (1,
                    // 4, 7) or right (3, 6, 9). For example, 7 sets top and left, 2 sets only
                    // bottom, 4 sets only left, and -7 flips to bottom and right.
                    c.b_top = i > 6;
                    c.b_bottom = i < 4;
                    c.b_left = i % 3 == 1;
                    c.b_right = i % 3 == 0;
                    if (inverted)
                    {
                        c.b_top = !c.b_top;
                        c.b_bottom = !c.b_bottom;
                        c.b_left = !c.b_left;
                        c.b_right = !c.b_right;
                    }
                }
            }
            return cells;
        }

        /// <summary>
        /// The order here is left, top, right, bottom, unlike the sequence overload with four
        /// flags.
        /// </summary>
        public static Cell borders(this Cell cell, bool b_left, bool b_top, bool b_right, bool b_bottom)
        {
            cell.b_left = b_left;
            cell.b_top = b_top;
            cell.b_right = b_right;
            cell.b_bottom = b_bottom;
            return cell;
        }

        /// <summary>
        /// Uses the same numpad coding as the sequence overload, applied to one cell: 9 gives top
        /// and right, while -9 gives bottom and left.
        /// </summary>
        public static Cell borders(this Cell cell, int i = 5)
        {

            bool inverted = false;
            if (i < 0)
            {
                inverted = true;
                i = i * (-1);
            }
            if (i > 9)
                throw new ArgumentException("You do not have a " + i + " on your numpad!");

            if (i == 5)//inner borders (default)
            {
                cell.b_top = cell.b_bottom = cell.b_left = cell.b_right = !inverted;
            }
            else if (i == 0)//no borders at all
            {
                cell.b_top = cell.b_bottom = cell.b_left = cell.b_right = inverted;
            }
            else //single borders specification
            {
                cell.b_top = i > 6;
                cell.b_bottom = i < 4;
                cell.b_left = i % 3 == 1;
                cell.b_right = i % 3 == 0;
                if (inverted)
                {
                    cell.b_top = !cell.b_top;
                    cell.b_bottom = !cell.b_bottom;
                    cell.b_left = !cell.b_left;
                    cell.b_right = !cell.b_right;
                }
            }
            return cell;
        }

        /// <summary>
        /// Only 8 (top) and 2 (bottom) are accepted; any other value throws. The chosen double line
        /// also turns on the matching plain border, and the opposite double flag is set to false.
        /// So calling 2 after 8 leaves only the bottom double line.
        /// </summary>
        public static Cell double_borders(this Cell cell, int i)
        {
            switch (i)
            {
                case 2:
                case 8:
                    cell.second_b_top = i > 6;
                    cell.second_b_bottom = i < 4;
                    if (cell.second_b_bottom)
                        cell.b_bottom = true;
                    if (cell.second_b_top)
                        cell.b_top = true;
                    return cell;
                default:
                    throw new ArgumentException("Nur 8 und 2 werden unterstützt");

            }
        }
    }
    #region TableCellStyle
    /// <summary>
    /// Each property left null means Style keeps the cell's current value for it; Border holds a
    /// numpad code as read by borders(int).
    /// </summary>
    public class TableCellStyle
    {
        public XFont Font { get; set; }

        public XColor? Background { get; set; }

        public XColor? Foreground { get; set; }

        public VAlignment? VerticalAlignment { get; set; }

        public HAlignment? HorizontalAlignment { get; set; }

        public int? Border { get; set; }

        public TableCellStyle()
        {

        }



    }
    #endregion
    #region RectHelper
    /// <summary>
    /// Hilfsklasse um namen-punkte zu bekommen
    /// </summary>
    public class RectHelper
    {
        public XPoint P1;
        public XPoint P2;
        public XColor BgColor;
        /// <summary>
        /// Width and Height are P2 minus P1, so they become negative when P2 lies left of or above
        /// P1. For example, P1 (1, 2) and P2 (4, 3) give width 3 and height 1.
        /// </summary>
        public double Width { get { return this.P2.X - this.P1.X; } }
        public double Height { get { return this.P2.Y - this.P1.Y; } }

        public RectHelper(XPoint p1, XPoint p2, XColor bgColor)
        {
            this.P1 = p1;
            this.P2 = p2;
            this.BgColor = bgColor;
        }
    }
    #endregion

    /// <summary>
    /// a simple cell witch holds text and style information
    /// </summary>
    public class Cell
    {
        


        public bool MIRINIAWorkaround=false;
        public XFont font;
        /// <summary>
        /// This property has no initializer; the constructor sets it to black.
        /// </summary>
        public XColor fg_color { get; set; }
        public XColor bg_color = XColors.White;
        private string _text;

        private bool _IsFipoFontImage=false;
        private bool _IsFontAwesomeImage = false;
        
        public double ImageMaxHeight=0;

        public bool IsProzentBalken=false;
        public double ProzentBalkenValue=0;
        public bool isProzentBalkenGrau = false;
        public XColor ProzentbalkenColorLeft = XColors.Green;
        public XColor ProzentbalkenColorRight = XColors.Red;

        /// <summary>
        /// Reads return the stored text trimmed at both ends, and a null text stays null. For
        /// example, a stored "  12 " reads as "12".
        /// </summary>
        public string text {
            get
            {
                if (_text == null)
                    return _text;
                else
                    return _text.Trim();
            }
            set
            {
                this._text = value;
            }
        }
        
        public bool IsFipoFontImage {
            get
            {
                return _IsFipoFontImage;
            }
            set
            {
                _IsFipoFontImage = value;
            }
        }

    

        public bool IsFontAwesomeImage
        {
            get { return _IsFontAwesomeImage; }
            set { _IsFontAwesomeImage = value; }
        }

        public bool IsVersicherungslogo { get; set; }
        public double width;
        public double text_width;
        public double x_offset=0;//<-- Offset for Text
        public HAlignment h_alignment = HAlignment.left;

        public bool b_left = false;
        public bool b_right = false;
        public bool b_top = false;
        public bool b_bottom = false;
        public bool DrawLegendRect = false;
        public bool DrawLegendLine = false;
        /// <summary>
        /// True only when all four border flags are set.
        /// </summary>
        public bool AllBorder { get { return this.b_left && this.b_top && this.b_right && this.b_bottom; } }

        public bool IsCheckbox { get; set; }


        public bool second_b_top = false;
        public bool second_b_bottom = false;

        /// <summary>
        /// A new cell is bottom-aligned, while VAlign's default argument is top.
        /// </summary>
        public VAlignment v_alignment = VAlignment.bottom;
        public double y_text_offset = 0;
        public double border_width = 0.01;
        public double padding = 0.08;

        /// <summary>
        /// Nullable, starting at 1.
        /// </summary>
        public double? LineSpacingFactor { get; set; } = 1;

        public bool allow_split_words = false;
        public bool allow_combine_words = false;
        /// <summary>
        /// Only the font and width are taken here; every other setting keeps the field defaults
        /// above: left and bottom alignment, no borders, white background, padding 0.08 and border
        /// width 0.01.
        /// </summary>
        public Cell(XFont f, double w)
        {
            this.font = f;
            this.width = w;
            this.fg_color = XColors.Black;
        }
    }
}
