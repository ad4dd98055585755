/*
 * Central page geometry and font catalogue for PDF output built with PdfSharp, held as static
 * members of one class. Margins and page sizes are in centimetres. Expression-bodied properties
 * such as SatzSpiegelBreite and the SpaltenBreite series recompute from the current field values
 * on each access, while plain fields such as table_width and A4RectQuer are computed once, when
 * the type initializes. Every font is an XFont built at type initialization with the shared
 * Unicode options, and two private switches, OpenSans and OpenSansFactor, pick the family and
 * scale for most of them. Static initializers run in textual order, so the switches and options
 * sit above the fonts that read them.
 */
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Finanzplaner.PDFGenerator
{
    public static class PdfConstants
    {
        /// <summary>
        /// Multiplier on the point size of every switchable font and of the three factory methods;
        /// at 1.0 the sizes are used as written. It must stay above the font fields: static
        /// initializers run in textual order, and a font initialized before it would read the
        /// default 0.0 and get size zero. Field fonts read it only once, at type initialization,
        /// while the factory methods read it on every call.
        /// </summary>
        private static double OpenSansFactor = 1.0;
        /// <summary>
        /// Top margin of the type area, in the same centimetre unit as page_width; together with
        /// RandUnten it sets SatzSpiegelHoehe.
        /// </summary>
        public static double RandOben => 4.5;
        public static double RandAußen => 1.5;
        public static double RandUnten => 2.0;
        /// <summary>
        /// Type-area width is the page width minus the outer margin and the punch margin: 21 - 1.5
        /// - 2.0 = 17.5. It is computed on each access, so it follows any later change to
        /// page_width or RandLochung.
        /// </summary>
        public static double SatzSpiegelBreite => page_width - RandAußen - RandLochung;
        /// <summary>
        /// Landscape type-area width uses page_height as the long side: 29.7 - 1.5 - 2.0 = 26.2.
        /// </summary>
        public static double SatzSpiegelBreiteQuer => page_height - RandAußen - RandLochung;
        /// <summary>
        /// Type-area height: 29.7 - 4.5 - 2.0 = 23.2.
        /// </summary>
        public static double SatzSpiegelHoehe => page_height - RandOben - RandUnten;
        /// <summary>
        /// Width of one column in a six-column grid with five gaps of SpaltenAbstand: (17.5 - 5 *
        /// 0.2) / 6 = 2.75.
        /// </summary>
        public static double SpaltenBreite1 => (SatzSpiegelBreite - (SpaltenAbstand * 5.0)) / 6;
        /// <summary>
        /// A span of n columns is n column widths plus the n - 1 gaps inside it. Here 2 * 2.75 +
        /// 0.2 = 5.7, and the series continues with 8.65, 11.6 and 14.55. Six columns with five
        /// gaps fill the full 17.5.
        /// </summary>
        public static double SpaltenBreite2 => (SpaltenBreite1 * 2) + SpaltenAbstand;
        public static double SpaltenBreite3 => (SpaltenBreite1 * 3) + (SpaltenAbstand * 2.0);
        public static double SpaltenBreite4 => (SpaltenBreite1 * 4) + (SpaltenAbstand * 3.0);
        public static double SpaltenBreite5 => (SpaltenBreite1 * 5) + (SpaltenAbstand * 4.0);
         
         
        /// <summary>
        /// Family switch for most fonts below: while false, every ternary selects Arial.
        /// </summary>
        private static bool OpenSans = false;

        /// <summary>
        /// Table margins, separate from the Rand values used for the type area; table_width
        /// subtracts the left and right ones.
        /// </summary>
        public static double distance_border_left = 2.2;
        public static double distance_border_right = 1.7;
        public static double distance_border_top = 3.8;
        public static double distance_border_bottom = 1.5;
        /// <summary>
        /// Vertical gaps between tables in three steps: normal, middle and none.
        /// </summary>
        public static double distance_between_tables = .5;
        public static double distance_between_tables_middel = .25;
        public static double distance_between_tables_small = 0;

        public static double double_boder_distance = .05;

        /// <summary>
        /// Portrait A4 size; the _quer pair holds the same two values swapped for landscape.
        /// </summary>
        public static double page_width = 21;  // in cm
        public static double page_height = 29.7; // in cm
        public static double page_width_quer = 29.7; // in cm
        public static double page_height_quer = 21; // in cm

        /// <summary>
        /// Punch-hole margin, subtracted together with RandAußen from both type-area widths.
        /// </summary>
        public static double RandLochung = 2.00; // in cm ON Satzspiegelbreite
        /// <summary>
        /// Opaque light gray for alternating rows. Unlike most members it is a settable property,
        /// so a change made by one caller is seen by every later reader.
        /// </summary>
        public static XColor oddRowColor { get; set; } = XColor.FromArgb(255, 230, 230, 230); 
        /// <summary>
        /// An alpha of 111 out of 255 makes this dark blue partly transparent, so it tints what
        /// lies under the row rather than covering it.
        /// </summary>
        public static XColor oddRowColorBlueTheme = XColor.FromArgb(111, 0, 0, 55); 
        /// <summary>
        /// Landscape rectangle at the origin, with width page_height (29.7) and height page_width
        /// (21). It is computed once at type initialization, so later changes to page_width or
        /// page_height do not reach it.
        /// </summary>
        public static XRect A4RectQuer = new XRect(0, 0, page_height, page_width);
        /// <summary>
        /// Computed once: 21 - 2.2 - 1.7 = 17.1 here, and 29.7 - 3.9 = 25.8 in landscape. Unlike
        /// the expression-bodied properties above, these stay fixed even if the margin fields are
        /// changed later.
        /// </summary>
        public static double table_width = page_width - distance_border_left - distance_border_right;
        public static double table_width_quer = page_height - distance_border_left - distance_border_right;

        /// <summary>
        /// Gap between grid columns. It is declared after the SpaltenBreite properties, which works
        /// because those read it on each access and not during initialization.
        /// </summary>
        public static double SpaltenAbstand = 0.2;
        /// <summary>
        /// Unicode encoding for the fonts in this class; the font initializers below read options,
        /// so it has to stay above them.
        /// </summary>
        public static XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);
        public static XPdfFontOptions optionsEmbeddFont = new XPdfFontOptions(PdfFontEncoding.Unicode);
         
        /// <summary>
        /// Font set sized for the VB6-matching layouts: 7 point regular and bold, 8 bold, 13 bold,
        /// and 6 italic.
        /// </summary>
        public static XFont vb6_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 7.00, XFontStyle.Regular, options);
        public static XFont vb6_bold_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 7.00, XFontStyle.Bold, options);
        public static XFont vb6_headline_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 8.00, XFontStyle.Bold, options);
        public static XFont vb6_headline_2_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 13.00, XFontStyle.Bold, options);
        public static XFont vb6_mini_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 6.00, XFontStyle.Italic, options);

        public static XFont headline_font_table = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 13.00, XFontStyle.Regular, options);
        public static XFont headline_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 14.00, XFontStyle.Bold, options);
        public static XFont headline_2_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 10.00, XFontStyle.Bold, options);

        public static XFont bold_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 9.00, XFontStyle.Bold, options);
        /// <summary>
        /// Fixed to Arial at 9 points, so it ignores the OpenSans switch and OpenSansFactor; apart
        /// from that it matches bold_font with italic added.
        /// </summary>
        public static XFont bold_font_italic = new XFont("Arial", 9.00, XFontStyle.BoldItalic, options);
        public static XFont subHeadline_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 12.00, XFontStyle.Bold, options);
        public static XFont medium_normal_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 8.00, XFontStyle.Regular, options);
        public static XFont medium_bold_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 8.00, XFontStyle.Bold, options);
        public static XFont xsmall_bold_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 5.00, XFontStyle.Bold, options);
        public static XFont small_bold_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 6.00, XFontStyle.Bold, options);
        public static XFont small_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 6.00, XFontStyle.Regular, options);
        public static XFont not_so_small_font = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 7.50, XFontStyle.Regular, options);
        public static XFont not_so_small_font_italic = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 7.50, XFontStyle.Italic, options);
        /// <summary>
        /// Italic and strikeout combined as XFontStyle flags.
        /// </summary>
        public static XFont not_so_small_font_italic_st = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 7.5, XFontStyle.Italic | XFontStyle.Strikeout, options);
        public static XFont not_so_small_font_bold = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 7.50, XFontStyle.Bold, options);
        public static XFont default_font_10 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 10.00, XFontStyle.Regular, options);
        public static XFont default_font_10_italic = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 10.00, XFontStyle.Italic, options);
        public static XFont bold_font_8 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 8.00, XFontStyle.Bold, options);
        public static XFont bold_font_9 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 9.00, XFontStyle.Bold, options);
        public static XFont bold_font_10 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 10.00, XFontStyle.Bold, options);
        public static XFont bold_font_11 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 11.00, XFontStyle.Bold, options);
        public static XFont bold_font_12 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 12.00, XFontStyle.Bold, options);
        public static XFont bold_font_14 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 14.00, XFontStyle.Bold, options);
        public static XFont bold_font_16 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 16.00, XFontStyle.Bold, options);
        public static XFont bold_font_18 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 18.00, XFontStyle.Bold, options);

        /// <summary>
        /// The Roboto, Inter, Dranevel and Font Awesome fonts use fixed family names and are not
        /// scaled by OpenSansFactor.
        /// </summary>
        public static XFont FontFinanzCheckDeckblatt = new XFont("Roboto", 12.00, XFontStyle.Bold, options);
        public static XFont FontFinanzCheckDeckblatt2 = new XFont("Roboto", 18.00, XFontStyle.Regular, options);
        public static XFont FontFinanzCheckDeckblattUeberschrift = new XFont("Roboto", 32.00, XFontStyle.Regular, options);
        public static XFont FontFinanzCheckTabellen = new XFont("Roboto", 10.00, XFontStyle.Bold, options);
        public static XFont FontFinanzCheckTabellenRegular = new XFont("Roboto", 11.00, XFontStyle.Regular, options);
        public static XFont FontFinanzCheckUeberschrift = new XFont("Roboto", 18.00, XFontStyle.Regular, options);
        public static XFont FontFinanzCheckTabellenUeberschrift = new XFont("Roboto", 16.00, XFontStyle.Regular, options);

        public static XFont FontRoboto8Regular = new XFont("Roboto", 8.00, XFontStyle.Regular, options);
        public static XFont FontRoboto8Bold = new XFont("Roboto", 8.00, XFontStyle.Bold, options);
        public static XFont FontRoboto9Regular = new XFont("Roboto", 9.00, XFontStyle.Regular, options);
        public static XFont FontRoboto9Bold = new XFont("Roboto", 9.00, XFontStyle.Bold, options);
        public static XFont FontRoboto10Regular = new XFont("Roboto", 10.00, XFontStyle.Regular, options);
        public static XFont FontRoboto10Bold = new XFont("Roboto", 10.00, XFontStyle.Bold, options);
        public static XFont FontRoboto11Regular = new XFont("Roboto", 11.00, XFontStyle.Regular, options);
        public static XFont FontRoboto11Bold = new XFont("Roboto", 11.00, XFontStyle.Bold, options);
        public static XFont FontRoboto12Regular = new XFont("Roboto", 12.00, XFontStyle.Regular, options);
        public static XFont FontRoboto12Bold = new XFont("Roboto", 12.00, XFontStyle.Bold, options);
        /// <summary>
        /// Both Roboto 13 fonts are created at 12.5 points.
        /// </summary>
        public static XFont FontRoboto13Regular = new XFont("Roboto", 12.50, XFontStyle.Regular, options);
        public static XFont FontRoboto13Bold = new XFont("Roboto", 12.50, XFontStyle.Bold, options);
        public static XFont FontRoboto14Regular = new XFont("Roboto", 14.00, XFontStyle.Regular, options);
        public static XFont FontRoboto14Bold = new XFont("Roboto", 14.00, XFontStyle.Bold, options);
        public static XFont FontRoboto16Regular = new XFont("Roboto", 16.00, XFontStyle.Regular, options);
        public static XFont FontRoboto16Bold = new XFont("Roboto", 16.00, XFontStyle.Bold, options);
        public static XFont FontRoboto32Regular = new XFont("Roboto", 32.00, XFontStyle.Regular, options);
        public static XFont FontRoboto32Bold = new XFont("Roboto", 32.00, XFontStyle.Bold, options);

        public static XFont FontInter8Regular = new XFont("Inter", 8.00, XFontStyle.Regular, options);
        public static XFont FontInter9Regular = new XFont("Inter", 9.00, XFontStyle.Regular, options);
        public static XFont FontInter10Regular = new XFont("Inter", 10.00, XFontStyle.Regular, options);
        public static XFont FontInter11Regular = new XFont("Inter", 11.00, XFontStyle.Regular, options);
        public static XFont FontInter12Regular = new XFont("Inter", 12.00, XFontStyle.Regular, options);
        public static XFont FontInter12Bold = new XFont("Inter", 12.00, XFontStyle.Bold, options);
        public static XFont FontInter13Regular = new XFont("Inter", 13.00, XFontStyle.Regular, options);
        public static XFont FontInter13Bold = new XFont("Inter", 13.00, XFontStyle.Bold, options);
        public static XFont FontInter14Regular = new XFont("Inter", 14.00, XFontStyle.Regular, options);
        public static XFont FontInter14Bold = new XFont("Inter", 14.00, XFontStyle.Bold, options);
        public static XFont FontInter16Regular = new XFont("Inter", 16.00, XFontStyle.Regular, options);
        public static XFont FontInter16Bold = new XFont("Inter", 16.00, XFontStyle.Bold, options);
        public static XFont FontInter18Bold = new XFont("Inter", 18.00, XFontStyle.Bold, options);
        public static XFont FontInter20Bold = new XFont("Inter", 20.00, XFontStyle.Bold, options);
        public static XFont FontInter20Regular = new XFont("Inter", 20.00, XFontStyle.Regular, options);
        public static XFont FontInter37Bold = new XFont("Inter", 37.00, XFontStyle.Bold, options);

        /// <summary>
        /// Regular-only Dranevel fonts, including three display sizes above 400 points.
        /// </summary>
        public static XFont FontDranevel10 = new XFont("Dranevel", 10.00, XFontStyle.Regular, options);
        public static XFont FontDranevel15 = new XFont("Dranevel", 15.00, XFontStyle.Regular, options);
        public static XFont FontDranevel20 = new XFont("Dranevel", 20.00, XFontStyle.Regular, options);
        public static XFont FontDranevel30 = new XFont("Dranevel", 30.00, XFontStyle.Regular, options);
        public static XFont FontDranevel40 = new XFont("Dranevel", 40.00, XFontStyle.Regular, options);
        public static XFont FontDranevel455 = new XFont("Dranevel", 455.00, XFontStyle.Regular, options);
        public static XFont FontDranevel440 = new XFont("Dranevel", 440.00, XFontStyle.Regular, options);
        public static XFont FontDranevel530 = new XFont("Dranevel", 530.00, XFontStyle.Regular, options);

        public static XFont default_font_italic = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 9.00, XFontStyle.Italic, options);
        public static XFont RundChartFont = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 13.00, XFontStyle.Bold, options);
        /// <summary>
        /// Bold and underline combined as flags at 14 points.
        /// </summary>
        public static XFont Arial14_BU = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 14.00, XFontStyle.Bold | XFontStyle.Underline, options);
        public static XFont Arial7 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 7.00, XFontStyle.Regular, options);
        public static XFont Arial8 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 8.00, XFontStyle.Regular, options);
        public static XFont Arial9 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 9.00, XFontStyle.Regular, options);
        /// <summary>
        /// Hard-coded Arial at 10 points, unaffected by the OpenSans switch or factor, unlike its
        /// neighbours.
        /// </summary>
        public static XFont Arial10 = new XFont("Arial", 10.00, XFontStyle.Regular, options);
        public static XFont Arial11 = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 11.00, XFontStyle.Regular, options);
        public static XFont Arial11b = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 11.00, XFontStyle.Bold, options);
        public static XFont Arial14b = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 14.00, XFontStyle.Bold, options);
        public static XFont Arial6_b = new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * 6.00, XFontStyle.Bold, options);
 
        /// <summary>
        /// Builds a new regular font on each call, reading OpenSans and OpenSansFactor at call
        /// time. CreateNormalFont(8) gives Arial 8 regular under the current settings.
        /// </summary>
        public static XFont CreateNormalFont(double fontSize) => new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * fontSize, XFontStyle.Regular, options);
        /// <summary>
        /// Maps the two flags to one style: both set gives BoldItalic, only bold gives Bold, only
        /// italic gives Italic, and neither gives Regular. While OpenSans is false it returns
        /// Arial, so GetOpenSansFont(8, bold: true) yields Arial 8 bold.
        /// </summary>
        public static XFont GetOpenSansFont(double fontSize = 9, bool bold = false, bool italic = false) => new XFont((OpenSans) ? "Open Sans" : "Arial", OpenSansFactor * fontSize, (bold) ? (italic) ? XFontStyle.BoldItalic : XFontStyle.Bold : (italic) ? XFontStyle.Italic : XFontStyle.Regular, options);
        /// <summary>
        /// Same style mapping with the fixed family Font Awesome; its size is still multiplied by
        /// OpenSansFactor, currently 1.0.
        /// </summary>
        public static XFont GetFontAwesomeFont(double fontSize = 9, bool bold = false, bool italic = false) => new XFont("Font Awesome", OpenSansFactor * fontSize, (bold) ? (italic) ? XFontStyle.BoldItalic : XFontStyle.Bold : (italic) ? XFontStyle.Italic : XFontStyle.Regular, options);
    }
}
