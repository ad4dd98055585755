/*
 * Builds PDF pages by passing every page, text, line and output call on to a drawing wrapper
 * object, while keeping a page counter and the current orientation of its own. Callers add pages
 * first, then draw text, color table rows and draw header and footer graphics. The text methods
 * share mutable state: the last font and brush, and the area and y position of the last TextInArea
 * call, which TextBelow continues from. SavePDF generates the file, clears the font and brush, and
 * can open the result, so font and brush must be set again before any later drawing.
 */
using DrawingWrapper;
using Finanzplaner.PDFGenerator;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows;

namespace Finanzplaner.PdfSharp
{
  /// <summary>
  /// Holds the settings for one piece of text; the public constructor gives Arial at 8 points, a
  /// top-left format, black color and empty text.
  /// </summary>
  public class TextBlock
  {
    public XFont Font;

    public XColor Color;

    public string Text;

    public XStringFormat Format;

    public TextBlock()
      : this(new XFont("Arial", 8.0), XStringFormats.TopLeft)
    {
    }

    /// <summary>
    /// Lets subclasses choose font and format, while color and text still start as black and empty.
    /// </summary>
    protected TextBlock(XFont font, XStringFormat format)
    {
      Font = font;
      Format = format;
      Color = XColors.Black;
      Text = string.Empty;
    }
  }

  public class cPDFWrapper_NEU
  {
    public enum eHeaderFooterMode
    {
      all,
      none,
      footer_only
    }

    /// <summary>
    /// Every drawing, page and output call goes through this wrapper; getDrawingWrapper and
    /// GetGFXLast both hand out this same instance.
    /// </summary>
    protected DWrapper _dwrapper;

    /// <summary>
    /// Font used by the text methods until SetFont_Object or the font overload of TextInArea
    /// replaces it; SavePDF sets it to null.
    /// </summary>
    private XFont m_lastFont;

    /// <summary>
    /// Brush used by TextInArea and TextBelow; TextBJustify and DrawMultilineTextAtPosition create
    /// their own brush instead.
    /// </summary>
    private XSolidBrush m_lastBrush = new XSolidBrush(XColors.Black);

    protected MIRINIACustomizing _MIRINIACustomizing;

    /// <summary>
    /// Counts pages added through AddPage plus IncreasePageNumber calls; zero means no page has
    /// been added yet.
    /// </summary>
    private int _CurrPageNumber;

    private PageOrientation _CurrPageOrientation;

    /// <summary>
    /// m_lastX1, m_lastX2, m_lastOffset and m_lastY keep the area of the last TextInArea call, so
    /// that TextBelow can write further lines under it.
    /// </summary>
    private double m_lastX1;

    private double m_lastX2;

    private double m_lastOffset;

    private double m_lastY;

    public int CurrPageNumber => _CurrPageNumber;

    public cPDFWrapper_NEU(bool useBlueTheme, MIRINIACustomizing miriniaCustomizing, Assembly assembly)
    {
      _dwrapper = new DWrapper(assembly);
      _dwrapper.UseBlueTheme = useBlueTheme;
      _MIRINIACustomizing = miriniaCustomizing;
      m_lastFont = new XFont("Arial", 7.0, XFontStyle.Regular);
    }

    /// <summary>
    /// Same as the other constructor, but the header and footer graphics take their colors from a
    /// customizing object for eKnownCompanies.Undefined.
    /// </summary>
    public cPDFWrapper_NEU(bool useBlueTheme, Assembly assembly)
    {
      _dwrapper = new DWrapper(assembly);
      _dwrapper.UseBlueTheme = useBlueTheme;
      _MIRINIACustomizing = new MIRINIACustomizing(eKnownCompanies.Undefined);
      m_lastFont = new XFont("Arial", 7.0, XFontStyle.Regular);
    }

    public DWrapper getDrawingWrapper()
    {
      return _dwrapper;
    }

    /// <summary>
    /// Only the wrapper's counter is reset; CurrPageNumber keeps its value.
    /// </summary>
    public void reset_page_counter()
    {
      _dwrapper.reset_page_counter();
    }

    public void disable_page_number()
    {
      _dwrapper.disable_page_number();
    }

    public void disable_header_footer()
    {
      _dwrapper.disable_header_footer();
    }

    public void add_outline(OutlineContainer outline)
    {
      _dwrapper.RootOutline.Add(outline);
    }

    /// <summary>
    /// The outline gets CurrPageNumber as it is at the time of the call, so the target page has to
    /// be added first.
    /// </summary>
    public OutlineContainer add_outline(string title)
    {
      OutlineContainer outlineContainer = new OutlineContainer(title, _dwrapper, CurrPageNumber);
      add_outline(outlineContainer);
      return outlineContainer;
    }

    /// <summary>
    /// Advances only the local counter; no page is added to the wrapper.
    /// </summary>
    public void IncreasePageNumber()
    {
      _CurrPageNumber++;
    }

    /// <summary>
    /// Colors rows in alternating blocks of blockSize rows, beginning with a dark block.
    /// </summary>
    public void AlternateTableColors(TableNeu_NEU t, XColor brightcolor, XColor darkcolor, int numHeaderLines = 0, int excludeLastNumofRows = 0, int blockSize = 1)
    {
      int minrow = 1;
      int num = 0;
      // Rows are numbered from 1: with numHeaderLines 1, row_count 10 and excludeLastNumofRows 2,
      // rows 2 to 8 are colored.
      for (int i = minrow + numHeaderLines; i <= t.row_count - excludeLastNumofRows; i++)
      {
        num++;
        if (num > 0 && num <= blockSize)
        {
          t.get_row(i).BgColor(darkcolor);
        }
        else if (brightcolor != XColors.White)
        {
          // When the bright color is white, bright rows keep whatever background they already
          // have.
          t.get_row(i).BgColor(brightcolor);
        }
        // Resetting num to 1 - blockSize gives blockSize bright rows in a row: with blockSize 2,
        // num runs 1 and 2 (dark), 3 (bright, then reset to -1), 0 (bright), and then 1 again.
        if (num > blockSize)
        {
          num = 1 - blockSize;
        }
      }
    }

    /// <summary>
    /// Text is parsed with the current culture after trailing spaces, non-breaking spaces, euro
    /// signs and percent signs are cut off, so "-12,5 %" counts as negative where the comma is the
    /// decimal separator; cells that do not parse keep their color.
    /// </summary>
    public void RedIfNeg(List<Cell> cells)
    {
      if (cells == null)
      {
        return;
      }
      char[] trimchars = new char[5] { ' ', '\u00a0', '\u00a0', '€', '%' };
      foreach (Cell c in cells)
      {
        if (c.text != null && double.TryParse(c.text.TrimEnd(trimchars), out var result) && result < 0.0)
        {
          c.fg_color = XColors.Red;
        }
      }
    }

    /// <summary>
    /// Parses like RedIfNeg, but zero also matches and the color is dark green.
    /// </summary>
    public void GreenIfNegOrZero(List<Cell> cells)
    {
      if (cells == null)
      {
        return;
      }
      char[] trimchars = new char[5] { ' ', '\u00a0', '\u00a0', '€', '%' };
      foreach (Cell c in cells)
      {
        if (c.text != null && double.TryParse(c.text.TrimEnd(trimchars), out var result) && result <= 0.0)
        {
          c.fg_color = XColors.DarkGreen;
        }
      }
    }

    public void RedIfPos(List<Cell> cells)
    {
      if (cells == null)
      {
        return;
      }
      char[] trimchars = new char[5] { ' ', '\u00a0', '\u00a0', '€', '%' };
      foreach (Cell c in cells)
      {
        // Removing "+ " first lets signed values such as "+ 3,0 %" parse and turn red.
        if (c.text != null && double.TryParse(c.text.Replace("+ ", "").TrimEnd(trimchars), out var result) && result > 0.0)
        {
          c.fg_color = XColors.Red;
        }
      }
    }

    /// <summary>
    /// Converts centimeters to an XUnit; cm(2.54) equals 72 points.
    /// </summary>
    public XUnit cm(double value)
    {
      return XUnit.FromCentimeter(value);
    }

    public void SetBrush_Object(XSolidBrush oBrush)
    {
      m_lastBrush = oBrush;
    }

    public void SetFont_Object(XFont oFont)
    {
      m_lastFont = oFont;
    }

    public void PreparePDF(string strAuthor = "", string strTitle = "")
    {
      _dwrapper.set_author_and_title(strAuthor, strTitle);
    }

    /// <summary>
    /// Landscape is passed to the wrapper as a flag; any other orientation adds a portrait page.
    /// </summary>
    public void AddPage(PageOrientation orientation = PageOrientation.Portrait)
    {
      _dwrapper.add_page(orientation == PageOrientation.Landscape);
      _CurrPageOrientation = orientation;
      _CurrPageNumber++;
      _CurrPageOrientation = orientation;
    }

    public PageOrientation CurrPageOrientation => _CurrPageOrientation;

    public void disable_header_for_this_page()
    {
      _dwrapper.disable_header_for_this_page();
    }

    /// <summary>
    /// Adds a portrait page only if none has been added yet, so drawing calls have a page to draw
    /// on.
    /// </summary>
    public void CheckPageIsAdded()
    {
      if (_CurrPageNumber == 0)
      {
        AddPage();
      }
    }

    /// <summary>
    /// Starts a new page when the orientation changes or no page exists yet, and resets the
    /// caller's running height to the top border distance, so content continues at the top of the
    /// new page.
    /// </summary>
    public void AddPageIfRequired(PageOrientation pageOrientation, ref double height)
    {
      if (_CurrPageOrientation != pageOrientation || _CurrPageNumber <= 0)
      {
        AddPage(pageOrientation);
        height = PdfConstants.distance_border_top;
      }
    }

    public string GetPDFAsBase64String()
    {
      throw new NotImplementedException("GetPDFAsBase64String not implemented");
    }

    public byte[] GetPDFAsByteArray()
    {
      throw new NotImplementedException("GetPDFAsBase64String not implemented");
    }

    public void SavePDF(string strOutputFile, bool AutoShow = true)
    {
      // Any failure while generating is passed on to the caller, and the file is not opened.
      _dwrapper.generate_pdf(strOutputFile);
      // Font and brush are cleared after output; set them again before drawing more text with this
      // instance.
      m_lastBrush = null;
      m_lastFont = null;
      // The file is opened only when AutoShow is set and the file exists on disk.
      if (AutoShow && File.Exists(strOutputFile))
      {
        _dwrapper.open_pdf(strOutputFile);
      }
    }

    /// <summary>
    /// Returns null for null or empty input and for any exception, such as text that is not Base64
    /// or bytes that are not an image.
    /// </summary>
    public Image Base64ToImage(string base64String)
    {
      if (string.IsNullOrEmpty(base64String))
      {
        return null;
      }
      try
      {
        byte[] buffer = Convert.FromBase64String(base64String);
        // The stream is not disposed, since System.Drawing images need their source stream for as
        // long as they are used.
        MemoryStream memoryStream = new MemoryStream(buffer, 0, buffer.Length);
        memoryStream.Write(buffer, 0, buffer.Length);
        return Image.FromStream(memoryStream, true);
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Draws filled closed curves as bands at the top (unless skipHeader) and at the bottom of a
    /// portrait page, or of a landscape page with querformat, and then the footer text and logo.
    /// </summary>
    protected void DrawGrafikKopfFusszeile(HeaderFooterCoverInfo hfi, bool querformat = false, bool skipHeader = false)
    {
      // The header area spans the page width from y -3 (portrait) or -2 (landscape) to 0; with a
      // virtual size of 1 by 1, the point lists below are fractions of that area.
      DrawingArea_NEU drawingArea_NEU = new DrawingArea_NEU(new XRect(new XPoint(0.0, querformat ? (-2) : (-3)), new XPoint(querformat ? PdfConstants.page_width_quer : PdfConstants.page_width, 0.0)), new PdfCentimeterDrawer_NEU(_dwrapper), DrawingArea_NEU.eOrientation.bottom_top);
      drawingArea_NEU.SetVirtualSize(1.0, 1.0);
      List<XPoint> list = new List<XPoint>();
      if (!skipHeader)
      {
        // The three header curves are drawn bright, medium, dark; each later curve covers part of
        // the one before, so this order decides which color shows on top.
        drawingArea_NEU.ChangeColor(_MIRINIACustomizing.ColorVerlaufHeaderBright);
        list = new List<XPoint>
        {
          new XPoint(-0.1, 0.0),
          new XPoint(-0.1, -0.2),
          new XPoint(-0.1, -0.4),
          new XPoint(-0.1, -0.6),
          new XPoint(-0.1, -0.8),
          new XPoint(-0.1, -0.95),
          new XPoint(0.15, -1.0),
          new XPoint(0.7, -0.55),
          new XPoint(1.0, -0.6),
          new XPoint(1.0, -0.5),
          new XPoint(1.0, -0.4),
          new XPoint(1.0, -0.3),
          new XPoint(1.0, -0.2),
          new XPoint(1.0, 0.0)
        };
        drawingArea_NEU.DrawClosedCurve(list);
        drawingArea_NEU.ChangeColor(_MIRINIACustomizing.ColorVerlaufHeaderMedium);
        list.Clear();
        list.Add(new XPoint(-0.1, 0.0));
        list.Add(new XPoint(-0.1, -0.2));
        list.Add(new XPoint(-0.1, -0.4));
        list.Add(new XPoint(-0.1, -0.6));
        list.Add(new XPoint(-0.1, -0.8));
        list.Add(new XPoint(0.7, -0.4));
        list.Add(new XPoint(1.0, -0.5));
        list.Add(new XPoint(1.0, -0.4));
        list.Add(new XPoint(1.0, -0.3));
        list.Add(new XPoint(1.0, -0.2));
        list.Add(new XPoint(1.0, 0.0));
        drawingArea_NEU.DrawClosedCurve(list);
        drawingArea_NEU.ChangeColor(_MIRINIACustomizing.ColorVerlaufHeaderDark);
        list.Clear();
        list.Add(new XPoint(-0.1, 0.0));
        list.Add(new XPoint(-0.1, -0.2));
        list.Add(new XPoint(-0.1, -0.25));
        list.Add(new XPoint(0.2, -0.5));
        list.Add(new XPoint(0.7, -0.2));
        list.Add(new XPoint(1.0, -0.3));
        list.Add(new XPoint(1.0, -0.2));
        list.Add(new XPoint(1.0, -0.1));
        list.Add(new XPoint(1.0, 0.0));
        drawingArea_NEU.DrawClosedCurve(list);
      }
      // The footer area covers the last 2 units of the page height, from page height minus 2 to
      // page height, in the units of the page constants.
      drawingArea_NEU = new DrawingArea_NEU(new XRect(new XPoint(0.0, querformat ? (PdfConstants.page_height_quer - 2.0) : (PdfConstants.page_height - 2.0)), new XPoint(querformat ? PdfConstants.page_width_quer : PdfConstants.page_width, querformat ? PdfConstants.page_height_quer : PdfConstants.page_height)), new PdfCentimeterDrawer_NEU(_dwrapper), DrawingArea_NEU.eOrientation.bottom_top);
      drawingArea_NEU.ChangeColor(_MIRINIACustomizing.ColorVerlaufFooter);
      drawingArea_NEU.SetVirtualSize(1.0, 1.0);
      list = new List<XPoint>
      {
        new XPoint(-0.1, 0.0),
        new XPoint(-0.1, 0.3),
        new XPoint(-0.1, 0.6),
        new XPoint(-0.1, 0.75),
        new XPoint(0.3, 0.55),
        new XPoint(0.8, 0.95),
        new XPoint(1.0, 0.8),
        new XPoint(1.0, 0.7),
        new XPoint(1.0, 0.4),
        new XPoint(1.0, 0.0)
      };
      drawingArea_NEU.DrawClosedCurve(list);
      DWrapper drawingWrapper = getDrawingWrapper();
      // Footer text and logo are drawn with the first page that the wrapper's get_pages returns.
      drawingWrapper.DrawMIRINIAFooterTextAndLogo(hfi, drawingWrapper.get_pages()[0]);
    }

    public DWrapper GetGFXLast()
    {
      return _dwrapper;
    }

    /// <summary>
    /// Draws text wrapped into TextArea with the last font; the brush is white in the blue theme
    /// and black otherwise, never m_lastBrush.
    /// </summary>
    public void TextBJustify(string strText, XRect TextArea, XParagraphAlignment Alignment = XParagraphAlignment.Left)
    {
      _dwrapper.DrawTextWrapper(strText, m_lastFont, _dwrapper.UseBlueTheme ? new XSolidBrush(XColors.White) : new XSolidBrush(XColors.Black), Alignment, XStringFormats.TopLeft, TextArea.X, TextArea.Y, TextArea.Width, TextArea.Height, 1.0);
    }

    public void CreateDemoOverlay(PdfPage page, XGraphics gfx)
    {
      throw new Exception("CreateDemoOverlay not implemented");
    }

    /// <summary>
    /// Word-wraps text to a width limit and returns the point just below the last drawn line, so
    /// its Y can serve as the next top.
    /// </summary>
    public XPoint DrawMultilineTextAtPosition(string text, double leftAsCm, double topAsCm, double widthAsCm, XColor textColor)
    {
      XPoint xPoint = new XPoint(leftAsCm, topAsCm);
      // Each drawn line, wrapped or not, moves Y down by this one font height.
      double zeilenHoehe = _dwrapper.MeasureFontHeigth(m_lastFont);
      // Lines are split on '\n' only; a '\r' left over from CRLF input is removed before drawing.
      // An empty line still draws a single space and takes one line height.
      string[] zeilen = text.Split(Convert.ToChar("\n"));
      foreach (string zeile in zeilen)
      {
        double zeilenBreite = 0.0;
        string zeilenText = string.Empty;
        double wortBreite = 0.0;
        string[] woerter = zeile.Split(Convert.ToChar(" "));
        foreach (string wort in woerter)
        {
          // A word after the first on a line is measured with its leading space. With widthAsCm 5
          // and widths 2, 2.3 and 1.5, the line grows to 2 and then 4.3; 4.3 + 1.5 exceeds 5, so
          // the first two words are drawn and the third starts the next line with width 1.5.
          wortBreite = ((zeilenBreite != 0.0) ? _dwrapper.MeasureStringWidth(" " + wort, m_lastFont) : _dwrapper.MeasureStringWidth(wort, m_lastFont));
          if (zeilenBreite + wortBreite > widthAsCm || wort == Environment.NewLine)
          {
            if (zeilenText.Length > 0)
            {
              _dwrapper.DrawStringWrapper(zeilenText.Replace("\r", ""), m_lastFont, new XSolidBrush(textColor), XStringFormats.TopLeft, xPoint.X, xPoint.Y, 0.0, 0.0, 0.0);
            }
            xPoint.Y += zeilenHoehe;
            zeilenBreite = wortBreite;
            zeilenText = wort + " ";
          }
          else
          {
            zeilenBreite += wortBreite;
            zeilenText = zeilenText + wort + " ";
          }
        }
        // Draws what is left of the paragraph, so every paragraph ends on a line of its own.
        if (zeilenText.Length > 0)
        {
          _dwrapper.DrawStringWrapper(zeilenText.Replace("\r", ""), m_lastFont, new XSolidBrush(textColor), XStringFormats.TopLeft, xPoint.X, xPoint.Y, 0.0, 0.0, 0.0);
          xPoint.Y += zeilenHoehe;
        }
      }
      return new XPoint(xPoint.X, xPoint.Y);
    }

    public XImage GetXImageFromResource(string path)
    {
      throw new Exception("GetXImageFromResource not implemented");
    }

    public void CreateContents(bool has_deckblatt)
    {
      throw new Exception("CreateContents not implemented");
    }

    /// <summary>
    /// Draws one line of text between x1 and x2 at y with the last font and brush, and remembers
    /// the area for TextBelow.
    /// </summary>
    public void TextInArea(double x1, double x2, double y, double sOffset, XStringAlignment style, string strText)
    {
      m_lastX1 = x1;
      m_lastX2 = x2;
      m_lastOffset = sOffset;
      m_lastY = y;
      XStringFormat format = new XStringFormat
      {
        Alignment = style
      };
      // Near starts at x1 + sOffset, Far ends at x2 - sOffset, and Center uses the midpoint and
      // ignores sOffset; with x1 2 and x2 8 the center is 5.
      switch (style)
      {
        case XStringAlignment.Near:
          _dwrapper.DrawStringWrapper(strText, m_lastFont, m_lastBrush, format, x1 + sOffset, y, 0.0, 0.0, 0.0);
          break;
        case XStringAlignment.Far:
          _dwrapper.DrawStringWrapper(strText, m_lastFont, m_lastBrush, format, x2 - sOffset, y, 0.0, 0.0, 0.0);
          break;
        case XStringAlignment.Center:
          {
            double mitte = 0.0;
            mitte = (x2 - x1) / 2.0;
            mitte += x1;
            _dwrapper.DrawStringWrapper(strText, m_lastFont, m_lastBrush, format, mitte, y, 0.0, 0.0, 0.0);
            break;
          }
      }
    }

    /// <summary>
    /// TextInArea with its own font; null keeps the font last set with SetFont_Object.
    /// </summary>
    public void TextInArea(double x1, double x2, double y, double sOffset, XStringAlignment style, string strText, XFont font)
    {
      // A given font stays the last font for later calls as well, not just for this one.
      if (font != null)
        m_lastFont = font;
      TextInArea(x1, x2, y, sOffset, style, strText);
    }

    /// <summary>
    /// Writes under the last TextInArea line within the same x range; empty text draws nothing and
    /// does not move down.
    /// </summary>
    public void TextBelow(string strText, double yOffset, double sOffset = 0.0, XStringAlignment style = XStringAlignment.Near)
    {
      if (!string.IsNullOrEmpty(strText))
      {
        // The offset adds up: after TextInArea at y 10, two TextBelow calls with yOffset 0.5 draw
        // at 10.5 and 11.
        m_lastY += yOffset;
        double y = m_lastY;
        XStringFormat format = new XStringFormat
        {
          Alignment = style
        };
        switch (style)
        {
          case XStringAlignment.Near:
            _dwrapper.DrawStringWrapper(strText, m_lastFont, m_lastBrush, format, m_lastX1 + sOffset, y, 0.0, 0.0, 0.0);
            break;
          case XStringAlignment.Far:
            _dwrapper.DrawStringWrapper(strText, m_lastFont, m_lastBrush, format, m_lastX2 - sOffset, y, 0.0, 0.0, 0.0);
            break;
          case XStringAlignment.Center:
            {
              double x = m_lastX1 + (m_lastX2 - m_lastX1) / 2.0;
              _dwrapper.DrawStringWrapper(strText, m_lastFont, m_lastBrush, format, x, y, 0.0, 0.0, 0.0);
              break;
            }
        }
      }
    }

    /// <summary>
    /// Draws one vertical line from y to y + dLength at each x; the pen is passed by ref but not
    /// changed.
    /// </summary>
    public void MultipleLinesVertical(List<double> x, double y, double dLength, ref XPen oPen)
    {
      for (int i = 0; i < x.Count; i++)
      {
        _dwrapper.DrawLineWrapper(oPen, x[i], y, x[i], y + dLength);
      }
    }
  }
}
