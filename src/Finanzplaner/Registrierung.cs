using System;
using System.Threading;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Licence and registration state. The static members hold the state of the running program
    /// (edition, single-instance mutex, add-ons); the instance members are the registration data
    /// that XMlWriterReader writes to and reads from Registrierung.xml ([XMLParser] properties).
    /// </summary>
    /// <remarks>
    /// The check that turned a Freischaltcode into a registered program is not part of this
    /// program, and no code here can check one. So no code and no setting registers the program:
    /// Registrierungsstatus and Aktiv stay false whatever Freischaltcode holds, including the codes
    /// the online activation writes. Tools that are not free stay refused (MainWindow.CheckRegStatus).
    /// </remarks>
    public sealed class Registrierung : ViewModelBase
    {
        #region Statische Member

        private static eFPVersion _FPVersionStatic = eFPVersion.PROfessional;

        private static Mutex _singleInstanceMutex;

        /// <summary>
        /// Name of the mutex that marks a running instance. Without a "Global\" prefix it is
        /// per session, so each terminal session may run one instance; the number of sessions is
        /// limited by AnzahlGleichzeitigerNutzer.
        /// </summary>
        private const string SingleInstanceMutexName = "FinanzplanerSoftware_SingleInstance";

        /// <summary>
        /// The edition the program runs as. Set from the registration file (FPVersion) or from
        /// lizenz.ini when the file has none.
        /// </summary>
        public static eFPVersion FPVersionStatic
        {
            get { return _FPVersionStatic; }
            set { _FPVersionStatic = value; }
        }

        /// <summary>
        /// True while an open or save dialog is shown; the main window then ignores its key
        /// filter.
        /// </summary>
        public static bool IsOpenSaveUsed;

        /// <summary>
        /// Set when this instance was allowed to start as a second instance.
        /// </summary>
        public static bool IsDranevelRenlaVikZweiteInstanz;

        /// <summary>
        /// Add-on Entgeltumwandlungsoptimierung, set from Optionen.AddonsString.
        /// </summary>
        public static bool DruckEntgeltoptimierung;

        /// <summary>
        /// Add-on Entgeltumwandlungsoptimierung M+V, set from Optionen.AddonsString.
        /// </summary>
        public static bool DruckEntgeltoptimierungMV;

        /// <summary>
        /// Add-on SVBAV Treasury Tool, set from Optionen.AddonsString.
        /// </summary>
        public static bool DruckSVBAV;

        /// <summary>
        /// Name and version of the operating system, for support mails and system infos.
        /// </summary>
        public static string _os_string = Environment.OSVersion.VersionString;

        /// <summary>
        /// Takes the single-instance mutex. True when this process holds it (also on a repeated
        /// call), false when another instance of this session holds it.
        /// </summary>
        public static bool UpdateSingleInstanceMutex()
        {
            if (_singleInstanceMutex != null)
            {
                return true;
            }
            bool createdNew;
            Mutex m = new Mutex(true, SingleInstanceMutexName, out createdNew);
            if (!createdNew)
            {
                m.Dispose();
                return false;
            }
            _singleInstanceMutex = m;
            return true;
        }

        /// <summary>
        /// Whether the old (VB6) registration of an edition is unlocked: 'N' Pro, 'S' Standard,
        /// 'B' Basic. That unlock rested on a key check that this program does not have, so no
        /// edition counts as unlocked.
        /// </summary>
        public static bool IsFreigeschaltet(char version, bool neuerSchluessel)
        {
            return false;
        }

        public static bool isFreigeschaltetPro
        {
            get { return IsFreigeschaltet('N', true); }
        }

        public static bool isFreigeschaltetStd
        {
            get { return IsFreigeschaltet('S', true); }
        }

        public static bool isFreigeschaltetBasic
        {
            get { return IsFreigeschaltet('B', true); }
        }

        /// <summary>
        /// True when the program runs in the developers' domain under a Windows user whose name
        /// contains benutzer (the same rule App uses for a second instance).
        /// </summary>
        public static bool IsDranevelCalmeTiaDebug(string benutzer)
        {
            try
            {
                if (System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName.ToLower() != "intern.example")
                {
                    return false;
                }
                return Environment.UserName.ToLower().Contains(benutzer.ToLower());
            }
            catch
            {
                return false;
            }
        }

        public static bool IsFipoCalmeTiaDebug(string benutzer)
        {
            return IsDranevelCalmeTiaDebug(benutzer);
        }

        #endregion

        #region Registrierungsstatus

        /// <summary>
        /// Whether a Freischaltcode was checked and accepted. See the class remarks: no code can
        /// be checked here, so the program is never registered.
        /// </summary>
        public bool Registrierungsstatus
        {
            get { return false; }
        }

        /// <summary>
        /// Whether the tools that are not free may be used; only a registered program may.
        /// </summary>
        public bool Aktiv
        {
            get { return Registrierungsstatus; }
        }

        /// <summary>
        /// The status line of the main window for an unregistered program.
        /// </summary>
        public string AktivText
        {
            get
            {
                if (Registrierungsstatus)
                {
                    return "Registrierte Version";
                }
                if (string.IsNullOrEmpty(Freischaltcode))
                {
                    return "Unregistrierte Version";
                }
                return "Unregistrierte Version - Freischaltung nicht erfolgreich";
            }
        }

        /// <summary>
        /// Number of instances that may run at once on this computer. A licence for more users
        /// cannot be checked, so it is one.
        /// </summary>
        public int AnzahlGleichzeitigerNutzer
        {
            get { return 1; }
        }

        [XMLParser()]
        public string Freischaltcode { get; set; } = string.Empty;

        [XMLParser()]
        public string OnlineBenutzername { get; set; } = string.Empty;

        [XMLParser()]
        public string OnlinePasswort { get; set; } = string.Empty;

        [XMLParser()]
        public int DemostartsVerbleibend { get; set; }

        private eFPVersion _FPVersion = eFPVersion.PROfessional;

        /// <summary>
        /// The chosen edition; setting it (also when the file is read) sets FPVersionStatic.
        /// </summary>
        [XMLParser()]
        public eFPVersion FPVersion
        {
            get { return _FPVersion; }
            set
            {
                _FPVersion = value;
                FPVersionStatic = value;
            }
        }

        [XMLParser()]
        public eFPVersion UpgradeVon { get; set; } = eFPVersion.Unregistriert;

        [XMLParser()]
        public string Produktnummer { get; set; } = string.Empty;

        #endregion

        #region Adresse und Bank

        [XMLParser()]
        public eAnrede Anrede { get; set; }

        [XMLParser()]
        public string Vorname { get; set; } = string.Empty;

        [XMLParser()]
        public string Nachname { get; set; } = string.Empty;

        public string VollerName
        {
            get { return (Vorname + " " + Nachname).Trim(); }
        }

        [XMLParser()]
        public string Firma { get; set; } = string.Empty;

        [XMLParser()]
        public string EMail { get; set; } = string.Empty;

        [XMLParser()]
        public string Telefon { get; set; } = string.Empty;

        [XMLParser()]
        public string Telefax { get; set; } = string.Empty;

        [XMLParser()]
        public string Internet { get; set; } = string.Empty;

        [XMLParser()]
        public string Strasse { get; set; } = string.Empty;

        [XMLParser()]
        public string PLZ { get; set; } = string.Empty;

        [XMLParser()]
        public string Ort { get; set; } = string.Empty;

        [XMLParser()]
        public string BLZ { get; set; } = string.Empty;

        [XMLParser()]
        public string BIC { get; set; } = string.Empty;

        [XMLParser()]
        public string IBAN { get; set; } = string.Empty;

        [XMLParser()]
        public string Kontonummer { get; set; } = string.Empty;

        [XMLParser()]
        public string Kontoinhaber { get; set; } = string.Empty;

        [XMLParser()]
        public string Kreditinstitut { get; set; } = string.Empty;

        #endregion

        #region Bestellung

        [XMLParser()]
        public int AnzahlHauptlizenzen { get; set; }

        [XMLParser()]
        public int AnzahlHauptlizenzenUpgrade { get; set; }

        [XMLParser()]
        public int AnzahlNebenlizenzen { get; set; }

        [XMLParser()]
        public int AnzahlNebenlizenzenUpgrade { get; set; }

        [XMLParser()]
        public int AnzahlTerminalUser { get; set; }

        [XMLParser()]
        public bool HinweisDatenschutz { get; set; }

        [XMLParser()]
        public bool ZeigeLegende { get; set; }

        /// <summary>
        /// Brings the order up to date after the edition or a licence count changed. The prices of
        /// the editions are not part of this program (no price list ships with it, and none is
        /// made up here), so no amount is set: the order goes out with the editions and counts
        /// only, and its bound fields are refreshed.
        /// </summary>
        public void SetPreise()
        {
            OnPropertyChanged(nameof(FPVersion));
            OnPropertyChanged(nameof(UpgradeVon));
            OnPropertyChanged(nameof(AnzahlHauptlizenzen));
            OnPropertyChanged(nameof(AnzahlHauptlizenzenUpgrade));
            OnPropertyChanged(nameof(AnzahlNebenlizenzen));
            OnPropertyChanged(nameof(AnzahlNebenlizenzenUpgrade));
            OnPropertyChanged(nameof(AnzahlTerminalUser));
        }

        #endregion

        public Registrierung DeepCopy()
        {
            return (Registrierung)MemberwiseClone();
        }
    }
}
