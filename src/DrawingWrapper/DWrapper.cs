/*
 * Collects drawing calls in centimetre coordinates as deferred operations on a list of pages, then
 * replays them into PDFsharp, WPF or System.Drawing targets to build PDFs, print jobs and
 * previews. Each public Draw*Wrapper method checks and copies its arguments and appends a closure
 * to active_page. The draw_page_to_* methods later run each page's closures in order, passing a
 * GraphicsDummy for the target and a scale function that turns centimetres into that target's
 * units. The static scale_ is shared by every instance and every scale function, and the output
 * methods set it before replaying. Once content pages are filled, CreateHeaderFooterCoverpage adds
 * footers, headers, a table of contents and a cover page, and generate_pdf or
 * generate_pdf_in_memory render the pages and add bookmarks from RootOutline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DrawingWrapper.FromPDFGenerator;
using FontStyle = System.Drawing.FontStyle;
using Point = System.Windows.Point;
using Brushes = System.Windows.Media.Brushes;
using PageSize = PdfSharp.PageSize;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Security;
using PdfSharp.Fonts;
using System.Linq;
using System.Diagnostics;

namespace DrawingWrapper
{
    public sealed class DWrapper
    {
        /// <summary>
        /// Background images for portrait and landscape pages, loaded by PrintBlueThemeBackground
        /// from embedded resources. The Copy fields hold FpImage.Copy results, and those copies are
        /// what the queued draws use. The fields are static, so one load serves every DWrapper in
        /// the process.
        /// </summary>
        static FpImage _ImageHochkant = null;
        static FpImage _ImageHochkantCopy = null;
        static FpImage _ImageQuer = null;
        static FpImage _ImageQuerCopy = null;

        /// <summary>
        /// Assembly that PrintBlueThemeBackground searches for the background resources; it is
        /// resolved on the first call and kept for later calls on this instance.
        /// </summary>
        Assembly _Assembly = null;

        /// <summary>
        /// Multiplier used by every scale_* function and applied to font sizes in the text scale
        /// wrappers. It is static, so a change made while one instance renders affects all
        /// instances.
        /// </summary>
        private static double scale_ = 1.0;

        /// <summary>
        /// Turns default text and rule colours white through GetDefaultTextColor and
        /// GetDefaultTextColorSolidBrush, and sets the default colour of HTML entries; it is also
        /// handed to the copy methods for pens and brushes.
        /// </summary>
        public bool UseBlueTheme { get; set; }

        /// <summary>
        /// Measures multi-line text in points with the page graphics xg. Each line, split at "\n"
        /// or "\r\n", gets its measured height plus the font's extra line gap. A line wider than
        /// maxWidth is capped to maxWidth and given the height of its wrapped line count from
        /// GetSplittedLineCount. The result is the widest line and the sum of the heights; unlike
        /// MeasureStringWidth, nothing is converted to centimetres.
        /// </summary>
        public XSize MeasureStringExact(string content, XFont font, double maxWidth)
        {
            string[] lines = content.Split(new List<string>() { "\n", "\r\n" }.ToArray(), StringSplitOptions.None);

            Func<string, XFont, XSize> measPdfSharp = (ct, ft) =>
            {
                var x = xg.MeasureString(ct, ft);
                double height = font.GetHeight();
                // The gap is the part of the family's line spacing not taken by ascent and
                // descent, scaled to the font height. Example: line spacing 2000 units with ascent
                // 1600 and descent 300 leaves 100 units, so a font 12 pt high gets 12 × 100 / 2000
                // = 0.6 pt added per line.
                int cellSpace = font.FontFamily.GetLineSpacing(ft.Style);
                int lineSpace = cellSpace - font.FontFamily.GetCellAscent(ft.Style) -
                                font.FontFamily.GetCellDescent(ft.Style);
                double lineSpacing = height * lineSpace / cellSpace;
                x.Height += lineSpacing;

                // A wrapped line counts its wrapped lines at the font height each but adds the gap
                // only once; 3 lines of 12 pt with a 0.6 pt gap give 36.6 pt.
                if (x.Width > maxWidth)
                {
                    int spl = GetSplittedLineCount(ct, ft, maxWidth);
                    x.Height = spl * height + lineSpacing;
                    x.Width = maxWidth;
                }

                return x;
            };

            // Select is lazy, so every line is measured twice, once for Max and once for Sum. An
            // empty content string still splits into one empty line, so Max has an element to work
            // on.
            var sizes = lines.Select(c => measPdfSharp(c, font));
            return new XSize(sizes.Max(w => w.Width), sizes.Sum(h => h.Height));
        }

        /// <summary>
        /// Portrait A4 size in centimetres; landscape code swaps the two, as
        /// PrintBlueThemeBackground and PrintDeckblattFA do.
        /// </summary>
        public static double page_width_din_a4 = 21.0;
        public static double page_height_din_a4 = 29.7;

        /// <summary>
        /// Counts the lines a greedy word wrap produces when content is broken at single spaces and
        /// no line may pass maxWidth points, as measured by xg. The fold starts with one empty
        /// line; a word joins the last line if that line plus a space and the word still fits, or
        /// else starts a new line. Example: if "aa bb" fits but "aa bb cc" does not, the words aa,
        /// bb, cc give ["aa bb", "cc"] and the count 2.
        /// </summary>
        private int GetSplittedLineCount(string content, XFont font, double maxWidth)
        {
            Func<string, IList<string>> listFor = val => new List<string> {val};
            Func<string, bool> istLeer = str => string.IsNullOrEmpty(str);
            // An empty word, from two spaces in a row, is measured as one space, so repeated
            // spaces still take up width.
            Func<string, string> leerzeichenWennLeer = str => istLeer(str) ? " " : str;
            Func<string, string, bool> canFitText = (t1, t2) =>
                xg.MeasureString((istLeer(t1) ? "" : t1 + " ") + leerzeichenWennLeer(t2), font).Width <= maxWidth;
            // Builds a new list whose last line is replaced by that line, a space and the word;
            // the list is copied on each word instead of being changed in place.
            Func<IList<string>, string, IList<string>> appendtoLast = (list, val) =>
                list.Take(list.Count - 1).Concat(
                    listFor(
                        (istLeer(list.Last()) ? "" : list.Last() + " ")
                        + leerzeichenWennLeer(val)
                    )).ToList();
            return content.Split(' ')
                .Aggregate(listFor(""), (lfeed, next) =>
                    !canFitText(lfeed.Last(), next)
                        ? lfeed.Concat(listFor(next)).ToList()
                        : appendtoLast(lfeed, next)
                ).Count();
        }

        /// <summary>
        /// Makes an existing page the target of later Draw*Wrapper calls. i is a zero-based index
        /// into pages, and an index outside the list throws from the List indexer.
        /// </summary>
        public void set_active_page(int i)
        {
            active_page = pages[i];
        }

        /// <summary>
        /// Liste von einzelnen Seiten. Jede Seite besitzt jeweils eine Liste von Aktionen,
        /// die nacheinander für die diese Seite ausgeführt werden muss.
        /// </summary>
        public List<page> pages = new List<page>();

        /// <summary>
        /// Root of the bookmark tree. Its direct children become top-level PDF outlines in
        /// generate_pdf, and DrawInhaltsverzeichnis builds the contents list from it.
        /// </summary>
        public OutlineContainer RootOutline;

        /// <summary>
        /// Contents data. Its AnzahlSeiten is set while the contents are drawn and shifts the
        /// bookmark targets in generate_pdf.
        /// </summary>
        public Inhaltsverzeichnis inhaltsverzeichnis = new Inhaltsverzeichnis();

        private string _author;
        private string _title;

        /// <summary>
        /// Gibt an ob die Pages ein Deckblatt und ein Inhaltsverzeichnis am Anfang haben sollen
        /// </summary>
        public bool has_coverpage = false;
        /// <summary>
        /// Both flags feed the bookmark page offset in generate_pdf: without a cover page the
        /// offset starts at -1, and with contents the count of contents pages is added.
        /// CreateHeaderFooterCoverpage sets them from what it actually inserts.
        /// </summary>
        public bool has_inhaltsverzeichnis = true;

        /// <summary>
        /// Backing field of active_page; read it through the property, which creates a page while
        /// it is still null.
        /// </summary>
        private page _active_page = null;

        /// <summary>
        /// Added to every coordinate before the scale function runs, so these offsets are in
        /// centimetres.
        /// </summary>
        private double x_offset_ = 0;
        private double y_offset_ = 0;
        /// <summary>
        /// A one-page document whose XGraphics the Measure* methods and GetSplittedLineCount use
        /// for text sizes; the PDFs that get output are separate PdfDocument objects built in
        /// generate_pdf and generate_pdf_in_memory.
        /// </summary>
        private PdfDocument pdf_doc;
        private PdfPage pdf_page;
        private XGraphics xg;
        private Assembly _resource_assembly;
        /// <summary>
        /// State for print_to_printer_old: the pages inside SeiteVon..SeiteBis, and the index of
        /// the next page the PrintPage handler draws.
        /// </summary>
        private List<page> pages_for_printer;
        private int page_index_printer;

        /// <summary>
        /// Factor applied to font sizes in the WPF DrawString helper only. print_to_printer sets it
        /// to the ratio of its print scale to the preview scale and sets it back to 1 after the
        /// job.
        /// </summary>
        public double fontScale_ = 1.0;

        /// <summary>
        /// Preview and System.Drawing rate: 30 device units per centimetre in scale_wpf and
        /// scale_graphics.
        /// </summary>
        private const double pixel_per_cm_ = 30;
        private const double pixel_per_cm_test_ = 72;

        /// <summary>
        /// One-based, inclusive page range used by print_to_printer_old; pages outside it are not
        /// printed.
        /// </summary>
        public int SeiteVon = 1;
        public int SeiteBis = 1;

        /// <summary>
        /// When set, print_to_printer_old reverses the pages list itself before choosing the range.
        /// </summary>
        public bool Reverse;

        /// <summary>
        /// Shared formats and font for header and footer text. With a zero-width box, Near text
        /// starts at the given x and Far text ends there.
        /// </summary>
        private XStringFormat stringFormatNear = new XStringFormat { Alignment = XStringAlignment.Near };
        private XStringFormat stringFormatFar = new XStringFormat { Alignment = XStringAlignment.Far };
        private XFont FontArial7Regular = new XFont("Arial", 7, XFontStyle.Regular);

        /// <summary>
        /// Keeps the resource assembly, creates the bookmark root, and opens the measuring document
        /// with one page, so that xg exists before any Measure* call.
        /// </summary>
        public DWrapper(Assembly resource_assembly)
        {
            _resource_assembly = resource_assembly;
            RootOutline = new OutlineContainer("root", this, 0);
            pdf_doc = new PdfDocument();
            pdf_page = pdf_doc.AddPage();
            xg = XGraphics.FromPdfPage(pdf_page);
        }

        /// <summary>
        /// Queues a filled closed curve through points, with (x, y, width, height) as the gradient
        /// box. A size that rounds to zero at four decimals drops the call; a width of 0.00004
        /// rounds to 0. The points are copied into a new list, so later changes to the caller's
        /// list do not reach the queued drawing.
        /// </summary>
        public void DrawClosedCurveWrapper(XColor color_1, XColor color_2, XLinearGradientMode mode, List<XPoint> points,
            double x, double y, double width, double height)
        {
            if (Math.Round(width, 4) <= 0 || Math.Round(height, 4) <= 0) return;

            List<XPoint> points_copy = new List<XPoint>();

            foreach (XPoint p in points)
            {
                points_copy.Add(copy(p));
            }

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawClosedCurveScaleWrapper(gd, scale_func, color_1, color_2, mode, points_copy, x, y, width, height);

            active_page.Add(f);
        }

        /// <summary>
        /// Runs at render time: offsets and scales the box and every point, then fills through
        /// XGraphics and, on WPF targets, through the canvas. Equal colours give a solid brush and
        /// different ones a linear gradient across the scaled box in the given mode; the fill uses
        /// the winding rule.
        /// </summary>
        private void DrawClosedCurveScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, XColor color_1,
            XColor color_2, XLinearGradientMode mode, List<XPoint> points, double x, double y, double width,
            double height)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);

            List<XPoint> scaled_points = new List<XPoint>();

            foreach (XPoint p in points)
            {
                scaled_points.Add(new XPoint(scale_func(p.X + x_offset_), scale_func(p.Y + y_offset_)));
            }

            // When gd.g is set, gd.xg becomes a new measure context from
            // FromGraphicsHelperPDFSharp1_5 with an A4 size, and the XGraphics branch below then
            // draws into that context. The same step appears in most scale wrappers.
            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                if (color_1 == color_2)
                {
                    gd.xg.DrawClosedCurve(new XSolidBrush(color_1), scaled_points.ToArray(), XFillMode.Winding);
                }
                else
                {
                    XLinearGradientBrush brush = new XLinearGradientBrush(new XRect(x, y, width, height), color_1,
                        color_2, mode);
                    gd.xg.DrawClosedCurve(brush, scaled_points.ToArray(), XFillMode.Winding);
                }
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    PointCollection pc = new PointCollection();

                    // The WPF fill is a linear gradient at angle 0 whatever the mode, with a
                    // transparent outline of zero width.
                    LinearGradientBrush brush =
                        new LinearGradientBrush(get_wpf_color(color_1), get_wpf_color(color_2), 0);

                    foreach (XPoint p in scaled_points)
                    {
                        pc.Add(new Point(p.X, p.Y));
                    }

                    gd.vc.DrawPolygon(
                        brush,
                        new System.Windows.Media.Pen(Brushes.Transparent, 0),
                        pc);
                }
            }
        }

        /// <summary>
        /// Queues an ellipse outline in the box (x, y, width, height). The pen is copied first, so
        /// later changes to the caller's pen do not show up. Unlike the rectangle methods, no size
        /// check is made.
        /// </summary>
        public void DrawElipseWrapper(XPen pen, double x, double y, double width, double height)
        {
            pen = copy(pen, UseBlueTheme);
            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawElipseScaleWrapper(gd, scale_func, pen, x, y, width, height);

            active_page.Add(f);
        }

        private void DrawElipseScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, XPen pen, double x,
            double y, double width, double height)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            width = scale_func(width);
            height = scale_func(height);

            // The pen width is in centimetres and goes through the same scale function, while
            // create_pen keeps colour and dash style. Example: 0.1 cm at scale 1 becomes 0.1 × 72
            // / 2.54 ≈ 2.83 pt in a PDF.
            XPen xpen = create_pen(pen, scale_func(pen.Width));

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                gd.xg.DrawEllipse(xpen, x, y, width, height);
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    System.Windows.Media.Pen pen_wpf = new System.Windows.Media.Pen(
                        new SolidColorBrush(get_wpf_color(xpen.Color)), xpen.Width);
                    // WPF takes a centre and radii instead of a box: x = 2 and width = 4 give
                    // centre x 4 and radius 2.
                    gd.vc.DrawEllipse(pen_wpf, new Point(x + width / 2.0, y + height / 2.0), width / 2.0, height / 2.0,
                        null);
                }
            }
        }

        /// <summary>
        /// Queues a filled ellipse with a fixed black outline; the brush is copied, keeping its
        /// colour.
        /// </summary>
        public void DrawFilledElipseWrapper(XSolidBrush brush, double x, double y, double width, double height)
        {
            brush = copy(brush, UseBlueTheme);
            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawFilledElipseScaleWrapper(gd, scale_func, brush, x, y, width, height);

            active_page.Add(f);
        }

        private void DrawFilledElipseScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, XSolidBrush brush,
            double x, double y, double width, double height)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            width = scale_func(width);
            height = scale_func(height);

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                gd.xg.DrawEllipse(brush, x, y, width, height);
                // The outline is drawn after the fill, so it lies on top. XPens.Black has a width
                // of one point, which does not change with the scale.
                gd.xg.DrawEllipse(XPens.Black, x, y, width, height);
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    // On WPF the outline is black at one device unit and the fill takes the brush
                    // colour.
                    System.Windows.Media.Pen pen_wpf = new System.Windows.Media.Pen(Brushes.Black, 1);
                    System.Windows.Media.Brush brush_wpf = new SolidColorBrush(get_wpf_color(brush.Color));
                    gd.vc.DrawEllipse(pen_wpf, new Point(x + width / 2.0, y + height / 2.0), width / 2.0, height / 2.0,
                        brush_wpf);
                }
            }
        }

        /// <summary>
        /// Images that are not Valid, start left of or above the page origin, or have no area are
        /// dropped without notice. The step keeps FpImage.Copy of the image rather than the
        /// caller's instance.
        /// </summary>
        public void DrawFpImageWrapper(FpImage image, double x, double y, double width, double height,
            bool round = false)
        {
            if (!image.Valid) return;

            image = FpImage.Copy(image);
            if (x < 0 || y < 0 || width <= 0 || height <= 0)
                return;

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawFpImageScaleWrapper(gd, scale_func, image, x, y, width, height, round);

            active_page.Add(f);
        }

        /// <summary>
        /// Runs the same checks as DrawFpImageWrapper but keeps the caller's FpImage instance, so
        /// changes made to it before rendering show up in the output. An exception while queuing is
        /// rethrown with the method name in front of its message and with the original's inner
        /// exception.
        /// </summary>
        public void DrawStaticFpImageWrapper(FpImage image, double x, double y, double width, double height,
            bool round = false)
        {
            if (!image.Valid) return;

            if (x < 0 || y < 0 || width <= 0 || height <= 0) return;

            try
            {
                Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                    DrawFpImageScaleWrapper(gd, scale_func, image, x, y, width, height, round);

                active_page.Add(f);
            }
            catch (Exception e)
            {
                throw new Exception("DrawStaticFpImageWrapper" + e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Like DrawFpImageWrapper, except that the draw is inserted at index 0 of the page's
        /// operations, so it renders before, and therefore under, everything already queued on that
        /// page.
        /// </summary>
        public void DrawFpImageWrapperTEST(FpImage image, double x, double y, double width, double height,
            bool round = false)
        {
            if (!image.Valid) return;

            image = FpImage.Copy(image);

            if (x < 0 || y < 0 || width <= 0 || height <= 0)
                return;

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawFpImageScaleWrapper(gd, scale_func, image, x, y, width, height, round);

            active_page.operations.Insert(0, f);
        }

        /// <summary>
        /// Puts a full-page background image under every existing page by inserting a draw at index
        /// 0 of each page's operations. Pages added after this call get no background, and a second
        /// call inserts another background under the first.
        /// </summary>
        public void PrintBlueThemeBackground()
        {
            // The loop assigns each loaded assembly in turn and stops at the first whose full name
            // contains the searched text. If none matches, the last assembly in the list remains,
            // not the entry assembly.
            if (_Assembly == null)
            {
                _Assembly = Assembly.GetEntryAssembly();

                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    _Assembly = a;

                    if (_Assembly.FullName.Contains("Finanzplaner.Ressourcen"))
                    {
                        _Assembly = a;
                        break;
                    }
                }
            }

            // Images are loaded once, guarded by _ImageHochkant, and the pages draw the copies;
            // because the fields are static, later DWrapper instances reuse them.
            if (_ImageHochkant == null)
            {
                _ImageHochkant =
                    FpImage.FromManifestResourceStream(_Assembly,
                        "Finanzplaner.Ressourcen.Bilder.Druckhintergruende.HintergrundHochkant.png");
                _ImageQuer =
                    FpImage.FromManifestResourceStream(_Assembly,
                        "Finanzplaner.Ressourcen.Bilder.Druckhintergruende.HintergrundQuer.png");

                _ImageHochkantCopy = FpImage.Copy(_ImageHochkant);
                _ImageQuerCopy = FpImage.Copy(_ImageQuer);
            }

            foreach (page p in pages)
            {
                // Landscape pages take the landscape image stretched over 29.7 by 21 cm, and
                // portrait pages the portrait one over 21 by 29.7 cm, both at the page origin.
                FpImage im = p.is_querformat() ? _ImageQuerCopy : _ImageHochkantCopy;

                Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                    DrawFpImageScaleWrapper(gd, scale_func, im, 0, 0, p.is_querformat() ? page_height_din_a4 : page_width_din_a4,
                        p.is_querformat() ? page_width_din_a4 : page_height_din_a4, false);

                p.operations.Insert(0, f);
            }
        }

        /// <summary>
        /// Renders a queued image. Coordinates are scaled into new locals. The XGraphics path
        /// swallows any exception, so a failing image leaves a gap instead of ending the page, and
        /// the WPF path re-encodes the bitmap for the canvas. A full garbage collection follows
        /// every image draw, on every target.
        /// </summary>
        private void DrawFpImageScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, FpImage image,
            double x, double y, double width, double height, bool round)
        {
            double X = scale_func(x + x_offset_);
            double Y = scale_func(y + y_offset_);
            double Width = scale_func(width);
            double Height = scale_func(height);

            if (gd.xg != null)
            {
                try
                {
                    // round clips to a circle whose diameter is the shorter side, centred along
                    // the longer side. Example: Width 4 and Height 2 give a circle of diameter 2
                    // starting at X + 1. Save and Restore keep the clip from reaching later
                    // operations.
                    if (round)
                    {
                        XGraphicsPath ellipseClip = new XGraphicsPath();
                        double durchmesser = Math.Min(Width, Height);

                        if (Width > Height)
                            ellipseClip.AddEllipse(X + (Width - Height) / 2, Y, durchmesser, durchmesser);
                        else
                            ellipseClip.AddEllipse(X, Y + (Height - Width) / 2, durchmesser, durchmesser);
                        gd.xg.Save();
                        gd.xg.IntersectClip(ellipseClip);

                        gd.xg.DrawImage(image.GetXImage(), X, Y, Width, Height);
                        gd.xg.Restore();
                    }
                    else
                    {
                        if (image != null) gd.xg.DrawImage(image.GetXImage(), X, Y, Width, Height);
                    }
                }
                catch
                {
                }
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    if (Width <= 0 || Height <= 0)
                        return;

                    // The bitmap is written as PNG into memory and loaded with OnLoad caching,
                    // which reads the stream during EndInit so that it can be disposed at the end
                    // of the using block. If that fails, the same steps run with JPEG, and a
                    // second failure draws nothing.
                    if (image != null && image.Bitmap != null)
                    {
                        try
                        {
                            using (MemoryStream memory = new MemoryStream())
                            {
                                image.Bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                                memory.Position = 0;
                                BitmapImage bitmapImage = new BitmapImage();
                        
                                bitmapImage.BeginInit();
                                bitmapImage.StreamSource = memory;
                                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                                bitmapImage.EndInit();

                                gd.vc.DrawImage(bitmapImage, new Rect(X, Y, Width, Height));
                            }
                        }
                        catch (System.Exception)
                        {
                            try
                            {
                                using (MemoryStream memory = new MemoryStream())
                                {
                                    image.Bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Jpeg);
                                    memory.Position = 0;
                                    BitmapImage bitmapImage = new BitmapImage();

                                    bitmapImage.BeginInit();
                                    bitmapImage.StreamSource = memory;
                                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                                    bitmapImage.EndInit();
                                
                                    gd.vc.DrawImage(bitmapImage, new Rect(X, Y, Width, Height));
                                }
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                    }
                    else if (image != null && image.ImageUri != null)
                    {
                        gd.vc.DrawImage(new BitmapImage(image.ImageUri), new Rect(X, Y, Width, Height));
                    }
                }
            }

            // A blocking full collection and a wait for pending finalizers run after every image
            // draw, whatever the target.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Queues a straight line from (x, y) to (x2, y2). A line whose two ends are equal is
        /// dropped, and the pen is copied.
        /// </summary>
        public void DrawLineWrapper(PdfSharp.Drawing.XPen pen, double x, double y, double x2, double y2)
        {
            if (x == x2 && y == y2)
                return;

            pen = copy(pen, UseBlueTheme);
            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawLineScaleWrapper(gd, scale_func, pen, x, y, x2, y2);

            active_page.Add(f);
        }

        private void DrawLineScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, PdfSharp.Drawing.XPen pen,
            double x, double y, double x2, double y2)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);
            y2 = scale_func(y2);
            x2 = scale_func(x2);

            XPen xpen = create_pen(pen, scale_func(pen.Width));

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                gd.xg.DrawLine(xpen, x, y, x2, y2);
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    System.Windows.Media.Pen pen_wpf = new System.Windows.Media.Pen(
                        new SolidColorBrush(get_wpf_color(xpen.Color)), xpen.Width);
                    gd.vc.DrawLine(pen_wpf, new Point(x, y), new Point(x2, y2));
                }

                // Besides the canvas, the line also goes to gd.vc_paper_print when that is set;
                // the other shapes in this class have no such branch.
                if (gd.vc_paper_print != null)
                {
                    System.Windows.Media.Pen pen_wpf = new System.Windows.Media.Pen(
                        new SolidColorBrush(get_wpf_color(xpen.Color)), xpen.Width);
                    gd.vc_paper_print.DrawLine(pen_wpf, new Point(x, y), new Point(x2, y2));
                }
            }
        }

        /// <summary>
        /// Queues a polyline through points; fewer than two points draw nothing. The list itself is
        /// captured, not copied, so changes to it before rendering change the output.
        /// </summary>
        public void DrawLinesWrapper(PdfSharp.Drawing.XPen pen, List<XPoint> points)
        {
            if (points.Count < 2) return;

            pen = copy(pen, UseBlueTheme);

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawLinesScaleWrapper(gd, scale_func, pen, points);

            active_page.Add(f);
        }

        private void DrawLinesScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, PdfSharp.Drawing.XPen pen,
            List<XPoint> points)
        {
            List<XPoint> scaled_points = new List<XPoint>();

            foreach (XPoint p in points)
            {
                scaled_points.Add(new XPoint(scale_func(p.X + x_offset_), scale_func(p.Y + y_offset_)));
            }

            XPen xpen = create_pen(pen, scale_func(pen.Width));

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                gd.xg.DrawLines(xpen, scaled_points.ToArray());
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    PointCollection pc = new PointCollection();

                    foreach (XPoint p in scaled_points)
                    {
                        pc.Add(new Point(p.X, p.Y));
                    }

                    // On WPF the points go to DrawPolygon with a transparent fill and an outline
                    // in the pen colour.
                    gd.vc.DrawPolygon(
                        Brushes.Transparent,
                        new System.Windows.Media.Pen(
                            new SolidColorBrush(get_wpf_color(xpen.Color)), xpen.Width),
                        pc);
                }
            }
        }

        /// <summary>
        /// Queues a pie, or a ring segment when isDonut is set. Angles are in degrees and are not
        /// scaled. Only the pen is copied; the colours are values.
        /// </summary>
        public void DrawPieWrapper(XPen pen, XColor color_1, XColor color_2, XLinearGradientMode mode, double x,
            double y, double width, double height, double startAngle, double sweepAngle, bool isDonut)
        {
            pen = copy(pen, UseBlueTheme);
            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawPieScaleWrapper(gd, scale_func, pen, color_1, color_2, mode, x, y, width, height, startAngle,
                    sweepAngle, isDonut);

            active_page.Add(f);
        }

        private void DrawPieScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, XPen pen, XColor color_1,
            XColor color_2, XLinearGradientMode mode, double x, double y, double width, double height,
            double startAngle, double sweepAngle, bool isDonut)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);

            // xpen is the scaled copy that the WPF branch below uses for its width and colour.
            XPen xpen = create_pen(pen, scale_func(pen.Width));

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                XRect rect = new XRect(x, y, width, height);
                if (color_1 == color_2)
                {
                    gd.xg.DrawPie(pen, new XSolidBrush(color_1), rect, startAngle, sweepAngle);
                }
                else
                {
                    XLinearGradientBrush brush = new XLinearGradientBrush(rect, color_1, color_2, mode);
                    gd.xg.DrawPie(pen, brush, rect, startAngle, sweepAngle);
                }
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    // On WPF the sweep is rounded to whole degrees, so 359.6 becomes 360 and is
                    // drawn as a full ellipse with a radial gradient, outlined in color_1 for a
                    // donut or in black otherwise. Smaller sweeps go to the canvas's DrawPie with
                    // both colours and the donut flag.
                    sweepAngle = Math.Round(sweepAngle);

                    if (sweepAngle >= 360)
                    {
                        RadialGradientBrush brush =
                            new RadialGradientBrush(get_wpf_color(color_1), get_wpf_color(color_2));

                        System.Windows.Media.Brush brush_wpf = new SolidColorBrush(get_wpf_color(color_1));

                        System.Windows.Media.Pen pen_wpf = null;

                        if (isDonut)
                        {
                            pen_wpf = new System.Windows.Media.Pen(brush_wpf, xpen.Width);
                        }
                        else
                        {
                            pen_wpf = new System.Windows.Media.Pen(Brushes.Black, xpen.Width);
                        }

                        gd.vc.DrawEllipse(pen_wpf, new Point(x + width / 2.0, y + height / 2.0), width / 2.0,
                            height / 2.0, brush);
                    }
                    else
                    {
                        gd.vc.DrawPie(new System.Windows.Rect(x, y, width, height), startAngle, sweepAngle,
                            get_wpf_color(color_1), get_wpf_color(color_2), isDonut);
                    }
                }
            }
        }

        /// <summary>
        /// Queues a filled polygon. (x, y, width, height) only defines the gradient box, and a size
        /// that rounds to zero at four decimals drops the call. The points are copied.
        /// </summary>
        public void DrawPolygonWrapper(XColor color_1, XColor color_2, XLinearGradientMode mode, List<XPoint> points,
            double x, double y, double width, double height)
        {
            if (Math.Round(width, 4) <= 0 || Math.Round(height, 4) <= 0) return;

            List<XPoint> points_copy = new List<XPoint>();

            foreach (XPoint p in points)
            {
                points_copy.Add(copy(p));
            }

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawpoligonScaleWrapper(gd, scale_func, color_1, color_2, mode, points_copy, x, y, width, height);

            active_page.Add(f);
        }

        /// <summary>
        /// Fills with the winding rule through XGraphics; on WPF the fill is a linear gradient at
        /// angle 0 with no visible outline, whatever the mode.
        /// </summary>
        private void DrawpoligonScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, XColor color_1,
            XColor color_2, XLinearGradientMode mode, List<XPoint> points, double x, double y, double width,
            double height)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);

            List<XPoint> scaled_points = new List<XPoint>();

            foreach (XPoint p in points)
            {
                scaled_points.Add(new XPoint(scale_func(p.X + x_offset_), scale_func(p.Y + y_offset_)));
            }

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                if (color_1 == color_2)
                {
                    gd.xg.DrawPolygon(new XSolidBrush(color_1), scaled_points.ToArray(), XFillMode.Winding);
                }
                else
                {
                    XLinearGradientBrush brush = new XLinearGradientBrush(new XRect(x, y, width, height), color_1,
                        color_2, mode);
                    gd.xg.DrawPolygon(brush, scaled_points.ToArray(), XFillMode.Winding);
                }
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    PointCollection pc = new PointCollection();

                    LinearGradientBrush brush =
                        new LinearGradientBrush(get_wpf_color(color_1), get_wpf_color(color_2), 0);

                    foreach (XPoint p in scaled_points)
                    {
                        pc.Add(new Point(p.X, p.Y));
                    }

                    gd.vc.DrawPolygon(
                        brush,
                        new System.Windows.Media.Pen(Brushes.Transparent, 0),
                        pc);
                }
            }
        }

        /// <summary>
        /// Queues a rectangle outline. A box size that rounds to zero at four decimals drops the
        /// call, and the pen is copied.
        /// </summary>
        public void DrawRectangleWrapper(PdfSharp.Drawing.XPen pen, double x, double y, double width, double height)
        {
            if (Math.Round(width, 4) <= 0 || Math.Round(height, 4) <= 0) return;

            pen = copy(pen, UseBlueTheme);

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawRectangleScaleWrapper(gd, scale_func, pen, x, y, width, height);

            active_page.Add(f);
        }

        private void DrawRectangleScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, XPen pen, double x,
            double y, double width, double height)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);

            XPen xpen = create_pen(pen, scale_func(pen.Width));

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                gd.xg.DrawRectangle(xpen, x, y, width, height);
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    System.Windows.Media.Pen pen_wpf = new System.Windows.Media.Pen(
                        new SolidColorBrush(get_wpf_color(xpen.Color)), xpen.Width);
                    // The WPF rectangle gets a null fill, so only the outline shows.
                    gd.vc.DrawRectangle(pen_wpf, new System.Windows.Rect(x, y, width, height), null);
                }
            }
        }

        /// <summary>
        /// Queues a rectangle fill with no outline on XGraphics; with round, the ellipse inside the
        /// box is filled instead. Colours are values, so nothing needs copying.
        /// </summary>
        public void DrawFilledRectangleWrapper(XColor color_1, XColor color_2, XLinearGradientMode mode, double x,
            double y, double width, double height, bool round = false)
        {
            if (Math.Round(width, 4) <= 0 || Math.Round(height, 4) <= 0) return;

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawFilledRectangleScaleWrapper(gd, scale_func, color_1, color_2, mode, x, y, width, height, round);

            active_page.Add(f);
        }

        private void DrawFilledRectangleScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, XColor color_1,
            XColor color_2, XLinearGradientMode mode, double x, double y, double width, double height,
            bool round = false)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                XRect rect = new XRect(x, y, width, height);
                // round clips to the ellipse inside the box and fills it black; Save and Restore
                // limit the clip to this one fill.
                if (round)
                {
                    XGraphicsPath ellipseClip = new XGraphicsPath();
                    ellipseClip.AddEllipse(x, y, width, height);
                    gd.xg.Save();
                    gd.xg.IntersectClip(ellipseClip);

                    gd.xg.DrawRectangle(
                        XBrushes.Black, //Bei QuerFormatSprung verschwinden die Farben.
                        x,
                        y,
                        width,
                        height);

                    gd.xg.Restore();
                }
                else if (color_1 == color_2)
                {
                    gd.xg.DrawRectangle(new XSolidBrush(color_1), rect);
                }
                else
                {
                    XLinearGradientBrush brush = new XLinearGradientBrush(rect, color_1, color_2, mode);
                    gd.xg.DrawRectangle(brush, rect);
                }
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                // The round flag plays no part here. WPF draws the box with a 1-unit outline in
                // color_1, and the gradient runs at 0 degrees, or at 90 degrees for Vertical mode.
                if (gd.vc != null)
                {
                    System.Windows.Media.Brush pen_color = new SolidColorBrush(get_wpf_color(color_1));
                    System.Windows.Rect rect = new System.Windows.Rect(x, y, width, height);

                    if (color_1 != color_2)
                    {
                        double angle = 0;

                        if (mode == XLinearGradientMode.Vertical)
                            angle = 90;

                        System.Windows.Media.Brush brush_wpf = new LinearGradientBrush(get_wpf_color(color_1),
                            get_wpf_color(color_2), angle);
                        gd.vc.DrawRectangle(new System.Windows.Media.Pen(pen_color, 1), rect, brush_wpf);
                    }
                    else
                        gd.vc.DrawRectangle(new System.Windows.Media.Pen(pen_color, 1), rect,
                            new System.Windows.Media.SolidColorBrush(get_wpf_color(color_1)));
                }
            }
        }

        /// <summary>
        /// Queues a filled rectangle with a border from the pen. Equal colours give a solid fill
        /// and different ones a gradient in the given mode; the pen is copied.
        /// </summary>
        public void DrawBorderedFilledRectangleWrapper(XPen pen, XColor color_1, XColor color_2,
            XLinearGradientMode mode, double x, double y, double width, double height)
        {
            if (Math.Round(width, 4) <= 0 || Math.Round(height, 4) <= 0) return;

            pen = copy(pen, UseBlueTheme);
            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawBorderedFilledRectangleScaleWrapper(gd, scale_func, pen, color_1, color_2, mode, x, y, width, height);

            active_page.Add(f);
        }

        private void DrawBorderedFilledRectangleScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func,
            XPen pen, XColor color_1, XColor color_2, XLinearGradientMode mode, double x, double y, double width,
            double height)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);

            PdfSharp.Drawing.XPen xpen = create_pen(pen, scale_func(pen.Width));

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                XRect rect = new XRect(x, y, width, height);


                if (color_1 == color_2)
                {
                    gd.xg.DrawRectangle(xpen, new XSolidBrush(color_1), rect);
                }
                else
                {
                    XLinearGradientBrush brush = new XLinearGradientBrush(rect, color_1, color_2, mode);
                    gd.xg.DrawRectangle(xpen, brush, rect);
                }
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                // WPF always uses a linear gradient brush here; with equal colours that gradient
                // looks like a solid fill.
                if (gd.vc != null)
                {
                    System.Windows.Media.Brush pen_color = new SolidColorBrush(get_wpf_color(xpen.Color));
                    System.Windows.Rect rect = new Rect(x, y, width, height);

                    double angle = 0;

                    if (mode == XLinearGradientMode.Vertical)
                        angle = 90;

                    System.Windows.Media.Brush brush_wpf = new LinearGradientBrush(get_wpf_color(color_1),
                        get_wpf_color(color_2), angle);

                    gd.vc.DrawRectangle(new System.Windows.Media.Pen(pen_color, xpen.Width), rect, brush_wpf);
                }
            }
        }

        /// <summary>
        /// Queues a rounded rectangle. pen may be null for a fill without border. cornerradius is
        /// in centimetres, is scaled like the other lengths, and is used for both corner axes.
        /// </summary>
        public void DrawRoundedRectangleWrapper(XPen pen, XColor color_1, XColor color_2,
            XLinearGradientMode mode, double x, double y, double width, double height, double cornerradius)
        {
            if (Math.Round(width, 4) <= 0 || Math.Round(height, 4) <= 0) return;

            if (pen != null)
            {
                pen = copy(pen, UseBlueTheme);
            }

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawRoundedRectangleScaleWrapper(gd, scale_func, pen, color_1, color_2, mode, x, y, width, height,
                    cornerradius);

            active_page.Add(f);
        }

        private void DrawRoundedRectangleScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, XPen pen,
            XColor color_1, XColor color_2, XLinearGradientMode mode, double x, double y, double width, double height,
            double cornerradius)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);

            cornerradius = scale_func(cornerradius);

            XSize cornersize = new XSize(cornerradius, cornerradius);

            PdfSharp.Drawing.XPen xpen = pen;

            if (pen != null)
            {
                xpen = create_pen(pen, scale_func(pen.Width));
            }

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                XRect rect = new XRect(x, y, width, height);

                // The fill is always a gradient brush; equal colours make it look solid.
                XLinearGradientBrush brush = new XLinearGradientBrush(rect, color_1, color_2, mode);

                if (pen != null)
                {
                    gd.xg.DrawRoundedRectangle(pen, brush, rect, cornersize);
                }
                else
                {
                    gd.xg.DrawRoundedRectangle(brush, rect, cornersize);
                }
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    // On WPF the border colour comes from color_1, with width 0 when there is no
                    // pen.
                    System.Windows.Media.Brush pen_color = new SolidColorBrush(get_wpf_color(color_1));
                    System.Windows.Rect rect = new Rect(x, y, width, height);

                    double angle = 0;

                    if (mode == XLinearGradientMode.Vertical)
                        angle = 90;

                    System.Windows.Media.Brush brush_wpf = new LinearGradientBrush(get_wpf_color(color_1),
                        get_wpf_color(color_2),
                        angle);

                    if (xpen != null)
                    {
                        gd.vc.DrawRoundedRectangle(new System.Windows.Media.Pen(pen_color, xpen.Width), rect, brush_wpf,
                            cornerradius, cornerradius);
                    }
                    else
                    {
                        gd.vc.DrawRoundedRectangle(new System.Windows.Media.Pen(pen_color, 0), rect, brush_wpf,
                            cornerradius,
                            cornerradius);
                    }
                }
            }
        }

        /// <summary>
        /// Draws text on a VisualCanvas. The XFont becomes a System.Drawing font whose size is
        /// multiplied by fontScale_. The PDFsharp alignments are mapped to WPF ones: line alignment
        /// to vertical alignment, paragraph alignment to text alignment, and string alignment to
        /// horizontal alignment. x, y, w and h arrive already in canvas units.
        /// </summary>
        public void DrawString(string text, double x, double y, double w, double h, XFont font,
            XStringFormat stringformat, VisualCanvas vc, XSolidBrush brush, XParagraphAlignment align, double angle)
        {
            // The cast converts by numeric value, so it relies on the flag values of XFontStyle
            // and System.Drawing.FontStyle matching.
            FontStyle style = (FontStyle) font.Style;
            System.Drawing.Font drawingFont = new System.Drawing.Font(font.FontFamily.Name, (float) (font.Size * fontScale_), style);

            System.Windows.TextAlignment textAlignment = System.Windows.TextAlignment.Left;
            System.Windows.VerticalAlignment verticalAlignment = System.Windows.VerticalAlignment.Stretch;
            System.Windows.HorizontalAlignment horizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

            switch (stringformat.LineAlignment)
            {
                case XLineAlignment.Near:
                    verticalAlignment = System.Windows.VerticalAlignment.Stretch;
                    break;
                case XLineAlignment.Center:
                    verticalAlignment = System.Windows.VerticalAlignment.Center;
                    break;
                // Bottom alignment needs a box height; when h is 0 the text is anchored at the top
                // instead.
                case XLineAlignment.Far:
                    verticalAlignment = System.Windows.VerticalAlignment.Bottom;
                    if (h == 0)
                        verticalAlignment = System.Windows.VerticalAlignment.Top;
                    break;
            }

            if (align == XParagraphAlignment.Right)
                textAlignment = System.Windows.TextAlignment.Right;
            else if (align == XParagraphAlignment.Center)
                textAlignment = System.Windows.TextAlignment.Center;

            if (stringformat.Alignment == XStringAlignment.Center)
                horizontalAlignment = System.Windows.HorizontalAlignment.Center;
            else if (stringformat.Alignment == XStringAlignment.Far)
                horizontalAlignment = System.Windows.HorizontalAlignment.Left;

            vc.DrawString(text, drawingFont, new SolidColorBrush(get_wpf_color(brush.Color)), new Point(x, y), w, h,
                textAlignment, verticalAlignment, horizontalAlignment, angle);
        }

        /// <summary>
        /// Font of the last HTML entry drawn; a heading advances by this font's height, not by the
        /// heading's own. The value lasts across DrawHtmlTextWrapper calls.
        /// </summary>
        private PdfSharp.Drawing.XFont VorherigeSchrift { get; set; }

        /// <summary>
        /// Lays out parsed HTML entries as a flow of runs from (x, y) within width, all in
        /// centimetres, and queues each run with DrawTextWrapper. A run wraps when it would pass
        /// width. When the next run would start below 28 cm, a new portrait page is added and the
        /// flow goes on at y = 3.3. Returns the top of the last line on whichever page is then
        /// active.
        /// </summary>
        public double DrawHtmlTextWrapper(string htmlSource, double x, double y, double width)
        {
            double xoffset = 0;
            double yoffset = 0;

            int itemNumberCounter = 1;

            // List items are indented by 0.5 cm. Wrapped lines of a list item also add the
            // marker's width, so they line up under the item's text.
            double widthplusIntendation = 0.5;

            double AvailableWidthDrawingFont = 0;
            bool isListElement = false;

            // Cuts text into alternating runs of spaces and non-spaces and keeps the spaces, so
            // run widths measured one by one add up along the line. Example: "ab  cd" gives "ab",
            // "  " and "cd"; an empty string gives no runs.
            List<string> MySplit(string text)
            {
                List<string> teile = new List<string>();
                bool newFlag = true, lastspace = false;
                string content = "";
                for (var i = 0; i < text.Length; i++)
                {
                    var currentChar = text[i];
                    if (currentChar == ' ')
                    {
                        if (lastspace || newFlag)
                        {
                            content += currentChar;
                        }
                        else
                        {
                            if (content.Length != 0)
                            {
                                teile.Add(content);
                                newFlag = true;
                                content = currentChar + "";
                            }
                        }

                        lastspace = true;
                    }
                    else
                    {
                        if (!lastspace || newFlag)
                        {
                            content += currentChar;
                        }
                        else
                        {
                            if (content.Length != 0)
                            {
                                teile.Add(content);
                                newFlag = true;
                                content = currentChar + "";
                            }
                        }

                        lastspace = false;
                    }

                    newFlag = false;
                }

                if (content.Length != 0)
                {
                    teile.Add(content);
                }

                return teile;
            }

            // The entries' default colour is white on the blue theme and black otherwise.
            foreach (HtmlEntry entry in HtmlEntry.GetHtmlEntries(htmlSource,
                UseBlueTheme ? XColors.White : XColors.Black))
            {
                XFont fontNow = entry.GetFont();

                // A line break or heading starts a new line at x offset 0. A heading advances by
                // the previous entry's font height when there is one.
                if (entry.SpecialTag == eSpecialTag.NewLine)
                {
                    xoffset = 0;
                    yoffset += MeasureFontHeigth(fontNow);
                }
                else if (entry.SpecialTag == eSpecialTag.Heading)
                {
                    xoffset = 0;
                    if (VorherigeSchrift != null)
                    {
                        yoffset += MeasureFontHeigth(VorherigeSchrift);
                    }
                    else
                    {
                        yoffset += MeasureFontHeigth(fontNow);
                    }
                }
                else
                {
                    // Both list tags replace the entry text with their marker, a bullet or the
                    // running number such as "3. ", and remember the marker width for the hanging
                    // indent. itemNumberCounter counts through the whole call, so a second ordered
                    // list continues the numbering.
                    if (entry.SpecialTag == eSpecialTag.ListElement)
                    {
                        isListElement = true;
                        xoffset += widthplusIntendation;

                        entry.Content = "• ";
                        AvailableWidthDrawingFont = MeasureStringWidth(entry.Content, fontNow);
                    }

                    if (entry.SpecialTag == eSpecialTag.OrderedListElement)
                    {
                        isListElement = true;
                        xoffset += widthplusIntendation;

                        entry.Content = $"{itemNumberCounter++}. ";
                        AvailableWidthDrawingFont = MeasureStringWidth(entry.Content, fontNow);
                    }

                    var splittedText = MySplit(entry.Content);

                    for (int i = 0; i < splittedText.Count; i++)
                    {
                        string targetText = splittedText[i];

                        double needed_width = MeasureStringWidth(targetText, fontNow);

                        // The wrap check comes before drawing, so a run wider than width on its
                        // own still goes onto a fresh line and runs past the right edge.
                        if (xoffset + needed_width > width)
                        {
                            xoffset = 0;
                            yoffset += MeasureFontHeigth(fontNow);
                            if (isListElement)
                            {
                                xoffset += widthplusIntendation + AvailableWidthDrawingFont;
                            }
                        }

                        // The page break is checked for each run after wrapping. Both offsets
                        // restart on the new page, and y is set to 3.3 cm there.
                        if ((y + yoffset) > 28.0)
                        {
                            add_page(false);

                            yoffset = 0;
                            xoffset = 0;
                            y = 3.3;
                            //add page break if offset > 28.0
                        }

                        DrawTextWrapper(targetText, fontNow, new XSolidBrush(entry.Color),
                            XParagraphAlignment.Left,
                            XStringFormats.TopLeft,
                            x + xoffset, y + yoffset, width, 47.11, 1);

                        xoffset += needed_width;
                    }

                    // isListElement stays set until an entry with no special tag has been drawn,
                    // so wraps inside the first plain entry after a marker keep the hanging
                    // indent.
                    if (entry.SpecialTag == eSpecialTag.None)
                        isListElement = false;

                    VorherigeSchrift = entry.GetFont();
                }
            }

            // y was reset on every page break, so the result refers to the last page.
            return y + yoffset;
        }

        /// <summary>
        /// Zeichnet einen Text mit Standard Zeilenhöhe 1
        /// </summary>
        public void DrawTextWrapper(string text, XFont font, XSolidBrush brush, XParagraphAlignment align,
            XStringFormat stringformat, double x, double y, double width, double height, double LineHeightFactor = 1)
        {
            // Line breaks are removed and the text is trimmed only for the emptiness test; the
            // queued draw gets the original text.
            String bereinigterText = text;

            if (bereinigterText == null)
                return;

            bereinigterText = bereinigterText.Replace("\r", "");
            bereinigterText = bereinigterText.Replace("\n", "");
            bereinigterText = bereinigterText.Trim();

            if (bereinigterText.Equals(""))
                return;

            // A box with no width or height drops the text.
            if (width <= 0 || height <= 0)
                return;

            if (active_page == null)
            {
                return;
            }

            // Brush, font and format are copied, so later changes to the caller's objects do not
            // reach the queued draw; the format copy keeps only its two alignments.
            brush = copy(brush, UseBlueTheme);
            font = copy(font);
            stringformat = copy(stringformat);

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawTextScaleWrapper(gd, scale_func, text, font, brush, align, stringformat, x, y, width, height,
                    LineHeightFactor);

            active_page.Add(f);
        }

        /// <summary>
        /// Renders wrapped text into the scaled box with PDFsharp's XTextFormatter, which breaks
        /// lines at the box width and applies the paragraph alignment. XTextFormatter accepts only
        /// a top-left string format, and that is what callers here pass. On WPF the text goes to
        /// DrawString with angle 0.
        /// </summary>
        private void DrawTextScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, string text, XFont font,
            XSolidBrush brush, XParagraphAlignment align, XStringFormat stringformat, double x, double y, double width,
            double height, double LineHeightFactor = 1)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);


            // The font size is multiplied by scale_, not run through the target's scale function,
            // so font points stay points. Example: 10 pt at scale 1.27 becomes 12.7 pt.
            font = new XFont(font.FontFamily.Name, scale_ * font.Size, font.Style, font.PdfOptions);

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                XTextFormatter textformatter = new XTextFormatter(gd.xg);
                textformatter.Alignment = align;
                XRect layoutRectangle = new XRect(x, y, width, height);
                textformatter.DrawString(text, font, brush, layoutRectangle, stringformat);
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    DrawString(text, x, y, width, height, font, stringformat, gd.vc, brush, align, 0);
                }
            }
        }

        /// <summary>
        /// Queues single-line text; text that holds only line breaks and whitespace is dropped.
        /// angle reaches only the WPF branch, and XGraphics targets get rotation only from a queued
        /// RotateTransformWrapper.
        /// </summary>
        public void DrawStringWrapper(string text, XFont font, XSolidBrush brush, XStringFormat stringformat, double x,
            double y, double width, double height, double angle = 0)
        {
            if (string.IsNullOrEmpty(text)) return;
            if (text.Replace("\r", "").Replace("\n", "").Trim() == "") return;

            if (active_page == null)
            {
                return;
            }

            brush = copy(brush, UseBlueTheme);
            font = copy(font);
            stringformat = copy(stringformat);

            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                DrawStringScaleWrapper(gd, scale_func, text, font, brush, stringformat, x, y, width, height, angle);

            active_page.Add(f);
        }

        private void DrawStringScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, string text, XFont font,
            XSolidBrush brush, XStringFormat stringformat, double x, double y, double width, double height,
            double angle)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            height = scale_func(height);
            width = scale_func(width);

            font = new XFont(font.FontFamily.Name, scale_ * font.Size, font.Style, font.PdfOptions);

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                // A width of 0 anchors the text at (x, y) with the format's alignment, so Far text
                // ends at x and Center text is centred on it. Otherwise the text is placed within
                // the layout box.
                if (width != 0)
                {
                    XRect layoutRectangle = new XRect(x, y, width, height);
                    gd.xg.DrawString(text, font, brush, layoutRectangle, stringformat);
                }
                else
                {
                    gd.xg.DrawString(text, font, brush, new XPoint(x, y), stringformat);
                }
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    DrawString(text, x, y, width, height, font, stringformat, gd.vc, brush, XParagraphAlignment.Default, angle);
                }
            }
        }

        /// <summary>
        /// Gives the font's line height in centimetres, the step DrawHtmlTextWrapper uses between
        /// lines; 12 pt becomes 12 × 2.54 / 72 ≈ 0.42 cm.
        /// </summary>
        public double MeasureFontHeigth(XFont font)
        {
            // Convert from point to cm
            return XUnit.FromPoint(font.GetHeight()).Centimeter;
        }

        /// <summary>
        /// Height of text laid out with format, measured on the measuring graphics xg and returned
        /// in centimetres.
        /// </summary>
        public double MeasureStringHeigth(string text, XFont font, XStringFormat format)
        {
            XSize tmp = xg.MeasureString(text, font, format);

            // Convert from point to cm
            return XUnit.FromPoint(tmp.Height).Centimeter;
        }

        /// <summary>
        /// Width of a single-line string in centimetres. DrawHtmlTextWrapper and the contents page
        /// use it to place runs and dot leaders.
        /// </summary>
        public double MeasureStringWidth(string s, XFont font)
        {
            XSize tmp = xg.MeasureString(s, font);

            // Convert from point to cm
            return XUnit.FromPoint(tmp.Width).Centimeter;
        }

        /// <summary>
        /// Rewrites the PDF file at src into dest with iTextSharp. password serves as both user and
        /// owner password, the encryption is AES-128, and printing is the only permission. The
        /// output is written when the stamper is closed.
        /// </summary>
        public void EncryptPdf(string src, string dest, string password)
        {
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(src);
            iTextSharp.text.pdf.PdfStamper stamper = new iTextSharp.text.pdf.PdfStamper(reader, new FileStream(dest, FileMode.Create));
            stamper.SetEncryption(Encoding.UTF8.GetBytes(password), Encoding.UTF8.GetBytes(password),
                iTextSharp.text.pdf.PdfWriter.ALLOW_PRINTING, iTextSharp.text.pdf.PdfWriter.ENCRYPTION_AES_128);
            stamper.Close();
            reader.Close();
        }

        /// <summary>
        /// Same encryption as EncryptPdf, reading the PDF from inStream and writing to outStream.
        /// </summary>
        public void EncryptPdfStream(MemoryStream inStream, MemoryStream outStream, string password)
        {
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(inStream);
            iTextSharp.text.pdf.PdfStamper stamper = new iTextSharp.text.pdf.PdfStamper(reader, outStream);
            stamper.SetEncryption(Encoding.UTF8.GetBytes(password), Encoding.UTF8.GetBytes(password),
                iTextSharp.text.pdf.PdfWriter.ALLOW_PRINTING, iTextSharp.text.pdf.PdfWriter.ENCRYPTION_AES_128);
            stamper.Close();
            reader.Close();
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes to it change what gets rendered.
        /// </summary>
        public List<page> get_pages()
        {
            return pages;
        }

        /// <summary>
        /// Page that Draw*Wrapper calls append to. Reading it before any page exists adds a
        /// portrait page and sets ProblemDetected, which tells the caller that drawing began before
        /// add_page.
        /// </summary>
        private page active_page
        {
            get
            {
                if (_active_page == null)
                {
                    ProblemDetected = true;
                    add_page(false);
                }

                return _active_page;
            }
            set { _active_page = value; }
        }

        /// <summary>
        /// Centimetres to preview units at 30 per cm times scale_; 21 cm at scale 1 gives 630.
        /// </summary>
        public static double scale_wpf(double length_in_cm)
        {
            return length_in_cm * scale_ * pixel_per_cm_;
        }

        /// <summary>
        /// Centimetres to WPF device-independent units at 96 per inch, since 37.795… is 96 / 2.54;
        /// 21 cm at scale 1 gives about 793.7.
        /// </summary>
        public static double scale_wpf_pdfsharp(double length_in_cm)
        {
            return (length_in_cm * scale_ * 37.79527559055118);
        }

        /// <summary>
        /// Centimetres to System.Drawing units at 30 per cm times scale_, the same rate as
        /// scale_wpf.
        /// </summary>
        public static double scale_graphics(double length_in_cm)
        {
            return length_in_cm * scale_ * pixel_per_cm_;
        }

        /// <summary>
        /// Centimetres to PDF points through XUnit's conversion to double; 21 cm at scale 1 gives
        /// about 595.3 pt.
        /// </summary>
        public static double scale_xgraphics(double length_in_cm)
        {
            return XUnit.FromCentimeter(length_in_cm * scale_);
        }

        /// <summary>
        /// Same conversion as scale_xgraphics.
        /// </summary>
        public static double scale_pdf_file_writer(double length_in_cm)
        {
            return XUnit.FromCentimeter(length_in_cm * scale_);
        }

        /// <summary>
        /// Instance access to the static scale_, so setting it on one DWrapper changes the scaling
        /// for all of them.
        /// </summary>
        public double scale_factor
        {
            get { return scale_; }
            set
            {
                if (scale_ == 0)
                    throw new Exception("scale_ = 0???");
                scale_ = value;
            }
        }

        /// <summary>
        /// page_index is zero-based, and an index outside pages throws.
        /// </summary>
        public bool is_page_querformat(int page_index)
        {
            return pages[page_index].is_querformat();
        }

        public int page_count => pages.Count;

        /// <summary>
        /// Makes a new pen with the given width that keeps colour and dash style; the scale
        /// wrappers use it to turn a width in centimetres into target units.
        /// </summary>
        private PdfSharp.Drawing.XPen create_pen(PdfSharp.Drawing.XPen pen, double width)
        {
            PdfSharp.Drawing.XPen new_pen = new PdfSharp.Drawing.XPen(pen.Color, width);
            new_pen.DashStyle = pen.DashStyle;
            return new_pen;
        }

        /// <summary>
        /// Plain pen from a colour and a width, as used by draw_demo.
        /// </summary>
        private PdfSharp.Drawing.XPen create_pen(XColor color, double width)
        {
            return new PdfSharp.Drawing.XPen(color, width);
        }

        /// <summary>
        /// Appends a new page and makes it active; querformat chooses the orientation that
        /// is_querformat later reports.
        /// </summary>
        public void add_page(bool querformat = false)
        {
            active_page = new page(querformat);
            pages.Add(active_page);
        }

        /// <summary>
        /// Appends a page built elsewhere and makes it active; adding the same object twice lists
        /// it twice.
        /// </summary>
        public void add_page(page p)
        {
            active_page = p;
            pages.Add(active_page);
        }

        /// <summary>
        /// Stored for the document info of the PDFs built by generate_pdf and
        /// generate_pdf_in_memory.
        /// </summary>
        public void set_author_and_title(string author, string title)
        {
            _author = author;
            _title = title;
        }

        /// <summary>
        /// Fills demonstration pages with rectangles, a line, HTML text, wrapped text and centred
        /// text; one rectangle reaches past the right edge of its page. The HTML text may add
        /// further pages of its own.
        /// </summary>
        public void draw_demo(string htmlSource)
        {
            XPdfFontOptions winAnsiEncodingWithUnicodeSupport =
                new XPdfFontOptions(PdfFontEncoding.Unicode);

            var myfont = new XFont("Arial", 10, XFontStyle.Regular, winAnsiEncodingWithUnicodeSupport);

            add_page();
            DrawRectangleWrapper(create_pen(XColors.Blue, .07), 1, 4, 6, 8);

            DrawHtmlTextWrapper(htmlSource, 1, 4, 6);

            add_page();
            DrawRectangleWrapper(create_pen(XColors.Green, .2), 6, 6, 3, 3);
            DrawRectangleWrapper(create_pen(XColors.Blue, .07), 1, 4, 4, 5);

            DrawLineWrapper(create_pen(XColors.Red, .2), 2, 2, 5, 7);

            DrawTextWrapper("Das ist ein Text der so lang ist, dass es umgebrochen werden sollte. Er müsste in dem blauen Rechteck sein",
                myfont, XBrushes.Red, XParagraphAlignment.Left, XStringFormats.TopLeft, 1, 4, 4, 5);

            // Width and height 0 anchor the text at (5, 8), and XStringFormats.Center centres it
            // on that point.
            DrawStringWrapper("Das sollte jetzt zentriert sein", myfont, XBrushes.Pink, XStringFormats.Center, 5, 8, 0, 0);

            add_page();

            DrawRectangleWrapper(create_pen(XColors.Pink, 0.3), 5, 10, 20, 15);

            add_page();
            DrawRectangleWrapper(create_pen(XColors.Blue, .3), 1, 2, 4, 15);
        }


        /// <summary>
        /// Replays one page's operations for a System.Drawing target at 30 units per cm times
        /// scale_. Operations run in queue order, so later ones paint over earlier ones.
        /// </summary>
        public void draw_page_to_graphics(int page_number, System.Drawing.Graphics g)
        {
            page p = pages[page_number];

            // count is read once, so operations added while replaying are not run in this pass.
            int count = p.operations.Count;

            for (int i = 0; i < count; i++)
            {
                p.operations[i](new GraphicsDummy(g, null, null, null), delegate(double length_in_cm)
                {
                    return scale_graphics(length_in_cm);
                });
            }
        }

        /// <summary>
        /// Replays one page into an XGraphics with lengths in points; generate_pdf and
        /// generate_pdf_in_memory call it once for each printed page.
        /// </summary>
        public void draw_page_to_xgraphics(int page_index, XGraphics xg)
        {
            page p = pages[page_index];
            int count = p.operations.Count;

            for (int i = 0; i < count; i++)
            {
                p.operations[i](new GraphicsDummy(null, xg, null, null), delegate(double length_in_cm)
                {
                    return scale_xgraphics(length_in_cm);
                });
            }
        }

        /// <summary>
        /// Replays one page onto a VisualCanvas at the preview rate of 30 units per cm.
        /// </summary>
        public void draw_page_to_wpf(int page_number, VisualCanvas vc)
        {
            page p = pages[page_number];
            int count = p.operations.Count;

            for (int i = 0; i < count; i++)
            {
                p.operations[i](new GraphicsDummy(null, null, vc, null), delegate(double length_in_cm)
                {
                    return scale_wpf(length_in_cm);
                });
            }
        }

        /// <summary>
        /// Draws at print scale (96 / 2.54 units per centimetre) into a new VisualCanvas and adds
        /// it to fixedPage.
        /// </summary>
        public void draw_page_to_wpf_drawing_context(int page_number, FixedPage fixedPage, bool isQuerformat)
        {
            VisualCanvas vc = new VisualCanvas();

            page p = pages[page_number];
            int count = p.operations.Count;

            for (int i = 0; i < count; i++)
            {
                p.operations[i](new GraphicsDummy(null, null, vc, null), delegate(double length_in_cm)
                {
                    return scale_wpf_pdfsharp(length_in_cm);
                });
            }

            // Landscape pages are shifted 8.45 cm to the left; print_to_printer also rotates their
            // FixedPage by 270 degrees.
            if (isQuerformat)
            {
                vc.RenderTransform =
                    new System.Windows.Media.TranslateTransform(
                        scale_wpf_pdfsharp(-8.45), 0);
            }


            fixedPage.Children.Add(vc);
        }

        /// <summary>
        /// Skaliert den gesamten Vektor auf 1:1 aka 1cm = 1cm
        /// </summary>
        public byte[] generate_pdf_in_memory(string password = "")
        {
            // scale_ is shared by all instances; this call sets it to 1.0 for the rendering below.
            scale_ = 1.0;

            PdfDocument pdf = new PdfDocument();
            pdf.Info.Author = _author;
            pdf.Info.Title = _title;
            pdf.Info.CreationDate = DateTime.Now;
            pdf.PageLayout = PdfPageLayout.SinglePage;
            pdf.Options.NoCompression = false;

            // j is advanced on both branches, so it always equals i. Pages with print == false are
            // left out of the PDF but keep their index.
            int j = 0;
            for (int i = 0; i < pages.Count; i++)
            {
                
                if (pages[i].print == false)
                {
                    j++;
                    continue;
                }

                // Every printed page is A4 and is turned to landscape when the page reports
                // is_querformat.
                PdfPage page = pdf.AddPage();
                page.Size = PageSize.A4;

                if (pages[i].is_querformat())
                {
                    page.Orientation = PageOrientation.Landscape;
                }

                XGraphics g = XGraphics.FromPdfPage(page);
                g.SmoothingMode = XSmoothingMode.AntiAlias;
                
                draw_page_to_xgraphics(j, g);
                j++;
            }

            // Bookmark targets are page indexes in the new PDF. The offset starts at 0 with a
            // cover page and -1 without one, and the number of contents pages is added. Example:
            // no cover and two contents pages give 1, so an outline whose page plus _page_offset
            // is 4 points at PDF page index 5.
            int outline_seiten_offset = 0;
            if (!has_coverpage) outline_seiten_offset = -1;
            if (has_inhaltsverzeichnis)
                outline_seiten_offset += inhaltsverzeichnis.AnzahlSeiten;

            for (int i = 0; i < RootOutline.outlines.Count; i++)
            {
                generate_outlines(RootOutline.outlines[i], pdf, pdf.Outlines,
                    outline_seiten_offset + RootOutline.outlines[i]._page_offset);
            }
            
            
            // A failing save is rethrown as a plain exception with a German message; the original
            // exception is not attached.
            using (MemoryStream s = new MemoryStream())
            {
                try
                {
                    pdf.Save(s);
                }
                catch
                {
                    throw new Exception(
                        "Beim Erstellen der pdf ist ein Fehler aufgetreten!\r\nGgf. wird die Datei von einem anderen Prozess verwendet.");
                }

                pdf.Close();
                pdf.Dispose();

                // A null or empty password returns the plain PDF bytes; otherwise the saved PDF
                // goes through EncryptPdfStream into a second stream.
                if (string.IsNullOrEmpty(password))
                {
                    return s.ToArray();
                }

                using (MemoryStream enc = new MemoryStream())
                {
                    try
                    {
                        EncryptPdfStream(s, enc, password);
                    }
                    catch
                    {
                        throw new Exception(
                            "Beim Verschlüsseln der pdf ist ein Fehler aufgetreten!\r\nGgf. wird die Datei von einem anderen Prozess verwendet.");
                    }

                    return enc.ToArray();
                }
            }
        }


        /// <summary>
        /// Prints pages through a WPF PrintDialog as a FixedDocument sized to the printable area.
        /// Drawing uses scale 1 at 96 / 2.54 units per cm. fontScale_ becomes that rate over the
        /// preview rate of 30 per cm, about 1.26, which multiplies the font sizes in DrawString by
        /// the same ratio as the lengths. Both values are set back after the job is sent.
        /// </summary>
        public void print_to_printer(System.Windows.Controls.PrintDialog pd)
        {
            double old_scale = scale_;

            scale_ = 1.0;
            fontScale_ = scale_wpf_pdfsharp(1)/scale_wpf(1);

            FixedDocument document = new FixedDocument();

            // The paginator page size is the dialog's printable area, and every FixedPage below
            // takes that size.
            document.DocumentPaginator.PageSize = new System.Windows.Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight);

            document.Language = System.Windows.Markup.XmlLanguage.GetLanguage("de-DE-1996");

            if (pages.Count == 0)
            {
                return;
            }

            // PageFrom and PageTo are one-based. A PageTo of 0, as in a default PageRange, prints
            // every page. A range that reaches past the last page prints nothing.
            int from = pd.PageRange.PageFrom;
            int to = pd.PageRange.PageTo;

            if (to == 0)
            {
                to = pages.Count;
                from = 1;
            }

            if (pages.Count < from || pages.Count < to)
            {
                return;
            }


            // j starts at the same index as page_index and is advanced on both branches, so the
            // two stay equal.
            int j = from - 1;
            for (int page_index = from - 1; page_index < to; page_index++)
            {
                FixedPage fixedPage = new FixedPage
                {
                    Width = document.DocumentPaginator.PageSize.Width,
                    Height = document.DocumentPaginator.PageSize.Height,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                    VerticalAlignment = System.Windows.VerticalAlignment.Top
                };

                // A page marked print == false is skipped; the FixedPage already made for it is
                // discarded.
                if (pages[page_index].print == false)
                {
                    j++;
                    continue;
                }

                // Landscape pages are rotated by 270 degrees as a layout transform on their
                // FixedPage.
                if (pages[page_index].is_querformat())
                {
                    fixedPage.LayoutTransform = new System.Windows.Media.RotateTransform(270);
                }

                draw_page_to_wpf_drawing_context(j, fixedPage,pages[page_index].is_querformat());
                PageContent pageContent = new PageContent();
                ((System.Windows.Markup.IAddChild) pageContent).AddChild(fixedPage);
                document.Pages.Add(pageContent);
                j++;
            }

            // The job is sent under a fixed German job name.
            pd.PrintDocument(document.DocumentPaginator, "Ausdruck FInanzplaner Software");

            fontScale_ = 1.0;
            scale_ = old_scale;
        }

        /// <summary>
        /// Set by active_page when a drawing call needed a page before any had been added.
        /// </summary>
        public bool ProblemDetected = false;

        /// <summary>
        /// Skaliert den gesamten Vektor auf 1:1 aka 1cm = 1cm
        /// </summary>
        public byte[] generate_pdf(string filename, string password = "")
        {
            // The shared scale is saved, set to 1 for rendering and restored at the end of the
            // method.
            double old_scale = scale_;

            scale_ = 1.0;

            PdfDocument pdf = new PdfDocument();
            pdf.Info.Author = _author;
            pdf.Info.Title = _title;
            pdf.PageLayout = PdfPageLayout.SinglePage;
            pdf.Options.NoCompression = false;

            int j = 0;
            // With no pages the method returns null and writes no file.
            if (pages.Count == 0)
                return null;

            for (int i = 0; i < pages.Count; i++)
            {
                if (pages[i].print == false)
                {
                    j++;
                    continue;
                }

                PdfPage page = pdf.AddPage();
                page.Size = PageSize.A4;

                if (pages[i].is_querformat())
                {
                    page.Orientation = PageOrientation.Landscape;
                }

                // Each page's XGraphics is disposed after its operations ran, which completes that
                // page's content before the document is saved.
                XGraphics g = XGraphics.FromPdfPage(page);
                g.SmoothingMode = XSmoothingMode.AntiAlias;
                
                draw_page_to_xgraphics(j, g);
                g.Dispose();
                j++;
            }

            int outline_seiten_offset = 0;
            if (!has_coverpage) outline_seiten_offset = -1;
            if (has_inhaltsverzeichnis)
                outline_seiten_offset += inhaltsverzeichnis.AnzahlSeiten;

            for (int i = 0; i < RootOutline.outlines.Count; i++)
            {
                generate_outlines(RootOutline.outlines[i], pdf, pdf.Outlines,
                    outline_seiten_offset + RootOutline.outlines[i]._page_offset);
            }

            // PDFsharp 6 saves a document only once: it goes to memory, and the file is written
            // from those bytes.
            MemoryStream s = null;
            try
            {
                s = new MemoryStream();
                pdf.Save(s);
            }
            catch
            {
                throw new Exception(
                    "Beim Erstellen der pdf ist ein Fehler aufgetreten!\r\nGgf. wird die Datei von einem anderen Prozess verwendet.");
            }

            // A null filename keeps the PDF in memory only. With a password, the plain bytes go to
            // a temporary file that EncryptPdf reads, and that file is deleted once encryption has
            // succeeded. Write failures are shown in a message box instead of being thrown, and
            // the bytes are returned anyway.
            if (filename != null)
            {
                try
                {
                    if (password != "")
                    {
                        string tempfile = System.IO.Path.GetTempFileName();
                        File.WriteAllBytes(tempfile, s.ToArray());
                        EncryptPdf(tempfile, filename, password);
                        File.Delete(tempfile);
                    }
                    else
                    {
                        File.WriteAllBytes(filename, s.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    ShowSaveError(ex);
                }
            }

            pdf.Close();
            pdf.Dispose();
            scale_ = old_scale;
            return s.ToArray();
        }


        // A method of its own, so that generate_pdf runs where WPF is missing (Mono) as long as saving works.
        private static void ShowSaveError(Exception ex)
        {
            System.Windows.MessageBox.Show(
                "Beim Speichern der Datei ist ein Fehler aufgetreten!\r\nGgf. wird die Datei von einem anderen Prozess verwendet.\r\n\r\nDetailierte Fehlermeldung:\r\n" +
                ex.Message,
                "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
        }

        /// <summary>
        /// Renders only the first page into a new bitmap of width by height pixels, at 30 pixels
        /// per cm times scale_, and saves it under filename.
        /// </summary>
        public void generateBitmap(string filename, int width, int height)
        {
            Bitmap b = new Bitmap(width, height);

            using (Graphics g = Graphics.FromImage(b))
            {
                draw_page_to_graphics(0, g);
            }

            b.Save(filename);
        }

        /// <summary>
        /// Adds an expanded bookmark for container to parent_outline_collection and recurses into
        /// its children with the same page_offset. The target is container.page plus page_offset,
        /// or the first child's page when that comes earlier. Example: page 7, first child on page
        /// 5 and offset 1 give PDF page index 6. An index past the last PDF page throws.
        /// </summary>
        private void generate_outlines(OutlineContainer container, PdfDocument pdf_doc,
            PdfOutlineCollection parent_outline_collection, int page_offset)
        {
            bool has_further_outlines = container.outlines.Count != 0;

            int target_page = container.page + page_offset;

            if (has_further_outlines && container.outlines[0].page < container.page)
            {
                target_page = (has_further_outlines ? container.outlines[0].page : container.page) + page_offset;
            }

            PdfSharp.Pdf.PdfOutline outline = new PdfOutline(container._title, pdf_doc.Pages[target_page], true);
            (parent_outline_collection).Add(outline);

            if (has_further_outlines)
            {
                foreach (OutlineContainer c in container.outlines)
                {
                    generate_outlines(c, pdf_doc, outline.Outlines, page_offset);
                }
            }
        }

        /// <summary>
        /// Opens the file with the program the shell associates with it, without waiting for that
        /// process.
        /// </summary>
        public void open_pdf(string outputpath)
        {
            Process process = new Process();
            ProcessStartInfo psi = new ProcessStartInfo(outputpath);
            psi.UseShellExecute = true;
            process.StartInfo = psi;

            process.Start();
        }

        /// <summary>
        /// Prints through System.Drawing at scale 1.27 and 30 units per cm, one PrintPage event per
        /// page in the SeiteVon..SeiteBis range. An empty range throws when its first page is read.
        /// Print errors are shown in a message box.
        /// </summary>
        public void print_to_printer_old(PrinterSettings settings)
        {
            double old_scale = scale_;

            scale_ = 1.27;

            page_index_printer = 0;

            // The pages list itself is reversed, so the range is applied to the reversed order and
            // the list stays reversed afterwards.
            if (Reverse)
                pages.Reverse();

            PrintDocument printDocument = new PrintDocument();

            printDocument.PrinterSettings = settings;

            pages_for_printer = new List<page>();

            int page_number = 1;
            foreach (page p1 in pages)
            {
                if (page_number >= SeiteVon && page_number <= SeiteBis)
                    pages_for_printer.Add(p1);

                page_number++;
            }

            // Only the first selected page sets the starting orientation; PrintPage sets it for
            // the pages after that.
            if (pages_for_printer[0].is_querformat())
                printDocument.PrinterSettings.DefaultPageSettings.Landscape = true;

            printDocument.PrintPage +=
                new System.Drawing.Printing.PrintPageEventHandler(this.PrintPage);

            try
            {
                printDocument.Print();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(
                    "Es gab ein Fehler beim Druck!" + Environment.NewLine + Environment.NewLine + "Fehler: " +
                    ex.Message,
                    "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Handles one PrintPage event. It replays the next selected page into the printer's
        /// Graphics, advances page_index_printer and asks for another page until all selected pages
        /// are done, setting the next page's orientation on the event's page settings.
        /// </summary>
        private void PrintPage(object sender,
            System.Drawing.Printing.PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            ev.PageSettings.Landscape = true;

            for (int i = 0; i < pages_for_printer[page_index_printer].operations.Count; i++)
            {
                pages_for_printer[page_index_printer].operations[i](new GraphicsDummy(g, null, null, null),
                    delegate(double length_in_cm)
                    {
                        return scale_graphics(length_in_cm);
                    });
            }

            page_index_printer++;
            ev.HasMorePages = !(page_index_printer == pages_for_printer.Count);

            if (ev.HasMorePages)
            {
                if (pages_for_printer[page_index_printer].is_querformat())
                    ev.PageSettings.Landscape = true;
                else
                    ev.PageSettings.Landscape = false;
            }
        }

        /// <summary>
        /// Flags the active page so that page numbering starts a new run there;
        /// GetSeitenbeschriftungen reads the flag.
        /// </summary>
        public void reset_page_counter()
        {
            active_page.reset_page_counter = true;
        }

        /// <summary>
        /// Flags the active page so that it gets no page number; in GetSeitenbeschriftungen the
        /// flag also ends the current numbering run.
        /// </summary>
        public void disable_page_number()
        {
            active_page.disable_page_number = true;
        }

        /// <summary>
        /// Flags the active page so that CreateHeaderFooterCoverpage draws neither the standard
        /// header nor the footer on it; the flag also ends a numbering run.
        /// </summary>
        public void disable_header_footer()
        {
            active_page.disable_header_footer = true;
        }

        /// <summary>
        /// Creates an XGraphics object for measuring only. PDFsharp 1.50 built it over a DrawingVisual
        /// that nothing showed; the Core build of PDFsharp 6 has a measure context for that.
        /// </summary>
        public XGraphics FromGraphicsHelperPDFSharp1_5(Graphics g, XSize size)
        {
            return XGraphics.CreateMeasureContext(size, XGraphicsUnit.Centimeter, XPageDirection.Downwards);
        }

        /// <summary>
        /// Converts an XColor, whose alpha runs from 0 to 1, into a WPF colour with a byte alpha.
        /// Values in between are truncated, so 0.5 becomes 127.
        /// </summary>
        public System.Windows.Media.Color get_wpf_color(XColor color)
        {
            System.Windows.Media.Color c = new System.Windows.Media.Color();

            if (color.A == 1)
                c.A = 255;
            else if (color.A == 0)
                c.A = 0;
            else
                c.A = (byte) (color.A * 255.0);

            c.R = color.R;
            c.G = color.G;
            c.B = color.B;

            return c;
        }

        /// <summary>
        /// The alpha channel is dropped, so the result is always opaque.
        /// </summary>
        public System.Drawing.Color ColorFromXColor(XColor xcolor)
        {
            return System.Drawing.Color.FromArgb(xcolor.R, xcolor.G, xcolor.B);
        }

        /// <summary>
        /// Returns a new pen with the source's colour, width and dash style, so the queued draw
        /// holds a pen of its own.
        /// </summary>
        public XPen copy(PdfSharp.Drawing.XPen pen, bool useBlueTheme)
        {
            useBlueTheme = false;

            XPen newpen;

            if (useBlueTheme)
            {
                newpen = new XPen(XColors.White, pen.Width);
            }
            else
            {
                newpen = new XPen(pen.Color, pen.Width);
            }


            newpen.DashStyle = pen.DashStyle;
            return newpen;
        }

        /// <summary>
        /// Replaces with 'X' every control character below 32, every character from 127 to 160, and
        /// every character above 255 that mapped_chars does not contain; all other characters pass
        /// unchanged. Example: "a\tb" becomes "aXb".
        /// </summary>
        public string getAnsiString(string s, List<char> mapped_chars)
        {
            StringBuilder ret = new StringBuilder();

            //Replace special characters

            foreach (char c in s)
            {
                if (c < 32)
                {
                    ret.Append('X');
                    continue;
                }

                if (c > 126 && c <= 160)
                {
                    ret.Append('X');
                    continue;
                }

                if (c > 255 && !mapped_chars.Contains(c))
                {
                    ret.Append('X');
                    continue;
                }


                ret.Append(c);
            }

            return ret.ToString();
        }

        /// <summary>
        /// Encodes the bitmap as BMP into a memory stream and loads a BitmapImage from it. The
        /// stream is rewound first because Save leaves it at the end, and it stays open as the
        /// image's source.
        /// </summary>
        public static BitmapImage Bitmap2BitmapImage(System.Drawing.Bitmap value)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            value.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            BitmapImage bImage = new BitmapImage();
            bImage.BeginInit();
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            bImage.StreamSource = stream;
            bImage.EndInit();
            return bImage;
        }

        /// <summary>
        /// Returns the same instance; images are shared, not copied.
        /// </summary>
        public XImage copy(XImage image)
        {
            return image;
        }

        /// <summary>
        /// Carries over only Alignment and LineAlignment; other settings of the source format are
        /// not kept.
        /// </summary>
        public XStringFormat copy(XStringFormat stringformat)
        {
            XStringFormat ret = new XStringFormat();

            ret.Alignment = stringformat.Alignment;
            ret.LineAlignment = stringformat.LineAlignment;

            return ret;
        }

        public XPoint copy(XPoint p)
        {
            return new XPoint(p.X, p.Y);
        }

        /// <summary>
        /// New brush with the source brush's colour.
        /// </summary>
        public XSolidBrush copy(PdfSharp.Drawing.XSolidBrush brush, bool useBlueTheme)
        {
            useBlueTheme = false;

            XSolidBrush newbrush;

            if (useBlueTheme)
            {
                newbrush = new XSolidBrush(XColors.White);
            }
            else
            {
                newbrush = new XSolidBrush(brush.Color);
            }

            return newbrush;
        }

        /// <summary>
        /// New font with the same family name, size, style and PDF options, so the queued draw does
        /// not share the caller's font object.
        /// </summary>
        public XFont copy(XFont font)
        {
            return new XFont(font.FontFamily.Name, font.Size, font.Style, font.PdfOptions);
        }

        #region InterneFunktionen

        /// <summary>
        /// Queues the footer logo and a two-column contact block for IsMIRINIALikePrint or ESG
        /// prints. The drawing goes to active_page through the wrappers, while the page parameter
        /// only decides the orientation; CreateHeaderFooterCoverpage passes the active page.
        /// Portrait text starts at 9.2 cm on the line at 28.6 cm, landscape text at 13.5 cm on the
        /// line at 19.9 cm.
        /// </summary>
        public void DrawMIRINIAFooterTextAndLogo(HeaderFooterCoverInfo hfi, page active_page)
        {
            if (hfi.draw_logo)
            {
                if (hfi.logo_image_footer != null)
                {
                    if (hfi.logo_image_footer.Bitmap != null)
                    {
                        // Bitmap pixel counts are read as points, so 1 px counts as 2.54 / 72 cm.
                        // The logo is fitted into 3 × 0.75 cm: a 200 × 100 px bitmap is 7.06 ×
                        // 3.53 cm, the width step gives scale 0.425 (3.0 × 1.5 cm), and the height
                        // step replaces it with 0.2125 (1.5 × 0.75 cm).
                        double imgwidth = XUnit.FromPoint(hfi.logo_image_footer.Bitmap.Width).Centimeter;
                        double imgheight = XUnit.FromPoint(hfi.logo_image_footer.Bitmap.Height).Centimeter;

                        double scale = 1;

                        if (imgwidth > 3)
                        {
                            scale = 300d / (float) imgwidth / 100d;
                        }

                        if (imgheight * scale > 0.75)
                        {
                            scale = 75f / (float) imgheight / 100f;
                        }

                        DrawFpImageWrapper(hfi.logo_image_footer, 5,
                            active_page.is_querformat() ? 20.055 : 28.8, imgwidth * scale,
                            imgheight * scale);
                    }
                }
            }



            // Left column: VermittlerName, VermittlerStrasse, then VermittlerPLZ with
            // VermittlerOrt, 0.3 cm apart in 7 pt text.
            double leftmargin = active_page.is_querformat() ? 13.5 : 9.2;
            double line = active_page.is_querformat() ? 19.9 : 28.6;
     
            double yheight = 0.3;
            void PrintAtPosition(double p, double y, string s)
            {
                XStringFormat tmp = new XStringFormat();
                tmp.Alignment = PdfSharp.Drawing.XStringAlignment.Near;

                DrawStringWrapper(s,
                    new XFont("Roboto", 7, XFontStyle.Regular), new XSolidBrush(hfi.TextColorFooter), tmp,
                    p, y, 0, 0);
            }

            PrintAtPosition(leftmargin, line, hfi.VermittlerName);
            line += yheight;
            PrintAtPosition(leftmargin, line, hfi.VermittlerStrasse);
            line += yheight;
            PrintAtPosition(leftmargin, line, hfi.VermittlerPLZ + " " + hfi.VermittlerOrt);

            //On the right side
            line = active_page.is_querformat() ? 19.9 : 28.6;
            // The right column starts 3.6 cm (portrait) or 8 cm (landscape) further right, back on
            // the first line: VermittlerFirma, VermittlerTel and, when present, VermittlerEMail.
            leftmargin += active_page.is_querformat() ? 8 : 3.6;
            PrintAtPosition(leftmargin, line, hfi.VermittlerFirma);
            line += yheight;
            PrintAtPosition(leftmargin, line, hfi.VermittlerTel);
            line += yheight;
            if (!string.IsNullOrWhiteSpace(hfi.VermittlerEMail))
            {
                PrintAtPosition(leftmargin, line, RemoveGalvonexGuids(hfi.VermittlerEMail));
            }
        }

        private string RemoveGalvonexGuids(string eMail)
        {
            string ret = eMail;
            string[] split = eMail.Split(new char[] { '_', '@' });

            foreach (var item in split)
            {
                if (IsGuid(item))
                {
                    //remove it
                    ret = ret.Replace("_" + item, "");
                }
            }

            return ret;
        }

        /// <summary>
        /// Strings shorter than 32 characters are rejected before parsing, and anything the Guid
        /// constructor refuses counts as no GUID.
        /// </summary>
        private bool IsGuid(string s)
        {
            if (s == null) return false;
            if (s.Length < 32) return false;
            try
            {
                Guid guid = new Guid(s);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Queues the header: TextHeader with today's date as dd.MM.yyyy, left out when
        /// DisableHeaderFooterButCopyright is set; a rule 1.8 cm below distance_top across the
        /// margins; and the logo at the top right. Orientation and width come from active_page,
        /// which the caller has set to page.
        /// </summary>
        private void DrawHeader(page page, HeaderFooterCoverInfo hfi)
        {
            if (!hfi.DisableHeaderFooterButCopyright)
            {
                DrawStringWrapper(string.Format("{0} | {1:dd.MM.yyyy}", hfi.TextHeader, DateTime.Now),
                   FontArial7Regular, GetDefaultTextColorSolidBrush(), stringFormatNear,
                   active_page.is_querformat() ? hfi.distance_left_querformat : hfi.distance_left, hfi.distance_top + 1.5, 0,
                   0);
            }

            DrawLineWrapper(new PdfSharp.Drawing.XPen(GetDefaultTextColor(), 0.01),
                active_page.is_querformat() ? hfi.distance_left_querformat : hfi.distance_left, hfi.distance_top + 1.8,
                active_page.GetPageWidth() - hfi.distance_right, hfi.distance_top + 1.8);

            // The logo is fitted into 6 × 2.4 cm, width first and height second, with its right
            // edge 1.7 cm from the page edge and its top 0.35 cm from the page top. Example: 10 ×
            // 2 cm gives scale 0.6, i.e. 6 × 1.2 cm.
            if (hfi.draw_logo)
            {
                if (hfi.logo_image.Bitmap != null)
                {
                    double WidthInCm = XUnit.FromPoint(hfi.logo_image.Bitmap.Width).Centimeter;
                    double HeightInCm = XUnit.FromPoint(hfi.logo_image.Bitmap.Height).Centimeter;

                    double scale = 1;

                    if (WidthInCm > 6)
                    {
                        scale = 600d / (float) WidthInCm / 100d;
                    }

                    if (HeightInCm * scale > 2.4)
                    {
                        scale = 240d / (float) HeightInCm / 100d;
                    }

                    DrawFpImageWrapper(hfi.logo_image, active_page.GetPageWidth() - 1.7 - WidthInCm * scale, 0.35,
                        WidthInCm * scale, HeightInCm * scale,
                        false);
                }
            }
        }

        /// <summary>
        /// The standard footer is a rule line and text at the bottom margin. MIRINIA-like and ESG
        /// prints show today's day, month abbreviation (German, upper case) and year instead.
        /// </summary>
        private void DrawFooterLeft(page page, HeaderFooterCoverInfo hfi, bool isCombinedPrintObject)
        {
            if (!hfi.IsMIRINIALikePrint() && !hfi.IsESGDruck())
            {
                // Standard footer: a rule distance_buttom above the page bottom across the
                // margins, with TextFooter just below it.
                double d = active_page.GetPageHeight() - hfi.distance_buttom;

                DrawLineWrapper(new PdfSharp.Drawing.XPen(GetDefaultTextColor(), 0.01),
                    active_page.is_querformat() ? hfi.distance_left_querformat : hfi.distance_left,
                    active_page.GetPageHeight() - hfi.distance_buttom, active_page.GetPageWidth() - hfi.distance_right, d);

                DrawStringWrapper(hfi.TextFooter, FontArial7Regular, GetDefaultTextColorSolidBrush(), stringFormatNear,
                    active_page.is_querformat() ? hfi.distance_left_querformat : hfi.distance_left,
                    active_page.GetPageHeight() - hfi.distance_buttom + 0.01, 0, 0);
            }
            else
            {
                XPdfFontOptions winAnsiEncodingWithUnicodeSupport =
                    new XPdfFontOptions(PdfFontEncoding.Unicode);

                XFont InterDay = new XFont("Inter", 24, XFontStyle.Regular, winAnsiEncodingWithUnicodeSupport);
                XFont InterMonth = new XFont("Inter", 8, XFontStyle.Regular, winAnsiEncodingWithUnicodeSupport);
                XFont InterYear = new XFont("Inter", 10, XFontStyle.Bold, winAnsiEncodingWithUnicodeSupport);
                XSolidBrush TextOnFooter = new XSolidBrush(hfi.TextColorFooter);

                // Single-digit days move the block 0.1 cm left, and landscape pages move it 0.1 cm
                // down. The day is drawn in 24 pt, the month abbreviation in bold 10 pt beside it,
                // and the year in 8 pt below the month.
                double korrekturFuer1Stelligen_Datumsangabe = 0;
                double yAddingOffsetIfQueformat = active_page.is_querformat() ? 0.1 : 0d;
                if (DateTime.Now.Day < 10)
                {
                    korrekturFuer1Stelligen_Datumsangabe = -0.1;
                }

                DrawStringWrapper(DateTime.Now.Day.ToString(), InterDay, TextOnFooter, XStringFormats.TopLeft,
                    active_page.is_querformat() ? hfi.distance_left_querformat - 0.39d + korrekturFuer1Stelligen_Datumsangabe :
                    hfi.distance_left - 0.39d + korrekturFuer1Stelligen_Datumsangabe,
                    active_page.GetPageHeight() - hfi.distance_buttom + 0.3d + yAddingOffsetIfQueformat, 0, 0);

                DrawStringWrapper(DateTime.Now.ToString("MMM", CultureInfo.GetCultureInfo("de-DE")).ToUpper(),
                    InterYear, 
                    TextOnFooter,
                    XStringFormats.TopLeft,
                    active_page.is_querformat() ? hfi.distance_left_querformat + 0.7d + korrekturFuer1Stelligen_Datumsangabe :
                    hfi.distance_left + 0.7d + korrekturFuer1Stelligen_Datumsangabe,
                    active_page.GetPageHeight() - hfi.distance_buttom + 0.4d +yAddingOffsetIfQueformat, 
                    0,
                    0);

                DrawStringWrapper(DateTime.Now.ToString("yyyy"), 
                    InterMonth, 
                    TextOnFooter, XStringFormats.TopLeft,
                    active_page.is_querformat() ? hfi.distance_left_querformat + 0.7d + korrekturFuer1Stelligen_Datumsangabe:
                    hfi.distance_left + 0.7d + korrekturFuer1Stelligen_Datumsangabe, 
                    active_page.GetPageHeight() - hfi.distance_buttom + 0.85d + yAddingOffsetIfQueformat, 
                    0, 0);
            }
        }

        /// <summary>
        /// beschriftung is expected as "Seite N". In the MIRINIA-like layout, only a label of exactly
        /// two space-separated parts yields a number, so "Seite 3 von 9" shows the word "Seite"
        /// without a number.
        /// </summary>
        private void DrawFooterRight(page page, HeaderFooterCoverInfo hfi, string beschriftung)
        {
            if (!hfi.IsMIRINIALikePrint() && !hfi.IsESGDruck())
            {
                // Standard layout: the label is right-aligned so it ends at the right margin.
                DrawStringWrapper(beschriftung, FontArial7Regular, GetDefaultTextColorSolidBrush(), stringFormatFar,
                    page.GetPageWidth() - hfi.distance_right, page.GetPageHeight() - hfi.distance_buttom + 0.01, 0, 0);
            }
            else
            {
                XPdfFontOptions winAnsiEncodingWithUnicodeSupport =
                    new XPdfFontOptions(PdfFontEncoding.Unicode);

                XFont InterBig = new XFont("Inter", 12, XFontStyle.Regular, winAnsiEncodingWithUnicodeSupport);
                // In the other layout the page number is drawn in 24 pt next to the word "Seite"
                // in 12 pt.
                XFont InterSmall = new XFont("Inter", 24, XFontStyle.Regular, winAnsiEncodingWithUnicodeSupport);

                XSolidBrush TextOnFooter = new XSolidBrush(hfi.TextColorFooter);

                double yAddingOffsetIfQueformat = active_page.is_querformat() ? 0.1 : 0d;
                DrawStringWrapper("Seite",
                    InterBig,
                    TextOnFooter, 
                    stringFormatFar,
                    page.GetPageWidth() - hfi.distance_right-0.85d,
                    page.GetPageHeight() - hfi.distance_buttom + 0.7d +yAddingOffsetIfQueformat, 
                    0,
                    0);
                
                string[] split = beschriftung.Split(new char[] { ' ' });

                string number = "";
                
                if (split.Length == 2)
                {
                    number = split[1];
                }

                DrawStringWrapper(number, 
                    InterSmall, 
                    TextOnFooter, 
                    XStringFormats.TopLeft,
                    page.GetPageWidth() - hfi.distance_right-0.65d,
                    page.GetPageHeight() - hfi.distance_buttom + 0.3d + yAddingOffsetIfQueformat,
                    0, 
                    0);
            }
        }
        
        /// <summary>
        /// Queues a portrait cover page onto active_page at fixed positions in centimetres: a
        /// divider line, the optional round logo_berater picture, the DIN 77230 logos when
        /// isDinNorm, the logo from logo_image, a coloured title bar, and the "für:", "erstellt
        /// von" and contact blocks.
        /// </summary>
        private void PrintDeckblattFA(HeaderFooterCoverInfo hfi, string title, bool isDinNorm)
        {
            DrawLineWrapper(new PdfSharp.Drawing.XPen(GetDefaultTextColor(), 0.01), 9.9, 14.5, 9.9, 26.5);

            if (hfi.draw_beraterbild)
            {
                if (hfi.logo_berater != null)
                {
                    if (hfi.logo_berater.Bitmap != null)
                    {
                        double imgwidth = XUnit.FromPoint(hfi.logo_berater.Bitmap.Width).Centimeter;
                        double imgheight = XUnit.FromPoint(hfi.logo_berater.Bitmap.Height).Centimeter;

                        double scaleBeraterBild = 1.0;
                        double scaleBeraterBildHeight = 1.0;

                        double ConstantMax = 4.6;

                        // Each side longer than 4.6 cm gets a shrink ratio and the larger of the
                        // two ratios is used, so the picture shrinks only when both sides pass 4.6
                        // cm. Example: 6 × 5 cm gives 0.767 and 0.92, so 0.92 and 5.52 × 4.6 cm; 6
                        // × 3 cm stays unscaled.
                        if (imgwidth > ConstantMax)
                        {
                            scaleBeraterBild = ConstantMax / imgwidth;
                        }

                        if (imgheight > ConstantMax)
                        {
                            scaleBeraterBildHeight = ConstantMax / imgheight;
                        }

                        double scale = Math.Max(scaleBeraterBildHeight, scaleBeraterBild);

                        //Compute center of image for white border around the image
                        double x = 4.6;
                        // The picture is centred on (4.6, 20.1), and its left edge is kept at
                        // least borderWidth from the page edge.
                        double y = 20.1;

                        double BeraterBildX = x - (scale * imgwidth / 2.0);
                        double BerabterBildY = y - (scale * imgheight / 2.0);

                        double borderWidth = 0.03;

                        if (BeraterBildX < borderWidth)
                        {
                            BeraterBildX = borderWidth;
                        }

                        // Same assembly search as in PrintBlueThemeBackground, here for a name
                        // containing "DrawingWrapper".
                        Assembly _Assembly = Assembly.GetEntryAssembly();

                        foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                        {
                            _Assembly = a;
                            if (_Assembly.FullName.Contains("DrawingWrapper"))
                            {
                                _Assembly = a;
                                break;
                            }
                        }

                        FpImage image =
                            FpImage.FromManifestResourceStream(_Assembly,
                                "DrawingWrapper.black.png");
                        FpImage image2 =
                            FpImage.FromManifestResourceStream(_Assembly,
                                "DrawingWrapper.white.png");

                        // Three round draws in order: the black image borderWidth larger on each
                        // side, the white image at the picture's size, then the picture. Together
                        // they leave a 0.03 cm ring from the first image and the white image
                        // behind any transparent parts.
                        DrawFpImageWrapper(image, BeraterBildX-borderWidth, BerabterBildY-borderWidth, imgwidth*scale+2*borderWidth, imgheight*scale+2*borderWidth, true);

                        DrawFpImageWrapper(image2, BeraterBildX, BerabterBildY, imgwidth*scale, imgheight*scale, true);

                        DrawFpImageWrapper(hfi.logo_berater, BeraterBildX, BerabterBildY, imgwidth * scale,
                            imgheight * scale, true);
                    }
                }
            }

            // logo_DIN77230_Spezialist needs the print flag, the image, a DefinoZertifikatsnummer
            // and isDinNorm; logo_DIN77230_Software needs no number.
            if (hfi.print_logo_DIN77230 && hfi.logo_DIN77230_Spezialist != null &&
                !string.IsNullOrEmpty(hfi.DefinoZertifikatsnummer) && isDinNorm)
            {
                DrawFpImageWrapper(hfi.logo_DIN77230_Spezialist, 6.2, 19.8, 2.2, 2.5, false);
            }

            if (isDinNorm && hfi.print_logo_DIN77230 && hfi.logo_DIN77230_Software != null)
            {
                DrawFpImageWrapper(hfi.logo_DIN77230_Software, 10.5, 11.3, 5.5, 1.8, false);
            }

            if (hfi.logo_image.Bitmap != null)
            {
                if (hfi.draw_logo_deckblatt)
                {
                    double WidthInCm = XUnit.FromPoint(hfi.logo_image.Bitmap.Width).Centimeter;
                    double HeightInCm = XUnit.FromPoint(hfi.logo_image.Bitmap.Height).Centimeter;

                    double scale = 1;

                    if (WidthInCm > 6)
                    {
                        scale = 600d / (float) WidthInCm / 100d;
                    }

                    if (HeightInCm * scale > 2.4)
                    {
                        scale = 240d / (float) HeightInCm / 100d;
                    }

                    // Placed as in DrawHeader and fitted into 6 × 2.4 cm, measured against the
                    // active page's width.
                    double pageWidth = active_page.is_querformat() ? page_height_din_a4 : page_width_din_a4;

                    DrawFpImageWrapper(hfi.logo_image, pageWidth - 1.7 - WidthInCm * scale, 0.35,
                        WidthInCm * scale, HeightInCm * scale,
                        false);
                }
            }

            XFont schrift_fuer =
                new XFont("Open Sans", 12, XFontStyle.Bold);

            XFont schrift_erstellt_von =
                new XFont("Open Sans", 11, XFontStyle.Regular);

            XFont schrift_kontakt =
                new XFont("Open Sans", 10, XFontStyle.Regular);

            double x_window_start = 10.4;

            double y_length = 18.0;

            XFont schrift_titel =
                new XFont("Open Sans", 18, XFontStyle.Bold);

            double y_header_height = 2.6;

            //Titel Hintergrundbalken farbig
            if (!hfi.UseBlueTheme)
                DrawBorderedFilledRectangleWrapper(
                    new PdfSharp.Drawing.XPen(hfi.deckblatt_titel_bg_color, 1),
                    hfi.deckblatt_titel_bg_color, hfi.deckblatt_titel_bg_color,
                    XLinearGradientMode.Horizontal, 0.48, 7.6, 20.05,
                    y_header_height);

            // On the blue theme the title colour is forced to white by writing into hfi, and the
            // change stays in the caller's object.
            if (hfi.UseBlueTheme)
                hfi.deckblatt_titel_fg_color = XColors.White;


            DrawTextWrapper(title, schrift_titel,
                new XSolidBrush(hfi.deckblatt_titel_fg_color), XParagraphAlignment.Left, XStringFormats.TopLeft,
                x_window_start, 7.4,
                y_length, 3.4);
            // The "für:" lines start at 14.4 cm, 0.65 cm apart: '\r' is removed, the text is split
            // at '\n' and each line gets its own DrawTextWrapper. Empty lines are dropped by
            // DrawTextWrapper but still advance the height.
            double currentHeight = 14.4;

            void increaseHeight()
            {
                currentHeight += 0.65;
            }

            //für
            string s =
                "für:" + "\n" +
                hfi.deckblatt_auswertung_für;

            

            s = s.Replace("\r", "");

            string[] liste = s.Split(new char[] {'\n'});

            foreach (string t in liste)
            {
                DrawTextWrapper(t, schrift_fuer, GetDefaultTextColorSolidBrush(),
                    XParagraphAlignment.Left, XStringFormats.TopLeft, x_window_start, currentHeight,
                    y_length, 3);

                increaseHeight();
            }


            // The "erstellt von" block starts at 18.5 cm with the same spacing; the certificate
            // line is added for isDinNorm when a number is set.
            currentHeight = 18.5;

            s =
                "Die Auswertung wurde erstellt von:" + "\n" +
                hfi.deckblatt_erstellt_von;

            if (!string.IsNullOrEmpty(hfi.DefinoZertifikatsnummer) && isDinNorm)
                s += "\r\n" + "Defino-Beraterzertifikat: " + hfi.DefinoZertifikatsnummer;

            s = s.Replace("\r", "");

            liste = s.Split(new char[] {'\n'});

            foreach (string t in liste)
            {
                DrawTextWrapper(t, schrift_erstellt_von, GetDefaultTextColorSolidBrush(),
                    XParagraphAlignment.Left, XStringFormats.TopLeft, x_window_start, currentHeight, y_length, 3);

               increaseHeight();
            }

            // Contact block: five label and value pairs from 23.9 cm, 0.5 cm apart, with the
            // values 1.8 cm right of the labels and the date in German long form.
            currentHeight = 23.9;

            string[] header = new[]
            {
                "Telefon:",
                "Telefax:",
                "E-Mail:",
                "Internet:",
                "Datum:"
            };

            string[] values = new[]
            {
                hfi.deckblatt_telefon,
                hfi.deckblatt_telefax,
                hfi.deckblatt_email,
                hfi.deckblatt_internet,
                DateTime.Now.ToString("dddd, dd. MMMM yyyy",
                            CultureInfo.GetCultureInfo("de-DE"))
            };

            for (int i = 0; i < 5; i++)
            {
                DrawTextWrapper(header[i], schrift_kontakt, GetDefaultTextColorSolidBrush(),
                    XParagraphAlignment.Left, XStringFormats.TopLeft, x_window_start, currentHeight, y_length, 3);
                DrawTextWrapper(values[i],
                    schrift_kontakt,
                    GetDefaultTextColorSolidBrush(),
                    XParagraphAlignment.Left, 
                    XStringFormats.TopLeft, 
                    x_window_start+1.8, 
                    currentHeight,
                    y_length, 
                    3);

                currentHeight = currentHeight + 0.5d;
            }
        }

        /// <summary>
        /// Queues the older cover layout onto active_page: a divider, the optional
        /// logo_DIN77230_Spezialist and logo_image, the title with or without a coloured bar, the
        /// "für:" and "erstellt von" texts, and a contact table with TextFooter at the bottom.
        /// </summary>
        private void PrintDeckblattAlt(HeaderFooterCoverInfo hfi)
        {
            DrawLineWrapper(new PdfSharp.Drawing.XPen(GetDefaultTextColor(), 0.01), 8.7, 11d, 8.7, 25.0);

            if (hfi.print_logo_DIN77230 && hfi.logo_DIN77230_Spezialist != null)
            {
                DrawFpImageWrapper(hfi.logo_DIN77230_Spezialist, 15.2, 17.2, 4, 4, false);
            }

            if (hfi.draw_logo_deckblatt && active_page.has_header)
            {
                // logo_image is drawn only when the active page has a header, fitted into 6 × 2.4
                // cm as in DrawHeader, at (9, 19.8).
                double WidthInCm = XUnit.FromPoint(hfi.logo_image.Bitmap.Width).Centimeter;
                double HeightInCm = XUnit.FromPoint(hfi.logo_image.Bitmap.Height).Centimeter;

                double scale = 1;

                if (WidthInCm > 6)
                {
                    scale = 600d / (float) WidthInCm / 100d;
                }

                if (HeightInCm * scale > 2.4)
                {
                    scale = 240d / (float) HeightInCm / 100d;
                }

                DrawFpImageWrapper(hfi.logo_image, 9, 19.8, WidthInCm * scale, HeightInCm * scale, false);
            }

            XFont schrift_titel =
                new XFont("Arial", 20, XFontStyle.Bold);

            XFont schrift_fuer =
                new XFont("Arial", 14, XFontStyle.Bold);

            XFont schrift_fett =
                new XFont("Arial", 10, XFontStyle.Bold);

            XFont schrift_normal =
                new XFont("Arial", 10);

            double x_window_start = 9;

            double y_length = 10;

            if (hfi.DeckblattUeberschriftHintergrundDrucken)
            {
                // The bar height is 0.8 cm plus 0.35 cm per title line; a two-line title gives 1.5
                // cm.
                double titel_balken_hoehe = 0.8 + (hfi.deckblatt_titel.Split('\n').Length * 0.35);
                DrawBorderedFilledRectangleWrapper(new PdfSharp.Drawing.XPen(hfi.deckblatt_titel_bg_color, 1),
                    hfi.deckblatt_titel_bg_color, hfi.deckblatt_titel_bg_color,
                    XLinearGradientMode.Horizontal, 0, 7.8, pixel_per_cm_, titel_balken_hoehe);

                DrawTextWrapper(hfi.deckblatt_titel, schrift_titel,
                    new XSolidBrush(hfi.deckblatt_titel_fg_color), XParagraphAlignment.Left, XStringFormats.TopLeft,
                    x_window_start, 7.5,
                    y_length, 3.4);
            }
            else
            {
                DrawTextWrapper(hfi.deckblatt_titel, schrift_titel,
                    new XSolidBrush(GetDefaultTextColor()), XParagraphAlignment.Left, XStringFormats.TopLeft,
                    x_window_start, 7.5,
                    y_length, 3.4);
            }

            DrawStringWrapper("für:", schrift_fett, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft, x_window_start,
                11, 0, 0);
            DrawTextWrapper(hfi.deckblatt_auswertung_für, schrift_fuer, GetDefaultTextColorSolidBrush(),
                XParagraphAlignment.Left, XStringFormats.TopLeft, x_window_start, 12, y_length, 3);

            DrawTextWrapper(
               "Die Auswertung\r\n" +
               "wurde erstellt von:", schrift_normal,
                GetDefaultTextColorSolidBrush(), XParagraphAlignment.Left, XStringFormats.TopLeft, x_window_start,
                15.5, y_length, 3);
            DrawTextWrapper(hfi.deckblatt_erstellt_von, schrift_fett, GetDefaultTextColorSolidBrush(),
                XParagraphAlignment.Left, XStringFormats.TopLeft, x_window_start, 17, y_length, 2.5);

            if (hfi.print_logo_DIN77230)
            {
                DrawTextWrapper(
                    "Defino-Zertifikatsnummer:", schrift_normal, GetDefaultTextColorSolidBrush(), XParagraphAlignment.Left,
                    XStringFormats.TopLeft,
                    x_window_start, 18.9, y_length, 3);
                DrawTextWrapper(
                    "77230-2019-01234", schrift_fett
                    , GetDefaultTextColorSolidBrush(), XParagraphAlignment.Left, XStringFormats.TopLeft,
                    x_window_start,
                    19.3, y_length, 2.5);
            }

            double y_data_start = 23;

            double dist = 0.4;

            double info_col_width = 2;

            // Contact rows start at 23 cm, 0.4 cm apart, with values 2 cm right of their labels.
            DrawStringWrapper("Telefon:", schrift_normal, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft, x_window_start,
                y_data_start, 0, 0);
            DrawStringWrapper(hfi.deckblatt_telefon, schrift_normal, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft,
                x_window_start + info_col_width, y_data_start, 0, 0);
            y_data_start += dist;

            DrawStringWrapper("Telefax:", schrift_normal, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft, x_window_start,
                y_data_start, 0, 0);
            DrawStringWrapper(hfi.deckblatt_telefax, schrift_normal, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft,
                x_window_start + info_col_width, y_data_start, 0, 0);
            y_data_start += dist;

            DrawStringWrapper("E-Mail", schrift_normal, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft, x_window_start,
                y_data_start, 0, 0);
            DrawStringWrapper(hfi.deckblatt_email, schrift_normal, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft,
                x_window_start + info_col_width, y_data_start, 0, 0);
            y_data_start += dist;

            DrawStringWrapper("Internet:", schrift_normal, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft,
                x_window_start, y_data_start, 0, 0);
            DrawStringWrapper(hfi.deckblatt_internet, schrift_normal, GetDefaultTextColorSolidBrush(),
                XStringFormats.TopLeft,
                x_window_start + info_col_width, y_data_start, 0, 0);
            y_data_start += dist;

            DrawStringWrapper("Datum:", schrift_normal, GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft, x_window_start,
                y_data_start, 0, 0);
            // This date uses the current culture, while PrintDeckblattFA asks for de-DE.
            DrawStringWrapper(
                DateTime.Now.ToString("dddd, dd. MMMM yyyy"),
                schrift_normal,
                GetDefaultTextColorSolidBrush(), XStringFormats.TopLeft,
                x_window_start + info_col_width, y_data_start, 0, 0);
            y_data_start += dist;

            // TextFooter goes at 28.5 cm in 7 pt.
            DrawTextWrapper(hfi.TextFooter, FontArial7Regular, GetDefaultTextColorSolidBrush(),
                XParagraphAlignment.Left, XStringFormats.TopLeft, x_window_start, 28.5,
                x_window_start + info_col_width, 2);
        }

        /// <summary>
        /// Inserts the table of contents at index 0, or at 1 after a first page, and makes it
        /// active. When the rows pass 27.8 cm, further pages are inserted after the last contents
        /// page. The caller has to restore active_page afterwards.
        /// </summary>
        private void DrawInhaltsverzeichnis(OutlineContainer RootOutline, HeaderFooterCoverInfo hfi,
            bool InsertAfterFirstPage)
        {
            // Marks that contents exist, which generate_pdf adds into the bookmark offset.
            has_inhaltsverzeichnis = true;
            page inhv_page = new page(false);
            pages.Insert(InsertAfterFirstPage ? 1 : 0, inhv_page);
            active_page = inhv_page;
            XFont schrift_titel =
                new XFont("Arial", 13, XFontStyle.Bold);

            XFont schrift_ebene1 =
                new XFont("Arial", 11, XFontStyle.Bold);

            XFont schrift_ebene2 =
                new XFont("Arial", 10, XFontStyle.Bold);

            XFont schrift_ebene3 =
                new XFont("Arial", 9.5, XFontStyle.Bold);

            XFont schrift_ebene4 =
                new XFont("Arial", 9, XFontStyle.Bold);

            DrawTextWrapper("Inhaltsverzeichnis", schrift_titel,
                new XSolidBrush(UseBlueTheme ? XColors.White : XColors.Black), XParagraphAlignment.Left,
                XStringFormats.TopLeft, 1.9,
                1.9, 20, 20,
                1);

            // Builds the entry list from the outline tree; the contents start as one page and grow
            // by one for each overflow page.
            inhaltsverzeichnis.generate(RootOutline);
            inhaltsverzeichnis.AnzahlSeiten = 1;

            double currentHeight = 3.4;

            if (hfi.IsMIRINIALikePrint())
            {
                // In MIRINIA-like prints every listed page number is raised by 2.
                inhaltsverzeichnis.Liste.ForEach(x => { x.Seite += 2;});
                
                // These prints use Inter for all levels, with only level 1 in bold.
                schrift_ebene1 =
                    new XFont("Inter", 11, XFontStyle.Bold);
                schrift_ebene2 =
                    new XFont("Inter", 10, XFontStyle.Regular);
                schrift_ebene3 =
                    new XFont("Inter", 9.5, XFontStyle.Regular);
                schrift_ebene4 =
                    new XFont("Inter", 9, XFontStyle.Regular);
            }

            foreach (InhaltsverzeichnisElement ive in inhaltsverzeichnis.Liste)
            {
                // Overflow is checked before each entry is drawn. Past 27.8 cm a new page goes
                // right after the last contents page; with contents after a first page and one
                // contents page so far, that is index 2.
                if (currentHeight > 27.8)
                {
                    currentHeight = 3.4;
                    inhv_page = new page(false);
                    pages.Insert((InsertAfterFirstPage ? 1 : 0) + inhaltsverzeichnis.AnzahlSeiten, inhv_page);
                    active_page = inhv_page;
                    inhaltsverzeichnis.AnzahlSeiten++;
                }

                // A long run of dots, doubled three times, from which each leader is cut.
                string s = ".................................................................................................................................";
                s += s;
                s += s;
                s += s;

                // Entries with level 0 are neither drawn nor given any height.
                if (ive.Einrueckungslevel != 0)
                {
                    XFont fontToUse = ive.Einrueckungslevel == 1
                        ? schrift_ebene1
                        : ive.Einrueckungslevel == 2
                            ? schrift_ebene2
                            : ive.Einrueckungslevel == 3
                                ? schrift_ebene3
                                : schrift_ebene4;

                    // Average width of one dot in this font, in centimetres.
                    double puncWidt = MeasureStringWidth(s, fontToUse) / s.Length;
                    puncWidt *= 1.0;
                    double offsetx = 1.7;
                    // The indent grows with the level as 2 + level / 1.7 cm, so level 1 starts at
                    // about 2.59 cm and level 2 at about 3.18 cm.
                    double x = 2.0 + ive.Einrueckungslevel / offsetx;
                    // Labels are shortened one character at a time until they end by x_max + 0.1
                    // cm, and the shortened text is written back into the entry.
                    double x_max = 18.4;

                    //x unbedingt kumulativ rechnen, sonst verschiebts sich nach link oder rechts ...
                    double x_ende_berechnet = MeasureStringWidth(ive.Beschriftung, fontToUse);

                    //Jetzt so lange kürzen bis es im Rahmen ist
                    while (x + x_ende_berechnet > x_max+0.1)
                    {
                        //x + x_ende_berechnet ist breite in cm, man kürzt aber um ein Zeichen, dass kann rechnerisch aber keine gute Lösung sein
                        //da kein konstanter Abstand zwischen Zeichen
                        ive.Beschriftung = ive.Beschriftung.Substring(0, ive.Beschriftung.Length - 1);
                        x_ende_berechnet = MeasureStringWidth(ive.Beschriftung, fontToUse);
                    }

                    double textWidth = x + x_ende_berechnet;
                    // The leader fills the gap up to 18.4 cm. Text ending at 13.18 cm with dots
                    // 0.1 cm wide leaves 5.22 cm, so 52 dots; a label reaching past 18.4 cm gets
                    // none.
                    int PuncCount = (int) ((x_max - textWidth) / puncWidt);

                    if (PuncCount > 0)
                    {
                        s = s.Substring(0, PuncCount);
                    }
                    else
                    {
                        s = "";
                    }

                    // In MIRINIA-like prints, level 1 entries get neither dots nor a page number.
                    if (ive.Einrueckungslevel == 1 && hfi.IsMIRINIALikePrint())
                    {
                        s = "";
                    }

                    // Label and dots go into a box 200 cm wide, so XTextFormatter does not wrap
                    // them; the page number is right-aligned in a 2 cm box starting at 17 cm and
                    // ending at 19 cm.
                    DrawTextWrapper(ive.Beschriftung + " " + s, fontToUse,
                        new XSolidBrush(UseBlueTheme ? XColors.White : XColors.Black),
                        XParagraphAlignment.Left, XStringFormats.TopLeft, x,
                        currentHeight, 200, 20, 1);

                    if (!(ive.Einrueckungslevel == 1 && hfi.IsMIRINIALikePrint()))
                    {
                        DrawTextWrapper(ive.Seite.ToString(), fontToUse,
                            new XSolidBrush(UseBlueTheme ? XColors.White : XColors.Black),
                            XParagraphAlignment.Right, XStringFormats.TopLeft, 17,
                            currentHeight,
                            2, 20, 1);
                    }

                    // Rows are 0.6 cm apart.
                    currentHeight += 0.6;
                }
            }
        }

        /// <summary>
        /// White on the blue theme and black otherwise; header, footer and cover rules and text use
        /// it.
        /// </summary>
        private XColor GetDefaultTextColor()
        {
            if (UseBlueTheme)
            {
                return XColors.White;
            }
            else
            {
                return XColors.Black;
            }
        }

        /// <summary>
        /// Same choice as GetDefaultTextColor, returned as a new brush on each call.
        /// </summary>
        private XSolidBrush GetDefaultTextColorSolidBrush()
        {
            if (UseBlueTheme)
            {
                return new XSolidBrush(XColors.White);
            }
            else
            {
                return new XSolidBrush(XColors.Black);
            }
        }

        /// <summary>
        /// Builds one footer label per page. It first finds runs of pages with none of
        /// reset_page_counter, disable_header_footer or disable_page_number set, then numbers each
        /// run anew. Standard prints get "Seite n von m"; IsMIRINIALikePrint and ESG prints get
        /// "Seite n". As a side effect active_page ends on the last page, so the caller has to
        /// restore it.
        /// </summary>
        private List<String> GetSeitenbeschriftungen(HeaderFooterCoverInfo hfi)
        {
            //Erstmal alle seitenstartpositionen raussuchen
            List<int> start = new List<int>();
            List<int> end = new List<int>();
            bool isStart = true;
            bool hadStart = false;

            for (int i = 0; i < pages.Count; i++)
            {
                active_page = pages[i];

                // A flagged page closes an open run at the page before it; the next unflagged page
                // opens a new run.
                if (active_page.reset_page_counter || active_page.disable_header_footer ||
                    active_page.disable_page_number)
                {
                    if (hadStart)
                    {
                        end.Add(i - 1);
                        isStart = true;
                        hadStart = false;
                    }
                }
                else
                {
                    if (isStart)
                    {
                        start.Add(i);
                        isStart = false;
                        hadStart = true;
                    }
                }
            }

            if (hadStart) //letzte Seite mit einbeziehen
            {
                end.Add(pages.Count - 1);
            }

            List<string> retstring = new List<string>();

            //Wenn nirgendwo ein reset war, dann mal noch eben leere Liste zurückschicken
            if (start.Count == 0)
            {
                // With no run at all, every page gets an empty label.
                for (int i = 0; i < pages.Count; i++)
                {
                    retstring.Add("");
                }
            }
            else
            {
                //Los gehts
                int curIndex = 0; //auf erste Einfügestelle
                // Example: pages 0 and 1 numbered, page 2 flagged with reset_page_counter, pages 3
                // and 4 numbered, giving runs [0,1] and [3,4]. Pages 0 and 1 get "Seite 1 von 2"
                // and "Seite 2 von 2". At the end of the first run offset becomes 2 and the
                // remembered count 2, so pages 2, 3 and 4 get "Seite 1 von 3" to "Seite 3 von 3".
                int curNext_startpos = start[curIndex] + 1;
                int curNext_endpos = end[curIndex] + 1;
                int offset = 0;
                int off_on_page_remember = 0;
                bool lastpagedetected = false;

                // DisableHeaderFooterButCopyright yields empty labels for all pages.
                if (hfi.DisableHeaderFooterButCopyright)
                {
                    lastpagedetected = true;
                }

                for (int i = 0; i < pages.Count; i++)
                {
                    if (lastpagedetected)
                    {
                        retstring.Add("");
                    }
                    else if (!hfi.IsMIRINIALikePrint() && !hfi.IsESGDruck())
                    {
                        retstring.Add(string.Format("Seite {0} von {1}", i + 1 - offset,
                            curNext_endpos - off_on_page_remember));
                    }
                    else if (hfi.PrintMode == DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck.ePrintMode.MIRINIA)
                    {
                        // MIRINIA labels number the first page 3; the modes below number it 2.
                        retstring.Add(string.Format("Seite {0}", i + 3 - offset));
                    }
                    else if (
                        hfi.IsESGDruck() ||
                        hfi.PrintMode == DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck.ePrintMode.bAVStrecke ||
                        hfi.PrintMode == DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck.ePrintMode.RdLight)
                    {
                        //Cover, Inhaltsverzeichnis
                        retstring.Add(string.Format("Seite {0}", i + 2 - offset));
                    }

                    //To observe the next start value //i is 0 based!
                    if (i == curNext_endpos - 1)
                    {
                        curIndex++;
                        if (start.Count > curIndex) //wenn es also noch einen gibt
                        {
                            curNext_startpos = start[curIndex];
                            off_on_page_remember = curNext_endpos;

                            // Pages between two runs get empty labels; i moves on inside this
                            // loop, so the outer loop carries on at the next run.
                            for (; i < curNext_startpos - 2; i++)
                            {
                                off_on_page_remember++;
                                retstring.Add("");
                            }

                            offset = i + 1;
                            curNext_endpos = end[curIndex] + 1;
                        }
                        else
                        {
                            lastpagedetected = true;
                        }
                    }
                }
            }

            return retstring;
        }

        /// <summary>
        /// Drawing of footers,  header and coverPage, and Inhaltsverzeichnis
        /// </summary>
        public void CreateHeaderFooterCoverpage(HeaderFooterCoverInfo hfi, bool isCombinedPrintObject, bool isOnlinePlaner,
            bool IsAVV, XColor textColorFooter)
        {
            // The active page is saved here and restored at the end, because the steps below move
            // it.
            page StartPage = active_page;
            
            #region Seitenbeschriftungen

            // Labels are computed before the contents and cover pages go in, so their indexes
            // match the content pages in the loop below.
            List<string> seitenbeschriftungen = GetSeitenbeschriftungen(hfi);

            #endregion


            #region Header Footer

            // Headers and footers go on the content pages only; contents and cover pages inserted
            // later get none. IsMIRINIALikePrint and ESG prints get the contact footer on every
            // page, even on pages with disable_header_footer.
            for (int i = 0; i < pages.Count; i++)
            {
                page page = pages[i];
                active_page = page;

                if (!page.disable_header_footer)
                {
                        DrawFooterLeft(page, hfi, isCombinedPrintObject);

                    if (hfi.seitenzahlen_drucken && !page.disable_page_number)
                    {
                        DrawFooterRight(page, hfi, seitenbeschriftungen[i]);
                    }
                }

                if (hfi.IsMIRINIALikePrint() || hfi.IsESGDruck())
                {
                    DrawMIRINIAFooterTextAndLogo(hfi, active_page);
                }

                if (page.has_header && !page.disable_header_footer && !hfi.IsMIRINIALikePrint() && !hfi.IsESGDruck())
                {
                    DrawHeader(page, hfi);
                }
            }
            #endregion

            #region InhaltsverzeichnisDrucken

            // Reset here so that only an inserted contents page counts toward the bookmark offset.
            has_inhaltsverzeichnis = false;

            if (hfi.HasInhaltsverzeichnis)
            {
                //1 = shift after first page
                bool InsertAfterFirstPage = false;
                
                // The contents go after the first page only for a combined print object that has a
                // cover page.
                if (isCombinedPrintObject)
                {
                    if (hfi.HasCoverPage)
                    {
                        InsertAfterFirstPage = true;
                    }
                }
                

                DrawInhaltsverzeichnis(RootOutline, hfi, InsertAfterFirstPage);
                active_page = StartPage;
            }
            #endregion

            // A cover page goes in at index 0 only for prints that are not combined, after the
            // contents were inserted, so it ends up in front of them.
            if(hfi.HasCoverPage && !isCombinedPrintObject)
            {
                has_coverpage = true;
                page deckblatt_page = new page(false);
                pages.Insert(0, deckblatt_page);
                active_page = deckblatt_page;

                // For MIRINIA-like and ESG prints the inserted cover page stays empty.
                if (!hfi.IsMIRINIALikePrint() && !hfi.IsESGDruck())
                {
                    PrintDeckblattFA(hfi, hfi.deckblatt_titel, true);
                }
            }


            // The demo overlay goes on every page, including inserted contents and cover pages.
            if (hfi.demo_overlay && !hfi.force_no_demo_overlay)
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    CreateDemoOverlay(pages[i]);
                }
            }

            active_page = StartPage;
        }

        /// <summary>
        /// Queues a large semi-transparent red text across the page's diagonal. The XGraphics
        /// transform is moved to the page centre, rotated and moved back, so the rotation turns
        /// about the centre, and the text is centred before rotation. p becomes the active page,
        /// and the transform stays in place for any later operations on that page.
        /// </summary>
        public void CreateDemoOverlay(page p, string s = "D E M O " , int fontSize = 120)
        {
            active_page = p; //aktuell

            XSolidBrush brush =
                new XSolidBrush(XColor.FromArgb(50, 255, 0, 0));

            XFont font =
                new XFont("Arial", fontSize, XFontStyle.Bold);

            // Size of the text in centimetres, used to centre it on the page.
            XSize xsize = new XSize();
            xsize.Width = MeasureStringWidth(s, font);
            xsize.Height = MeasureFontHeigth(font);

            //bild diagonalwinklel
            double daiganalangle = - Math.Atan(p.Height/p.Width) * 180 / Math.PI;

            var XStringFormat = new XStringFormat
            {
                Alignment = XStringAlignment.Near,
                LineAlignment = XLineAlignment.Near
            };

            // The angle is minus the diagonal's slope in degrees; for 21 × 29.7 it is -atan(29.7 /
            // 21) ≈ -54.7°. XGraphics gets it from the rotate step, and WPF from the angle
            // argument of DrawStringWrapper, because RotateTransformScaleWrapper has no WPF
            // branch.
            TranslateTransformWrapper(p.Width/2.0, p.Height/2.0);
            RotateTransformWrapper(daiganalangle);
            TranslateTransformWrapper(-p.Width/2.0, -p.Height/2.0);

            DrawStringWrapper(
                s,
                font,
                brush,
                XStringFormat,
                (p.Width - xsize.Width) /2,
                (p.Height- xsize.Height)/2,
                0,
                0,
                daiganalangle);
        }

        /// <summary>
        /// Clears has_header on the active page, so CreateHeaderFooterCoverpage skips DrawHeader
        /// there.
        /// </summary>
        public void disable_header_for_this_page()
        {
            active_page.has_header = false;
        }
        #endregion

        /// <summary>
        /// Queues a rotation in degrees for the later operations on the page. The angle is not
        /// scaled, and only XGraphics targets apply it.
        /// </summary>
        public void RotateTransformWrapper(double x)
        {
            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                RotateTransformScaleWrapper(gd, scale_func, x);

            active_page.Add(f);
        }

        private void RotateTransformScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, double x)
        {
            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                gd.xg.RotateTransform(x);
            }
        }

        /// <summary>
        /// Queues a translation in centimetres, scaled like coordinates. On XGraphics it changes
        /// the transform for the rest of the page; on WPF it is pushed onto the canvas.
        /// </summary>
        public void TranslateTransformWrapper(double x, double y)
        {
            Action<GraphicsDummy, Func<double, double>> f = (gd, scale_func) =>
                TranslateTransformScaleWrapper(gd, scale_func, x, y);

            active_page.Add(f);
        }

        private void TranslateTransformScaleWrapper(GraphicsDummy gd, Func<double, double> scale_func, double x,
            double y)
        {
            x = scale_func(x + x_offset_);
            y = scale_func(y + y_offset_);

            if (gd.g != null)
            {
                gd.xg = FromGraphicsHelperPDFSharp1_5(gd.g, PageSizeConverter.ToSize(PageSize.A4));
            }

            if (gd.xg != null)
            {
                gd.xg.TranslateTransform(x, y);
            }

            if (gd.wpf)
            {
                DrawToWpf();
            }

            // WPF (preview and printing) in a method of its own, so that the PDF path runs where WPF is missing.
            void DrawToWpf()
            {
                if (gd.vc != null)
                {
                    gd.vc.PushTransform(new System.Windows.Media.TranslateTransform(x, y));
                }
            }
        }
    }
}
