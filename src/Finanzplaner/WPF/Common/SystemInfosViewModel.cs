/*
 * Builds read-only diagnostic texts for display: executable path, version, file dates and sizes,
 * data file locations from an XmlFiles instance, OS and .NET versions, and the running session
 * count against the licensed user count. The executable path and the XmlFiles object are captured
 * once in the constructor. Every property getter recomputes its text on each read. File-based
 * texts go through GetInfosFromFile, FileTime and FileSize, and the last two give an empty string
 * for a file that does not exist.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.ViewModel;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Finanzplaner.WPF.Common
{
  public sealed class SystemInfosViewModel : ViewModelBase
  {
    string EXE;
    XmlFiles XF;

    public SystemInfosViewModel()
    {
      EXE = Process.GetCurrentProcess().MainModule.FileName;
      XF = new XmlFiles(false);
    }

    public string FPPfad
    { get {  return EXE; } }
    public string FPInfos
    { get
      {

        var assembly = Assembly.GetExecutingAssembly();
        // Version parts are joined as Major R Minor with the build padded to four digits, e.g.
        // version 12.3.45 gives "12R3 (N0045)".
        string io =
        "(Version " + assembly.GetName().Version.Major.ToString() + "R"+ assembly.GetName().Version.Minor.ToString() + " (N" + assembly.GetName().Version.Build.ToString("0000") + "), " +
        "Datum " + FileTime(EXE) + ", " +
        " Größe " + FileSize(EXE) + ")";
        return io;

      }
    }

    /// <summary>
    /// Null or empty names yield an empty string. Any other name yields "(Datum …, Größe …)", whose
    /// parts are empty if the file is missing.
    /// </summary>
    private string GetInfosFromFile(string filename)
    {
      if (string.IsNullOrEmpty(filename))
        return "";
      return "(Datum " + FileTime(filename) + ", Größe " + FileSize(filename) + ")";
    }

    public string OptionInfos
    { get {  return GetInfosFromFile(OptionsFile); } }
    public string FPProduktnummer
    { get {  return XmlDataWPF.Instance.Einstellungen.Registrierung.Produktnummer; } }
    public string OS
    { get { return Systeminfos.GetOSandServicepack(); } }

    public string TerminalServiceString
    {
      get
      {
        int iAnzahltermi = TerminalSession.GetCurrentFinanzplanerSessions();
        // Shows the current count over the number of simultaneous users allowed by the
        // registration, followed by the machine name on a new line.
        return "Anzahl laufende Finanzplaner: " + iAnzahltermi.ToString() + "/" + (XmlDataWPF.Instance.Einstellungen.Registrierung.AnzahlGleichzeitigerNutzer).ToString()
          + "\r\n" + "Computername: " + Environment.GetEnvironmentVariable("COMPUTERNAME");
      }
    }

    public string OptionsFile
    { get { return XF.OptionsFilename; } }
    public string RegistryInfos
    { get { return GetInfosFromFile(RegistryFile); } }
    public string RegistryFile
    { get { return XF.RegistryFilename; } }
    public string VermittlerInfos
    { get { return GetInfosFromFile(VermittlerFile); } }
    public string VermittlerFile
    { get { return XF.VermittlerFilename; } }
    public string LizenzDate
    { get { return FileTime(LizenzFile); } }
    public string LizenzInfos
    { get { return GetInfosFromFile(LizenzFile); } }
    public string LizenzFile
    { get { return XF.LizenzIniFilename; } }

    public string FinanzPlanerExe
    { get {
        string exe = Process.GetCurrentProcess().MainModule.FileName;
        // Cuts at the last backslash and drops it, e.g. C:\FP\finanzplaner.exe gives
        // finanzplaner.exe.
        return exe.Substring(exe.LastIndexOf(@"\")).Replace(@"\", "");
      }
    }
    public string FinanzplanerLocation
    { get { return CutPfad(EXE);  } }
    public string FinanzplanerAppLocation
    { get { return CutPfad(XF.OptionsFilename);  } }
    public string FinanzplanerAllUsersLocation
    { get { return CutPfad(XF.LizenzIniFilename); } }

    /// <summary>
    /// Returns the directory part with a trailing backslash by rejoining all segments but the last,
    /// e.g. C:\A\b.xml gives C:\A\. A path without any backslash gives an empty string.
    /// </summary>
    private string CutPfad(string path)
    {
      string[] zerlegt = path.Split('\\');
      string cut = "";
      for (int i = 0; i < zerlegt.Length - 1; i++)
        cut += zerlegt[i] + "\\";
      return cut;
    }

    private string FileSize(string filename)
    {
      string Size;
      if (File.Exists(filename))
      {
        FileInfo info = new FileInfo(filename);
        // The "0,0" format groups thousands by the current culture, e.g. 1234567 becomes 1.234.567
        // under a German culture.
        Size = String.Format("{0:0,0}", info.Length) + " bytes";
      }
      else
      { Size = string.Empty; }
      return Size;
    }

    private string FileTime(string filename)
    {
      string letztemodifikation;
      if (File.Exists(filename))
      {
        FileInfo info = new FileInfo(filename);
        // Uses the file's creation time, shown with day, full month name, year and time.
        letztemodifikation = info.CreationTime.ToString("dd. MMMM yyyy hh:mm");
      }
      else
      { letztemodifikation = string.Empty; }
      return letztemodifikation;
    }

    public string DotNetVersionen
    {
      get { return DotNetVersion.GetVersionFromRegistry(); }
    }

  }
}
