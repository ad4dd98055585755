/*
 * Pairs an insurance action with its converted description and with a legend colour parsed from a
 * colour string. A string that cannot be parsed falls back to white.
 */
using System;
using System.Windows.Media;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner
{
    public class FarbLegendeEintrag
    {
        private readonly eVersicherungAktion aktion;
        private string beschreibung;
        private fpColor farbe;

        public FarbLegendeEintrag(eVersicherungAktion aktion, string hexCode)
        {
            this.aktion = aktion;
            Beschreibung = VersicherungAktionConverter.Convert(aktion);
            try
            {
                // ConvertFromString throws on a malformed string, and the catch turns that into
                // white. Only R, G and B are kept, so "#80FF0000" yields 255, 0, 0 and its alpha
                // is dropped.
                var c = ColorConverter.ConvertFromString(hexCode);
                Farbe = fpColors.White;
                if (c != null)
                {
                    Color col = (Color)c;
                    Farbe = new fpColor(col.R, col.G, col.B);
                }
            }
            catch (Exception)
            {
                Farbe = fpColors.White;
            }
        }

        public eVersicherungAktion Aktion
        {
            get { return aktion; }
        }

        public string Beschreibung
        {
            get { return beschreibung; }
            set { beschreibung = value; }
        }

        public fpColor Farbe
        {
            get { return farbe; }
            set { farbe = value; }
        }
    }
}
