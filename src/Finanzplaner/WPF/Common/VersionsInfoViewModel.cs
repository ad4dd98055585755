using Finanzplaner.ViewModel;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Finanzplaner.WPF.Common
{
  public sealed class VersionsInfoViewModel : ViewModelBase
  {
    public VersionsInfoViewModel()
    { }
    public string CopyrightText
    {
      // The end year follows the system clock at the time of each read.
      get { return "Copyright © VelsaVik GmbH, 2002 - " + DateTime.Now.Year.ToString(); }
    }
    public string VersionInfoText
    {
      get
      {
        FileInfo fiEXE = new FileInfo(Process.GetCurrentProcess().MainModule.FileName);
        var assembly = Assembly.GetExecutingAssembly();
        string sBuild = assembly.GetName().Version.Build.ToString("0000");
        string io =
        assembly.GetName().Version.Major.ToString() + "R" + assembly.GetName().Version.Minor.ToString() + " (N" + sBuild + ")";
        // The file size uses "#,###" grouping, e.g. 1234567 bytes gives 1.234.567 under a German
        // culture. The version has the same Major R Minor (N build) form as the system info view.
        return "finanzplaner.exe (" + fiEXE.Length.ToString("#,###") + " Bytes) Versionsummer: " + io;

      }
    }
    public string Hinweistext
    {
      get
      {
        return "Da wir die Software ständig weiterentwickeln, sind wir in der Lage, Ihre Ideen und Wünsche hinsichtlich Funktionalität und Gestaltung zu berücksichtigen. Bitte geben Sie uns Ihre Verbesserungsvorschläge per E-Mail herein.";
      }
    }
    public string AchtungText
    {
      get
      {
        return "Dieses Computer-Programm ist durch Urheberrechtgesetze geschützt. Unerlaubte Vervielfältigung dieses Programms oder von Programmteilen wird zivilrechtlich oder strafrechtlich bis zur gesetzlichen Höchststrafe verfolgt.";
      }
    }
  }

}
