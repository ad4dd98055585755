using PdfSharp.Drawing;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Farben und Abstände, die die Zeilen der Vermögensbilanz teilen (DrawBalanceSheet legt
        /// sie an, AddAmountRow und AddSubtotalRow lesen sie).
        /// </summary>
        private struct BalanceSheetStyle
        {
            /// <summary>Farbe der Symbole vor den Beträgen.</summary>
            public XColor NeutralColor;
            /// <summary>Schriftfarbe der Bezeichnungen.</summary>
            public XColor MidDarkColor;
            /// <summary>Schriftfarbe der Beträge.</summary>
            public XColor DarkestColor;
            /// <summary>Hintergrund des Bandes neben den Teilsummen.</summary>
            public XColor LightColor;
            /// <summary>Schriftfarbe der Teilsummen.</summary>
            public XColor MidColor;
            /// <summary>Höhe der Abstandszeilen über und unter jeder Zeile.</summary>
            public double Padding2;
            /// <summary>Breite der Bezeichnungsspalte.</summary>
            public double ColumnWidthRatio;
        }
    }
}
