using System;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Eintrag für das Protokoll (Logger): eine Änderung an einem Eingabefeld, mit Zeitpunkt.
    /// </summary>
    public sealed class ControlChangedLogEntry
    {
        public ControlChangedLogEntry(string text)
        {
            Zeitpunkt = DateTime.Now;
            Text = text ?? string.Empty;
        }

        public DateTime Zeitpunkt { get; private set; }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Zeitpunkt.ToString("dd.MM.yyyy HH:mm:ss") + " " + Text;
        }
    }
}
