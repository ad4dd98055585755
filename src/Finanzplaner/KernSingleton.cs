/*
 * Provides two lazily created process-wide objects, each reached through an Instance property that
 * creates it on first read. KernSingleton carries volatile mode flags and a console logging
 * delegate. MessSingleton carries counters and stopwatches for timing measurements, and a reset
 * that restarts part of them.
 */
using System;

namespace Finanzplaner
{
    public sealed class KernSingleton
    {
        private static KernSingleton _instance;
        /// <summary>
        /// Volatile, so a flag written on one thread is seen by reads on other threads without a
        /// lock.
        /// </summary>
        public volatile bool isInterop;
        public volatile bool isWebservice;
        public volatile bool isWindowsRT;
        public volatile bool isOnlinePlaner;
        public volatile bool trigger_setup;
        public volatile bool use_new_printers;

        internal readonly Guid IID = new Guid("1b3f1032-a78c-4ee6-83d9-02ed3d594c09");

        /// <summary>
        /// Writes a log line to the console (handed to helpers that report errors as text).
        /// </summary>
        public readonly Action<string> LogDelegate_Console = text => Console.WriteLine(text);

        /// <summary>
        /// Private, so Instance is the only way to obtain the object. Every flag starts false
        /// except use_new_printers, which starts true.
        /// </summary>
        private KernSingleton()
        {
            isInterop = false;
            isWebservice = false;
            isOnlinePlaner = false;
            isWindowsRT = false;
            trigger_setup = false;
            use_new_printers = true;
        }

        public static KernSingleton Instance
        {
            get
            {
                if (_instance == null) _instance = new KernSingleton();
                return _instance;
            }
        }
    }

    public sealed class MessSingleton
    {
        /// <summary>
        /// Set to true on every read of Instance rather than at construction, so it tells whether
        /// any code has asked for the instance yet.
        /// </summary>
        public static bool Initialized = false;
        private static MessSingleton _instance;
        /// <summary>
        /// Plain int counters with no locking; callers update them directly.
        /// </summary>
        public int count_1;
        public int count_2;
        public int count_3;
        public int count_4;
        public int GetJahresWert_1;
        public int GetJahresWert_2;
        public int GetJahresWert_3;
        public int GuenstigerpruefungErgebnisse_Berechnen;
        public Allgemein.MultiStopWatch msw_GuenstigerpruefungErgebnisse_Berechnen;
        public Allgemein.MultiStopWatch msw_Zinsberechnung;
        public Allgemein.MultiStopWatch msw_BerechneVorschleageIntern;
        public Allgemein.MultiStopWatch msw1;
        public Allgemein.MultiStopWatch msw2;
        public Allgemein.MultiStopWatch msw3;
        public Allgemein.MultiStopWatch msw4;
        public Allgemein.MultiStopWatch msw5;
        public Allgemein.MultiStopWatch msw6;
        public Allgemein.MultiStopWatch msw7;
        public Allgemein.MultiStopWatch msw8;
        public Allgemein.MultiStopWatch msw9;
        public Allgemein.MultiStopWatch msw10;
        /// <summary>
        /// These sum counters are not touched by reset, so once changed they keep their values
        /// across resets.
        /// </summary>
        public int SummeBeitrag_eVorsorgeart_Vorsorgeart;
        public int SummeBeitrag_eZuordnung_Zuordnung_eVorsorgeart_Vorsorgeart1_eVorsorgeart_Vorsorgeart2;
        public int SummeBeitrag_eZuordnung_Zuordnung_eVorsorgeart_Vorsorgeart1_eVorsorgeart_Vorsorgeart2_eVorsorgeart_Vorsorgeart3_eVorsorgeart_Vorsorgeart4;
        public int SummeBeitrag_eZuordnung_Zuordnung_eVorsorgeart_Vorsorgeart;
        public int Summe_eZuordnung_Zuordnung_eVorsorgeart_Vorsorgeart;
        public int Summe_eZuordnung_Zuordnung_eVorsorgeart_Vorsorgeart1_eVorsorgeart_Vorsorgeart2_eVorsorgeart_Vorsorgeart3;
        public int SummebAV_eZuordnung_Zuordnung;
        public int JahresSumme_eZuordnung_Zuordnung;

        public static MessSingleton Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MessSingleton();
                    // reset runs once right after creation, so the stopwatch fields are not null
                    // the first time a caller uses them.
                    _instance.reset();
                }
                Initialized = true;
                return _instance;
            }
        }
        /// <summary>
        /// Zeroes count_1 to count_4, the three GetJahresWert counters and
        /// GuenstigerpruefungErgebnisse_Berechnen. It also replaces all thirteen stopwatch fields
        /// with new objects created with an empty string, so the previous objects and whatever they
        /// recorded are no longer referenced here.
        /// </summary>
        public void reset()
        {
            count_1 = 0;
            count_2 = 0;
            count_3 = 0;
            count_4 = 0;
            GetJahresWert_1 = 0;
            GetJahresWert_2 = 0;
            GetJahresWert_3 = 0;
            GuenstigerpruefungErgebnisse_Berechnen = 0;
            msw_GuenstigerpruefungErgebnisse_Berechnen = new Allgemein.MultiStopWatch("");
            msw_Zinsberechnung = new Allgemein.MultiStopWatch("");
            msw_BerechneVorschleageIntern = new Allgemein.MultiStopWatch("");
            msw1 = new Allgemein.MultiStopWatch("");
            msw2 = new Allgemein.MultiStopWatch("");
            msw3 = new Allgemein.MultiStopWatch("");
            msw4 = new Allgemein.MultiStopWatch("");
            msw5 = new Allgemein.MultiStopWatch("");
            msw6 = new Allgemein.MultiStopWatch("");
            msw7 = new Allgemein.MultiStopWatch("");
            msw8 = new Allgemein.MultiStopWatch("");
            msw9 = new Allgemein.MultiStopWatch("");
            msw10 = new Allgemein.MultiStopWatch("");
        }
    }
}
