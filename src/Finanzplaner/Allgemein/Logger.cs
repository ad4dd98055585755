using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Protokoll der Sitzung im Speicher: Eingabeänderungen und abgefangene Fehler. Die Liste
    /// wird bei Bedarf in eine Datei geschrieben (Anhang der Support-Mail, Menüpunkt Log).
    /// Es werden höchstens MaxEintraege gehalten, die ältesten fallen heraus.
    /// </summary>
    public sealed class Logger
    {
        private const int MaxEintraege = 1000;

        private static readonly Logger m_Instance = new Logger();

        private readonly List<string> m_Eintraege = new List<string>();
        private readonly object m_Sperre = new object();

        private Logger()
        {
        }

        public static Logger Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Nimmt eine Änderung an einem Eingabefeld ins Protokoll auf.
        /// </summary>
        public void Log(ControlChangedLogEntry entry)
        {
            if (entry != null)
            {
                Hinzufuegen(entry.ToString());
            }
        }

        /// <summary>
        /// Nimmt einen abgefangenen Fehler ins Protokoll auf.
        /// </summary>
        public static void LogExecption(Exception ex)
        {
            if (ex != null)
            {
                Instance.Hinzufuegen(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " Fehler: " + ex);
            }
        }

        /// <summary>
        /// Schreibt alle Einträge, einen je Zeile, in die Datei (überschreibt sie).
        /// </summary>
        public void ListToFile(string filename)
        {
            string[] zeilen;
            lock (m_Sperre)
            {
                zeilen = m_Eintraege.ToArray();
            }
            File.WriteAllLines(filename, zeilen, Encoding.UTF8);
        }

        private void Hinzufuegen(string text)
        {
            lock (m_Sperre)
            {
                m_Eintraege.Add(text);
                if (m_Eintraege.Count > MaxEintraege)
                {
                    m_Eintraege.RemoveAt(0);
                }
            }
        }
    }
}
