using FinanzplanerWPF.Common.Hilfsklassen;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Turns the colours of the chart descriptions (fpColor) into PDF colours. The reports call it
    /// under four names; the Vorsorge chart as an extension method.
    /// </summary>
    public static class BrushFactory
    {
        /// <summary>A series without a colour is drawn in gray.</summary>
        public static XColor ToXColorOrGray(fpColor color)
        {
            return color == null ? XColors.Gray : XColor.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static XColor Convert(fpColor color) => ToXColorOrGray(color);

        public static XColor ConvertIBrushesStructToBrushesObject(fpColor color) => ToXColorOrGray(color);

        public static XColor ToXColor(this fpColor color) => ToXColorOrGray(color);
    }
}
