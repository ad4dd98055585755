using System.Collections.Generic;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert SequenceBase um eine Balken-Werteliste.
    /// Der Index für Sequence und SequenceEntry sind immer gleich.
    /// </summary>
    public class BarSequence : SequenceBase<BarEntry>
    {
        /// <summary>
        /// Die Balkenfarben der Online-Rechner.
        /// </summary>
        public enum eBarSequenceOnlineColor
        {
            blue,
            red,
            green,
            orange,
            cyan,
            lightblue,
            yellow,
            pastelYellow,
            pastelGreen,
            pastelBlue,
            purple
        }

        /// <summary>
        /// Die Kosten-Linie des Liniendiagramms wird hervorgehoben.
        /// </summary>
        public bool ZusatzCostA;

        public BarSequence(string beschriftungLegende, fpColor backgroundColor)
            : base(eSequenceType.Bar, true, eValueType.DoubleValue)
        {
            this.BeschriftungLegende = beschriftungLegende;
            this.DefaultBackgroundColor = backgroundColor;
            this.DefaultBackgroundColorVerlauf = backgroundColor;
            this.DefaultForegroundColor = fpColors.White;
        }

        public BarSequence(string beschriftungLegende, eBarSequenceOnlineColor color)
            : this(beschriftungLegende, GetColor(color))
        {
            // Text on the light colours is written in black, on the dark ones in white.
            if (color >= eBarSequenceOnlineColor.cyan && color <= eBarSequenceOnlineColor.pastelBlue)
            {
                this.DefaultForegroundColor = fpColors.Black;
            }
        }

        private static fpColor GetColor(eBarSequenceOnlineColor color)
        {
            switch (color)
            {
                case eBarSequenceOnlineColor.blue: return new fpColor(0, 84, 159);
                case eBarSequenceOnlineColor.red: return new fpColor(204, 7, 30);
                case eBarSequenceOnlineColor.green: return new fpColor(87, 171, 39);
                case eBarSequenceOnlineColor.orange: return new fpColor(246, 168, 0);
                case eBarSequenceOnlineColor.cyan: return new fpColor(0, 152, 161);
                case eBarSequenceOnlineColor.lightblue: return new fpColor(142, 186, 229);
                case eBarSequenceOnlineColor.yellow: return new fpColor(255, 237, 0);
                case eBarSequenceOnlineColor.pastelYellow: return new fpColor(255, 245, 157);
                case eBarSequenceOnlineColor.pastelGreen: return new fpColor(184, 214, 152);
                case eBarSequenceOnlineColor.pastelBlue: return new fpColor(199, 221, 242);
                default: return new fpColor(122, 111, 172);
            }
        }

        public void Add(double value)
        {
            this.Add(new BarEntry(value));
        }

        /// <summary>
        /// Fügt einen Wert mit Text im Balken, Tooltip und ggf. Wert über dem Balken hinzu.
        /// </summary>
        public void Add(double value, string textinBalken, string toolTipText, bool textTop = false)
        {
            this.Add(new BarEntry(value, textinBalken, toolTipText, textTop));
        }

        /// <summary>
        /// Fügt einen Wert hinzu, dessen Tooltip aus Bezeichnung und Wert je Zeile besteht
        /// ("Jahr: 2024"), in der Reihenfolge des Dictionary.
        /// </summary>
        public void Add(double value, string textinBalken, Dictionary<string, string> toolTipZeilen)
        {
            List<string> zeilen = new List<string>();
            foreach (KeyValuePair<string, string> zeile in toolTipZeilen)
            {
                zeilen.Add(zeile.Key + ": " + zeile.Value);
            }
            this.Add(value, textinBalken, string.Join("\r\n", zeilen));
        }

        /// <summary>
        /// Fügt den auf ganze Euro gerundeten Wert hinzu, der über dem Balken steht.
        /// </summary>
        public void AddRoundedWithtextTop(double value)
        {
            this.Add(Math.Round(value, 0, MidpointRounding.AwayFromZero), "", "", true);
        }
    }
}
