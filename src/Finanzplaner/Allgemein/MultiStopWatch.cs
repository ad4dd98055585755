using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Misst die Laufzeit aufeinanderfolgender Abschnitte einer Berechnung: Start(name) beendet den
    /// laufenden Abschnitt und beginnt den nächsten, Stop() beendet den letzten. Ist IsActive
    /// false, wird nichts gemessen und die Ausgabe bleibt leer.
    /// </summary>
    public sealed class MultiStopWatch
    {
        private readonly string m_Name;
        private readonly Stopwatch m_Gesamt = new Stopwatch();
        private readonly Stopwatch m_Abschnitt = new Stopwatch();
        private readonly List<KeyValuePair<string, TimeSpan>> m_Abschnitte = new List<KeyValuePair<string, TimeSpan>>();
        private string m_AktuellerAbschnitt;

        public MultiStopWatch() : this(string.Empty)
        {
        }

        public MultiStopWatch(string name)
        {
            m_Name = name ?? string.Empty;
            IsActive = true;
        }

        /// <summary>
        /// false: Start und Stop messen nichts
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Beendet den laufenden Abschnitt und beginnt einen neuen mit diesem Namen.
        /// </summary>
        public void Start(string abschnitt)
        {
            if (!IsActive)
            {
                return;
            }
            BeendeAbschnitt();
            m_AktuellerAbschnitt = abschnitt ?? string.Empty;
            m_Abschnitt.Restart();
            if (!m_Gesamt.IsRunning)
            {
                m_Gesamt.Start();
            }
        }

        /// <summary>
        /// Beendet den laufenden Abschnitt und die Gesamtmessung.
        /// </summary>
        public void Stop()
        {
            if (!IsActive)
            {
                return;
            }
            BeendeAbschnitt();
            m_Gesamt.Stop();
        }

        /// <summary>
        /// Schreibt die Messung in die Debug-Ausgabe.
        /// </summary>
        public void WriteDebug()
        {
            if (!IsActive)
            {
                return;
            }
            Debug.WriteLine(Ausgabe(true));
        }

        /// <summary>
        /// Die Abschnitte mit ihrer Dauer in Millisekunden, eine Zeile je Abschnitt.
        /// </summary>
        /// <param name="mitGesamtzeit">true: zuletzt eine Zeile mit der Gesamtdauer</param>
        public string Ausgabe(bool mitGesamtzeit)
        {
            if (!IsActive)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            string praefix = m_Name.Length > 0 ? m_Name + ": " : string.Empty;
            foreach (var abschnitt in m_Abschnitte)
            {
                sb.AppendLine(praefix + abschnitt.Key + " " + abschnitt.Value.TotalMilliseconds.ToString("0") + " ms");
            }
            if (mitGesamtzeit)
            {
                sb.AppendLine(praefix + "Gesamt " + m_Gesamt.Elapsed.TotalMilliseconds.ToString("0") + " ms");
            }
            return sb.ToString();
        }

        private void BeendeAbschnitt()
        {
            if (m_AktuellerAbschnitt != null && m_Abschnitt.IsRunning)
            {
                m_Abschnitt.Stop();
                m_Abschnitte.Add(new KeyValuePair<string, TimeSpan>(m_AktuellerAbschnitt, m_Abschnitt.Elapsed));
            }
            m_AktuellerAbschnitt = null;
        }
    }
}
