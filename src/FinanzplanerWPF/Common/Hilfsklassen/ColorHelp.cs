using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;

namespace FinanzplanerWPF.Common.Hilfsklassen
{
    /// <summary>
    /// Colour utilities: hex text conversion, HSV conversion, gradient brushes, brightness shifts
    /// and black/white contrast choice.
    /// </summary>
    static class ColorHelp
    {

        public const byte Opaque = 255;

        private const byte MIN = 0;
        private const byte MAX = 255;

        public static Color LightBlue
        {
            get { return ConvertStringToColor("#add8e6"); }
        }

        public static Color Navy
        {
            get { return ConvertStringToColor("#000080"); }
        }

        public static Color DarkRed
        {
            get { return ConvertStringToColor("#8B0000"); }
        }

        public static Color LightGreen
        {
            get { return ConvertStringToColor("#90EE90"); }
        }

        
        public static Color DarkBlue
        {
            get { return ConvertStringToColor("#0000bb"); }
        }
        public static Color Wheat
        {
            get { return ConvertStringToColor("#F5DEB3"); }
        }

        public static Color DarkOrange
        {
            // Eight hex digits are read as AARRGGBB, so the leading FF is alpha.
            get { return ConvertStringToColor("#FFFF8C00"); }
        }


        /// <summary>
        /// Construct a Color from discrete values of Red, Green, and Blue.
        /// </summary>
        /// <param name="r">Byte sized red value.</param>
        /// <param name="g">Byte sized green value.</param>
        /// <param name="b">Byte sized blue value.</param>
        /// <returns>Color structure.</returns>
        public static Color FromRgb(byte r, byte g, byte b)
        {
            return Color.FromArgb(ColorHelp.Opaque, r, g, b);
        }


        /// <summary>
        /// Liefert eine die Color Brush
        /// </summary>
        /// <param name="c1"> Farbe 1</param>
        /// <param name="c2"> Farbe 2 </param>
        /// <param name="offset"> Prozentualer wert wird oben genau mit C1 gezeiegt >0 (z.b. 0.25 = 25% C1 )</param>
        /// <returns>LinearGradientBrush</returns>
        public static LinearGradientBrush getLinearGradientBrush(Color c1, Color c2,   double offset, bool horizontal = false)
        {
            GradientStop G1 = new GradientStop();
            G1.Color = c1;
            G1.Offset = 0.0;
            GradientStop G2 = new GradientStop();
            G2.Color = c2;

            G2.Offset = offset;
            GradientStopCollection GS = new GradientStopCollection();
            GS.Add(G1);
            GS.Add(G2);

            LinearGradientBrush L1 = new LinearGradientBrush();
            L1.GradientStops = GS;
            if (horizontal)
            {
                L1.StartPoint = new Point(0, 0.5);
                L1.EndPoint = new Point(1, 0.5);
            }
            else
            {
                // Vertical gradient runs top to bottom; only the Y coordinates matter for
                // direction, the X value of 1 is the same at both ends.
                L1.StartPoint = new Point(1, 0.0);
                L1.EndPoint = new Point(1, 1.0);
            }
            return L1;
        }
        /// <summary>
        /// Liefert eine die Color Brush
        /// </summary>
        /// <param name="c1"> Farbe 1</param>
        /// <param name="c2"> Farbe 2 </param>
        /// <returns>LinearGradientBrush</returns>
        public static LinearGradientBrush getLinearGradientBrush(Color c1, Color c2, bool horizontal = false, bool symmetrisch = false
            )
        {
            GradientStop G1 = new GradientStop();
            GradientStop G2 = new GradientStop();
            GradientStop G3 = new GradientStop();
            G1.Color = c1;
            G1.Offset = 0.0;
            // Symmetric mode puts c2 in the middle and c1 at both edges, so the brush fades out
            // and back.
            if (symmetrisch)
            {
                G2.Color = c2;

                G2.Offset = 0.5;

                G3.Color = c1;
                G3.Offset = 1;
            }
            else
            {
                G2.Color = c2;
                G2.Offset = 1;
            }
            GradientStopCollection GS = new GradientStopCollection();
            GS.Add(G1);
            GS.Add(G2);
            if (symmetrisch)
                GS.Add(G3);
            LinearGradientBrush L1 = new LinearGradientBrush();
            L1.GradientStops = GS;

            if (horizontal)
            {
                L1.StartPoint = new Point(0, 0.5);
                L1.EndPoint = new Point(1, 0.5);
            }
            else
            {
                L1.StartPoint = new Point(1, 0.0);
                L1.EndPoint = new Point(1, 1.0);
            }
            return L1;
        }


        /// <summary>
        /// Convert a Color structure to a string with HTML color form (where "FFFFFF" is white).
        /// </summary>
        /// <param name="colorValue">Color to convert.</param>
        /// <returns>String containing HTML color value.</returns>
        public static string ConvertColorToString(Color colorValue)
        {
            string s = null;
            // Opaque colours are written as #RRGGBB and others as #AARRGGBB, matching the two
            // forms ConvertStringToColor accepts.
            if (colorValue.A == ColorHelp.Opaque)
            {
                s = string.Format("#{0:x02}{1:x02}{2:x02}", colorValue.R, colorValue.G, colorValue.B);
            }
            else
            {
                s = string.Format("#{0:x02}{1:x02}{2:x02}{3:x02}", colorValue.A, colorValue.R, colorValue.G, colorValue.B);
            }
            return s.ToUpper();
        }

        /// <summary>
        /// Convert an HTML color string to a Color structure.
        /// </summary>
        /// <param name="colorText">HTML color string to convert.  If NULL, black is returned.</param>
        /// <returns>Color structure respsentation.</returns>
        public static Color ConvertStringToColor(string colorText)
        {

            // Null is treated as black instead of throwing.
            if (colorText == null)
            {
                colorText = "#000000";
            }

            colorText = colorText.Trim();

            // Text that does not match the pattern yields black.
            Color colorValue = Colors.Black;
            Match match = hexRegex.Match(colorText);
            if (match.Success)
            {
                // A repeated group keeps every capture, so 4 captures mean an alpha byte comes
                // first. Example: "#80FF0000" gives A 0x80, R 0xFF, G 0, B 0.
                bool hasAlpha = (match.Groups[1].Captures.Count == 4);
                int baseIndex = hasAlpha ? 1 : 0;

                colorValue = new Color();
                colorValue.A = hasAlpha ? ColorHelp.ParseHexValue(match.Groups[1].Captures[0].Value) : ColorHelp.Opaque;
                colorValue.R = ColorHelp.ParseHexValue(match.Groups[1].Captures[baseIndex + 0].Value);
                colorValue.G = ColorHelp.ParseHexValue(match.Groups[1].Captures[baseIndex + 1].Value);
                colorValue.B = ColorHelp.ParseHexValue(match.Groups[1].Captures[baseIndex + 2].Value);

            }
            return colorValue;
        }

        /// <summary>
        /// Convert an HTML color string to a Color structure.
        /// </summary>
        /// <param name="colorText">HTML color string to convert.  If NULL, black is returned.</param>
        /// <returns>Color structure respsentation.</returns>
        public static Color ConvertStringToColor(string colorText, int korrektur)
        {

            // korrektur is added to each RGB channel, and the result is always opaque, discarding
            // any alpha in the text.
            return ColorDarkenLighten(ConvertStringToColor(colorText), korrektur);

        }

        /// <summary>
        /// Convert an HTML color string from #AARRGGBB or #RRGGBB to a Color.
        /// </summary>
        private static Regex hexRegex = new Regex("^#?([0-9a-f]{2}){3,4}$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Determine if an HTML color string is valid.
        /// </summary>
        /// <param name="colorText">HTML color string to test.</param>
        /// <returns>True, if color is valid, false if not.</returns>
        public static bool IsValidColorString(string colorText)
        {
            // Unlike ConvertStringToColor, null input is not defaulted here.
            colorText = colorText.Trim();
            return hexRegex.IsMatch(colorText);
        }


        /// <summary>
        /// Parse an HTML color value from a string to a byte.
        /// </summary>
        /// <param name="byteText">HTML color string.</param>
        /// <returns>Byte equivalent of the given color string.</returns>
        public static byte ParseHexValue(string byteText)
        {
            byte result;
            if (!byte.TryParse(byteText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result))
            {
                result = (byte)0;  // If parse fails, put in black value.
            }
            return result;
        }

        /// <summary>
        /// Convert a color to an HSV value.
        /// </summary>
        /// <param name="rgbColor">Color to convert.</param>
        /// <returns>HSV value representing the given color.</returns>
        public static HSV ConvertRgbToHsv(Color rgbColor)
        {
            HSV result = new HSV();

            // Channels are scaled to 0..1 so S and V below come out as fractions before being
            // turned into percentages.
            double r = (double)rgbColor.R / (double)ColorHelp.MAX;
            double g = (double)rgbColor.G / (double)ColorHelp.MAX;
            double b = (double)rgbColor.B / (double)ColorHelp.MAX;

            double minRgb = Math.Min(Math.Min(r, g), b);
            double maxRgb = Math.Max(Math.Max(r, g), b);
            double delta = maxRgb - minRgb;

            double h = 0;
            double s = 0;
            double v = maxRgb;

            if (maxRgb != 0)
            {
                // Grey (all channels equal) has no hue; hue 0 and saturation 0 are used.
                if (delta == 0)
                {
                    s = h = 0;
                }
                else
                {
                    s = delta / maxRgb;

                    if (r == maxRgb)
                    {
                        // Hue is computed in sixths of the wheel first, then multiplied by 60.
                        // Example: pure yellow (1,1,0) has r as max, giving (1-0)/1 = 1, so 60
                        // degrees.
                        h = (g - b) / delta;
                    }
                    else if (g == maxRgb)
                    {
                        h = 2.0 + (b - r) / delta;
                    }
                    else  // b == maxRgb
                    {
                        h = 4.0 + (r - g) / delta;
                    }
                }
            }
            else
            {
                s = h = 0;
            }

            h *= 60.0;

            // The red sector can give a negative value (g < b); adding 360 keeps hue in 0..360.
            if (h < 0)
            {
                h += 360.0;
            }

            // Values are truncated, not rounded: H in degrees, S and V as 0..100 percentages.
            result.H = (int)h;
            result.S = (int)(s * 100.0);
            result.V = (int)(v * 100.0);

            return result;
        }

        /// <summary>
        /// Convert an HSV color value to RGB.
        /// </summary>
        /// <param name="hsv">HSV color value.</param>
        /// <returns>RGB equivalent.</returns>
        public static Color ConvertHsvToRgb(HSV hsv)
        {
            // ConvertRgbToHsv stores S and V as 0..100, so they are scaled to the 0..1 fractions
            // the overload below expects.
            return ConvertHsvToRgb(hsv.H, hsv.S / 100.0, hsv.V / 100.0);
        }


        /// <summary>
        /// Create a color corresponding to the given HSV parameters.
        /// </summary>
        /// <param name="hue">Hue of given color.</param>
        /// <param name="saturation">Saturation of the given color.</param>
        /// <param name="value">Value of the given color.</param>
        /// <returns>Color representation of the given HSV parameters.</returns>
        public static Color ConvertHsvToRgb(double hue, double saturation, double value)
        {
            // Hi selects one of six 60-degree sectors, f the position within it. Example: hue 90
            // gives Hi 1 and f 0.5.
            int Hi = Convert.ToInt32(Math.Floor(hue / 60.0)) % 6;
            double f = hue / 60.0 - Math.Floor(hue / 60.0);

            // value is expected as 0..1 and scaled to a byte here; larger values exceed 255 before
            // the byte casts.
            value = value * 255;
            int v = Convert.ToInt32(value);
            int p = Convert.ToInt32(value * (1.0 - saturation));
            int q = Convert.ToInt32(value * (1.0 - f * saturation));
            int t = Convert.ToInt32(value * (1.0 - (1.0 - f) * saturation));

            if (Hi == 0)
                return Color.FromArgb(ColorHelp.Opaque, (byte)v, (byte)t, (byte)p);
            else if (Hi == 1)
                return Color.FromArgb(ColorHelp.Opaque, (byte)q, (byte)v, (byte)p);
            else if (Hi == 2)
                return Color.FromArgb(ColorHelp.Opaque, (byte)p, (byte)v, (byte)t);
            else if (Hi == 3)
                return Color.FromArgb(ColorHelp.Opaque, (byte)p, (byte)q, (byte)v);
            else if (Hi == 4)
                return Color.FromArgb(ColorHelp.Opaque, (byte)t, (byte)p, (byte)v);
            else
                return Color.FromArgb(ColorHelp.Opaque, (byte)v, (byte)p, (byte)q);
        }

        /// <summary>
        /// Get a Color from a value from 0 - 1529.  Color is interpolated from red to green to blue and back to red.
        /// </summary>
        /// <param name="position">Value from 0 - 1529 representing color.</param>
        /// <returns>Color at the given position.</returns>
        public static Color GetColorFromPosition(int position)
        {
            // The wheel is split into six 255-wide segments; posByte ramps up and negByte ramps
            // down within each. Example: 300 is segment 1 with posByte 45, giving (210,255,0).
            byte posByte = (byte)(position % (int)ColorHelp.MAX);
            byte negByte = (byte)((int)ColorHelp.MAX - posByte);
            byte alpha = ColorHelp.Opaque;

            // Positions from 1530 up, or negative, match no case and return black.
            switch (position / (int)ColorHelp.MAX)
            {
                case 0:
                    return Color.FromArgb(alpha, ColorHelp.MAX, posByte, 0);
                case 1:
                    return Color.FromArgb(alpha, negByte, ColorHelp.MAX, 0);
                case 2:
                    return Color.FromArgb(alpha, 0, ColorHelp.MAX, posByte);
                case 3:
                    return Color.FromArgb(alpha, 0, negByte, ColorHelp.MAX);
                case 4:
                    return Color.FromArgb(alpha, posByte, 0, ColorHelp.MAX);
                case 5:
                    return Color.FromArgb(alpha, ColorHelp.MAX, 0, negByte);
            }
            return Colors.Black;
        }



        /// <summary>
        /// Darken or lighten a color by the given amount.  Value
        /// should be between -255 and 255.  Negative values cause the color to be
        /// darkened, and positive values cause the color to be lightened.
        /// </summary>
        /// <param name="Farbe">Brush Farbe (Fipocolors)</param>
        /// <param name="value">Value to darken or lighten.</param>
        /// <returns>Lightened or darkened color.</returns>
        public static Color ColorDarkenLighten(string Farbe, double value)
        {
            return ColorDarkenLighten(ConvertStringToColor(Farbe), value);
        }


        /// <summary>
        /// Darken or lighten a color by the given amount.  Value
        /// should be between -255 and 255.  Negative values cause the color to be
        /// darkened, and positive values cause the color to be lightened.
        /// </summary>
        /// <param name="Farbe">Brush Farbe (Fipocolors)</param>
        /// <param name="value">Value to darken or lighten.</param>
        /// <returns>Lightened or darkened color.</returns>
        public static Color ColorDarkenLighten(fpColor Farbe, double value)
        {
            return ColorDarkenLighten(Color.FromArgb(Farbe.A, Farbe.R, Farbe.G, Farbe.B), value);
        }




        /// <summary>
        /// Darken or lighten a color by the given amount.  Value
        /// should be between -255 and 255.  Negative values cause the color to be
        /// darkened, and positive values cause the color to be lightened.
        /// </summary>
        /// <param name="Farbe">Brush Farbe (Fipocolors)</param>
        /// <param name="value">Value to darken or lighten.</param>
        /// <returns>Lightened or darkened color.</returns>
        public static Color ColorDarkenLighten(this Color Farbe, double value)
        {

            byte r;
            byte g;
            byte b;
            // Each channel is shifted by the same amount and clamped to 0..255; the result is
            // always opaque. Example: R 200 with +100 gives 255.
            if (value < 0)
            {
                // Channel plus a fractional value is truncated by the byte cast, so -0.5 on 10
                // gives 9.
                r = (byte)Math.Max(Farbe.R + value, 0.0);
                g = (byte)Math.Max(Farbe.G + value, 0.0);
                b = (byte)Math.Max(Farbe.B + value, 0.0);
            }
            else
            {
                r = (byte)Math.Min(Farbe.R + value, (int)ColorHelp.MAX);
                g = (byte)Math.Min(Farbe.G + value, (int)ColorHelp.MAX);
                b = (byte)Math.Min(Farbe.B + value, (int)ColorHelp.MAX);
            }

            return Color.FromArgb(ColorHelp.Opaque, r, g, b);
        }


        /// <summary>
        /// Liefert eine Color List mit Fipo Farben zurück
        /// </summary>
        public static List<Color> GetFipoColors()
        {
            return new List<Color>()
            {
                Color.FromArgb(255,61,61,198),
                Color.FromArgb(255,209,51,189),
                Color.FromArgb(255,74,74,74),
                Color.FromArgb(255,54,212,72),
                Color.FromArgb(255,220,137,74),
                Color.FromArgb(255,12,126,182),
                Color.FromArgb(255,103,205,69),
                Color.FromArgb(255,110,14,115),
                Color.FromArgb(255,78,78,185),
                Color.FromArgb(255,254,255,86)
            };
        }

        /// <summary>
        /// Return Color black or white
        /// </summary>
        /// <param name="c">Color</param>
        /// <returns>Color.White oder Black</returns>
        public static Color GetBlackOrWhite(fpColor c)
        {
            return GetBlackOrWhite(Color.FromArgb(c.A, c.R, c.G, c.B));
        }

        /// <summary>
        /// Return Color black or white
        /// </summary>
        /// <param name="c">Color</param>
        /// <returns>Color.White oder Black</returns>
        public static fpColor GetBlackOrWhitefp(fpColor c)
        {
            // White is chosen for strong red, strong blue, or any colour with all channels below
            // the limits (R<210, G<200, B<210); otherwise black. Example: (220,220,220) gives
            // black, (150,150,150) white.
            if (c.R > 100 && c.G < 50 && c.B < 50 || c.R < 50 && c.G < 50 && c.B > 100 || c.R < 210 && c.G < 200 && c.B < 210)
                return fpColors.White;
            else
                return fpColors.Black;
        }

        /// <summary>
        /// Return Color black or white
        /// </summary>
        /// <param name="c">Color</param>
        /// <returns>Color.White oder Black</returns>
        public static Color GetBlackOrWhite(Color c)
        {
            // Same thresholds as GetBlackOrWhitefp; keep both in step.
            if (c.R > 100 && c.G < 50 && c.B < 50 || c.R < 50 && c.G < 50 && c.B > 100 || c.R < 210 && c.G < 200 && c.B < 210)
                return Colors.White;
            else
                return Colors.Black;
        }
    }


    /// <summary>
    /// HSV color structure.
    /// </summary>
    public sealed class HSV
    {
        /// <summary>
        /// Get or set the hue.
        /// </summary>
        public double H { get; set; }

        /// <summary>
        /// Get or set the saturation.
        /// </summary>
        public double S { get; set; }

        /// <summary>
        /// Get or set the value.
        /// </summary>
        public double V { get; set; }

        /// <summary>
        /// Parameterless constructor leaves H, S and V at 0.
        /// </summary>
        public HSV() { }

        public HSV(double h, double s, double v)
        {
            this.H = h;
            this.S = s;
            this.V = v;
        }
    }
    }
