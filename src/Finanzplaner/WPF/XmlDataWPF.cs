/*
 * Holds one shared XmlData behind a lazily created static instance and forwards load, save and
 * reset calls to it. It adds UI steps on top, such as recording the last file and setting the main
 * window title. A second XmlData for company calculations can be attached. While
 * IsFirmenberechnung is true, XmlData and Eingaben read from that second one, whereas
 * Einstellungen and the file operations keep using the shared one. Instance must be accessed
 * before the forwarding methods, because _xmldata is created only there.
 */
using System;
using System.Windows;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Gibt wegen der simpleren Verwendung die Daten als Singleton auch bei WPF aus, Finanzplaner.Data.XmlData ist
    /// die eigentliche Klasse
    /// </summary>
    internal sealed class XmlDataWPF
    {


        public static bool setzeBeispielLaeuft=false;
        private static Finanzplaner.Data.XmlData _xmldata = null;

        private static XmlDataWPF _instance = null;

        /// <summary>
        /// Selects which data the XmlData and Eingaben properties return.
        /// </summary>
        internal bool IsFirmenberechnung = false;

        private Finanzplaner.Data.XmlData _FirmenberechnungXmlData = null;

        public XmlDataWPF()
        {
        }

        internal static XmlDataWPF Instance
        {
            get
            {
                // The wrapper and the data are created together on first access; later accesses
                // return the same object.
                if (_instance == null)
                {
                    _instance = new XmlDataWPF();
                    _xmldata= new Finanzplaner.Data.XmlData();
                }
                return _instance;
            }
        }

        internal void fall_laden(System.Action<string> errorHandler, System.Action<string> infoHandler, string filename)
        {
            _xmldata.fall_laden(errorHandler,infoHandler, filename);
            // The file name is written into the shared options after the load call returns.
            _xmldata.Einstellungen.Optionen.LetzterKunde = filename;

            // The title is only set when a main window exists, so a file can be loaded before the
            // window is created.
            if(App.MainWindow != null)
            {
                App.MainWindow.SetTitel(filename);
            }

        }

        internal void fpk_altfall_laden(string filename)
        {
            _xmldata.fpk_altfall_laden(filename);
            MessageBoxHelper.Information("Es wurden kleine Teile (Kontaktdaten) eines sehr alten Falles im fpk Format importiert. Bitte überprüfen sie die Notizen in der Kundenverwaltung auf Konvertierungsfehler", "Altfall teilweise importiert");
        }

        internal void fall_speichern(string filename)
        {
            _xmldata.WriteFpkxFile(filename);
        }

        internal void fall_neu()
        {
            _xmldata.fall_neu();
        }

        internal void backup_speichern()
        {
            _xmldata.WriteBackup();
        }

        internal void optionen_speichern()
        {
            _xmldata.WriteOptionsFiles(false);
        }

        internal void vermittler_speichern()
        {
            _xmldata.WriteVermittlerFiles(false);
        }
        internal void registry_speichern()
        {
            _xmldata.WriteRegistryFiles(false);
        }
        internal void optionen_registrierung_und_vermittler_speichern()
        {
            // Unlike the other forwarding methods, this one and the one below do nothing when no
            // data has been created yet.
            if (_xmldata != null)
            {
                _xmldata.WriteOptionsRegistryVermittlerFiles(false);
            }
        }
        internal void optionen_registrierung_und_vermittler_laden()
        {
            if (_xmldata != null)
            {
                _xmldata.ReadOptionsRegistryVermittlerFiles();
            }
        }
        internal void opt_neu()
        {
            // When _xmldata is null, Einstellungen returns a fresh object, and the new Options
            // land on that throwaway instance.
            Einstellungen.Optionen = new Data.Options();
        }
        internal Data.Einstellungen Einstellungen
        {
            get
            {
                // Without data, a new empty Einstellungen is returned on each access, so changes
                // made to it are not kept.
                if (_xmldata == null) return new Data.Einstellungen();
                else return _xmldata.Einstellungen;
            }
        }
        internal void ver_neu()
        {
            Einstellungen.Vermittler = new Vermittler();
        }
        internal void reg_neu()
        {
            Einstellungen.Registrierung = new Registrierung();
        }
        internal Data.Daten Eingaben
        {
            get
            {
                // Goes through XmlData, so it follows IsFirmenberechnung. If the selected data is
                // null, it returns a fresh Daten.
                if (XmlData != null) return this.XmlData.Eingaben;
                else return new Data.Daten();
            }
        }

        internal Finanzplaner.Data.XmlData FirmenberechnungXmlData { get
            {
                return _FirmenberechnungXmlData;
            }
            set
            {
                _FirmenberechnungXmlData = value;
                // The company data takes its StatistikCounter from the shared data when it is
                // attached.
                _FirmenberechnungXmlData.StatistikCounter = _xmldata.StatistikCounter;
            }
        }

        internal Finanzplaner.Data.XmlData XmlData
        {
            get
            {
                // With IsFirmenberechnung true, this returns the company data, which stays null
                // until FirmenberechnungXmlData is assigned.
                if (this.IsFirmenberechnung == false) return _xmldata;
                else return FirmenberechnungXmlData;
            }
        }
    }
}
