using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Fill colours of the blue theme: the named colours, translucent like the theme's other
    /// table fills (alpha 111 of 255), so the blue page shows through. PDFsharp 1.50 as the code
    /// used it carried these in XColors (XColors.WheatBlueTheme …).
    /// </summary>
    public static class XColorsBlueTheme
    {
        public static readonly XColor Wheat = Translucent(XColors.Wheat);
        public static readonly XColor LightPink = Translucent(XColors.LightPink);
        public static readonly XColor LightCyan = Translucent(XColors.LightCyan);
        public static readonly XColor LightYellow = Translucent(XColors.LightYellow);
        public static readonly XColor Yellow = Translucent(XColors.Yellow);

        private static XColor Translucent(XColor color)
        {
            return XColor.FromArgb(111, color.R, color.G, color.B);
        }
    }
}
