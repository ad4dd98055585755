/*
 * Holds shared static drawing settings: a German culture, a default font size, gradient-filled
 * pens and a set of Arial fonts. Each pen pairs a horizontal fill from
 * FiPoGraphics.getLinearGradientBrush(c, cMitte) with an outline colour and a stroke thickness of
 * 0.5. In that fill the first colour lies at both edges and the second in the middle. Every field
 * is public, static and writable, and the pens and fonts are reference objects. A change made
 * through one caller is therefore seen by every other user of the same field.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente.Graphics;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Colors = System.Windows.Media.Colors;

namespace Finanzplaner
{
    /// <summary>
    ///     Constants.
    /// </summary>
    internal class Constants
    {
        #region Constants

        #region Flags

        /// <summary>Deutsche CultureInfo zB für Double.ToString()</summary>
        public static CultureInfo Culture_deDE = new CultureInfo("de-DE");

        public static double fpFontSize = 12;

        /// <summary>
        /// Dark yellow at the edges, bright yellow in the middle, black outline; this is the only
        /// pen here that sets OnTooltipBrush.
        /// </summary>
        public static FiPoPen penYellow = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Color.FromArgb(255, 180, 180, 0), Colors.Yellow), Colors.Black, 0.5)
        { OnTooltipBrush = new SolidColorBrush(Colors.Black) };

        /// <summary>
        /// Unlike the other pens, the outline is blue rather than black, so it matches the fill.
        /// </summary>
        public static FiPoPen penBlue = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Color.FromArgb(255, 29, 29, 149), Colors.Blue), Colors.Blue, 0.5);
                                                  
        public static FiPoPen penRed = new FiPoPen(FiPoGraphics.getLinearGradientBrush(ColorHelp.DarkRed, Colors.Red), Colors.Black, 0.5);    
                                                  
        /// <summary>
        /// The order of the colours is reversed compared with the other pens: plain green at the
        /// edges and the lighter green in the middle.
        /// </summary>
        public static FiPoPen penGreen = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Colors.Green, ColorHelp.LightGreen), Colors.Black, 0.5);
                                                    
        public static FiPoPen penOrange = new FiPoPen(FiPoGraphics.getLinearGradientBrush(ColorHelp.DarkOrange, Colors.Orange), Colors.Black, 0.5);

        /// <summary>
        /// This is the only font without an explicit colour, so it keeps FiPoFont's default black
        /// foreground.
        /// </summary>
        public static FiPoFont fArial14Bold = new FiPoFont("Arial", 14, System.Windows.FontWeights.Bold) { };
        public static FiPoFont fArial16BoldWhite = new FiPoFont("Arial", 16, fpColors.White, System.Windows.FontWeights.Bold) { };
        public static FiPoFont fArial16BoldBlack = new FiPoFont("Arial", 16, fpColors.Black, System.Windows.FontWeights.Bold) { };
        public static FiPoFont fArial18BoldWhite = new FiPoFont("Arial", 18, fpColors.White, System.Windows.FontWeights.Bold) { };
        public static FiPoFont fArial18BoldBlack = new FiPoFont("Arial", 18, fpColors.Black, System.Windows.FontWeights.Bold) { };
        public static FiPoFont fArial14BoldBlack = new FiPoFont("Arial", 14, fpColors.Black, System.Windows.FontWeights.Bold) { };
        public static FiPoFont fArial14BoldWhite = new FiPoFont("Arial", 14, fpColors.White, System.Windows.FontWeights.Bold) { };
        public static FiPoFont fArial12NormalBlack = new FiPoFont("Arial", 12, fpColors.Black, System.Windows.FontWeights.Normal) { };
        public static FiPoFont fArial12BoldBlack = new FiPoFont("Arial", 12, fpColors.Black, System.Windows.FontWeights.Bold) { };
        public static FiPoFont fArial12BoldWhite = new FiPoFont("Arial", 12, fpColors.White, System.Windows.FontWeights.Bold) { };
        #endregion

        #endregion
    }
}
