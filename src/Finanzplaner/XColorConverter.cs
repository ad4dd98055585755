/*
 * Turns an int colour code into an opaque PDF colour, with -1 mapped to SteelBlue.
 */
using PdfSharp.Drawing;

namespace Finanzplaner {
    public static class XColorConverter
    {
        public static XColor ConvertColor(int farbe)
        {
            XColor ret;
            if (farbe == -1)
            {
                ret = XColors.SteelBlue;
            }
            else
            {
                // Low byte is blue, then green, then red; any top byte is ignored and alpha is
                // always 255.
                int b = farbe & 255;
                int g = (farbe >> 8) & 255;
                int r = (farbe >> 16) & 255;
                ret = XColor.FromArgb(255, r, g, b);
            }
            return ret;
        }

    }
}
