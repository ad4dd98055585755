using System;

namespace FinanzplanerWPF.Common.Hilfsklassen
{
    /// <summary>
    /// Die Farben der Ergebnisse, Tabellenzeilen und Diagramme als fpColor. Jeder Zugriff liefert
    /// ein neues Objekt, so dass ein Aufrufer die Farbe ändern kann, ohne andere zu berühren;
    /// verglichen wird über die Farbwerte (==).
    /// </summary>
    public static class fpColors
    {
        public static fpColor Black { get { return new fpColor(0, 0, 0); } }
        public static fpColor White { get { return new fpColor(255, 255, 255); } }
        public static fpColor Transparent { get { return new fpColor(0, 255, 255, 255); } }
        public static fpColor Red { get { return new fpColor(255, 0, 0); } }
        public static fpColor Green { get { return new fpColor(0, 128, 0); } }
        public static fpColor Blue { get { return new fpColor(0, 0, 255); } }
        public static fpColor LightBlue { get { return new fpColor(173, 216, 230); } }
        public static fpColor DarkGray { get { return new fpColor(169, 169, 169); } }
        public static fpColor Orange { get { return new fpColor(255, 165, 0); } }
        public static fpColor HotPink { get { return new fpColor(255, 105, 180); } }
        public static fpColor Pink { get { return new fpColor(255, 192, 203); } }
        public static fpColor SeaGreen { get { return new fpColor(46, 139, 87); } }
        public static fpColor YellowGreen { get { return new fpColor(154, 205, 50); } }

        /// <summary>
        /// Zeilenfarben der Jahre in der Ansparphase (abwechselnd 1 und 2)
        /// </summary>
        public static fpColor Ansparphase1 { get { return new fpColor(255, 255, 255); } }
        public static fpColor Ansparphase2 { get { return new fpColor(232, 244, 232); } }

        /// <summary>
        /// Zeilenfarben der Jahre in der Verrentungsphase (abwechselnd 1 und 2)
        /// </summary>
        public static fpColor Verrentungsphase1 { get { return new fpColor(255, 255, 255); } }
        public static fpColor Verrentungsphase2 { get { return new fpColor(230, 240, 250); } }

        /// <summary>
        /// Zeilenfarbe des Jahres, in dem der Ruhestand beginnt
        /// </summary>
        public static fpColor RuhestandsbeginnJahr { get { return new fpColor(255, 222, 173); } }

        /// <summary>
        /// Hellt eine Farbe auf (wert &gt; 0) oder dunkelt sie ab (wert &lt; 0): wert wird zu jedem
        /// Farbkanal addiert und auf 0 bis 255 begrenzt; die Deckkraft bleibt.
        /// </summary>
        public static fpColor ColorDarkenLighten(fpColor farbe, double wert)
        {
            if (farbe == null)
            {
                return null;
            }
            return new fpColor(farbe.A, Kanal(farbe.R, wert), Kanal(farbe.G, wert), Kanal(farbe.B, wert));
        }

        private static byte Kanal(byte kanal, double wert)
        {
            return (byte)Math.Max(0, Math.Min(255, Math.Round(kanal + wert)));
        }
    }
}
