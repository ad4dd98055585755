/*
 * Manages desktop shortcuts for the running assembly. The constructor resolves the user's desktop,
 * the public desktop and the pinned taskbar folder. appShortcutToDesktop writes an Internet
 * shortcut (.url) to the user's desktop unless a .lnk of the same name already exists on either
 * desktop. deleteOld removes .lnk files with three fixed names from both desktops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Finanzplaner.WPF.Common
{
  internal sealed class Verknüpfung
  {
    string deskDir = "";
    string deskPub = "";
    string taskBarDir = "";

    public Verknüpfung()
    {
      deskDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
      // Builds the shared desktop from the PUBLIC environment variable. If that variable is
      // missing, the result is just \Desktop.
      deskPub = System.Environment.GetEnvironmentVariable("public") + @"\Desktop";
      taskBarDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Internet Explorer\Quick Launch\User Pinned\TaskBar";
    }


    public void appShortcutToDesktop(string linkName)
    {
      // Only .lnk files block creation. An existing .url of the same name is overwritten by the
      // StreamWriter.
      if (File.Exists(deskDir + @"\" + linkName + ".lnk")) return;
      if (File.Exists(deskPub + @"\" + linkName + ".lnk")) return;

      using (StreamWriter writer = new StreamWriter(deskDir + @"\" + linkName + ".url"))
      {
        string app = Assembly.GetExecutingAssembly().Location;
        writer.WriteLine("[InternetShortcut]");
        // The file URL points at the assembly's own location, and the icon is read from the same
        // file at index 0.
        writer.WriteLine("URL=file:///" + app);
        writer.WriteLine("IconIndex=0");
        string icon = app.Replace('\\', '/');
        writer.WriteLine("IconFile=" + icon);
        writer.Flush();
      }
    }

    public void deleteOld()
    {
      foreach (string sOld in new List<string> { "Finanzplaner PRO", "Finanzplaner Standard", "Finanzplaner Basic" })
      {
        // Each delete has its own try, so a failure on one desktop or name does not stop the
        // others.
        try
        {
          string sDeskDateiname = deskDir + @"\" + sOld + ".lnk";
          if (File.Exists(sDeskDateiname))
          {
            File.Delete(sDeskDateiname);
          }
        }
        catch { }
        try
        {
          string sDesktopDateiname = deskPub + @"\" + sOld + ".lnk";
          if (File.Exists(sDesktopDateiname))
          {
            File.Delete(sDesktopDateiname);
          }
        }
        catch { }
      }
    }
  }
}
