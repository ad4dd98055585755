using System;

namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// Ein Ergebniskasten der Online-Rechner: Überschrift, Wert (zweite Überschrift), Text und
    /// Fußzeile. Alle Texte bleiben null, bis sie gesetzt werden.
    /// </summary>
    public class OnlineRechnerBoxErgebnis
    {
        public OnlineRechnerBoxErgebnis()
        {
        }

        public String Header
        {
            get;
            set;
        }

        public String Header2
        {
            get;
            set;
        }

        public String Content
        {
            get;
            set;
        }

        public String Footer
        {
            get;
            set;
        }

        public Boolean Sichtbar
        {
            get;
            set;
        }
    }
}
