/*
 * Reads the .NET Framework setup entries under HKLM to answer two questions: whether the installed
 * 4.x Release number reaches a fixed threshold, and what multi-line text lists each version key
 * with its version and service pack. Both methods open the local machine's hive through
 * OpenRemoteBaseKey with an empty machine name and only read values.
 */
using Microsoft.Win32;
using System;
using System.Text;
using System.Windows.Forms;

namespace Finanzplaner.Allgemein;

public sealed class DotNetVersion
{
    public DotNetVersion()
    {
    }

    public static bool GetHasVersion_46_OrHigherFromRegistry()
    {

        // A missing v4\Full key gives false.
        using (RegistryKey ndpKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "").OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
        {
            if (ndpKey != null)
            {
                int release;
                // A missing Release value becomes an empty string, so TryParse fails and the
                // method returns false instead of throwing. For example, Release 394802 passes the
                // 393295 check and 379893 does not.
                if (int.TryParse((ndpKey.GetValue("Release") ?? String.Empty).ToString(), out release))
                {
                    if (release >= 393295)
                    {
                        return true;
                    }
                }

            }
            return false;
        }
    }

    public static string GetVersionFromRegistry()
    {
        StringBuilder stringBuilder = new StringBuilder();

        // Opens the registry key for the .NET Framework entry. 
        using (RegistryKey ndpKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "").
            OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
        {
            // Only subkeys whose names start with v are treated as version entries; any other
            // subkey of NDP is skipped.
            foreach (string versionKeyName in ndpKey.GetSubKeyNames())
            {
                if (versionKeyName.StartsWith("v"))
                {

                    RegistryKey versionKey = ndpKey.OpenSubKey(versionKeyName);
                    string name = (string)versionKey.GetValue("Version", "");
                    string sp = versionKey.GetValue("SP", "").ToString();
                    string install = versionKey.GetValue("Install", "").ToString();
                    // A key with no Install value is listed with just its name and version. A key
                    // with Install 1 and an SP value also gets its service pack. Install 1 without
                    // an SP value writes nothing at this level.
                    if (install == "")
                    {
                        //No install info; it must be in a child subkey.
                        stringBuilder.AppendLine(versionKeyName + "  " + name);
                    }
                    else if (sp != "" && install == "1")
                    {
                        stringBuilder.AppendLine(versionKeyName + "  " + name + "  SP" + sp);
                    }

                    // An empty Version means the details sit in child keys. Children with Install
                    // 1 are listed under their own name, indented by two spaces. When a child has
                    // no Version of its own, sp keeps the parent's value.
                    if (name == "")
                    {
                        foreach (string subKeyName in versionKey.GetSubKeyNames())
                        {
                            RegistryKey subKey = versionKey.OpenSubKey(subKeyName);
                            name = (string)subKey.GetValue("Version", "");
                            if (name != "")
                            {
                                sp = subKey.GetValue("SP", "").ToString();
                            }
                            install = subKey.GetValue("Install", "").ToString();
                            if (install == "")
                            {
                                //No install info; it must be later.
                                stringBuilder.AppendLine(versionKeyName + "  " + name);
                            }
                            else if (sp != "" && install == "1")
                            {
                                stringBuilder.AppendLine("  " + subKeyName + "  " + name + "  SP" + sp);
                            }
                            else if (install == "1")
                            {
                                stringBuilder.AppendLine("  " + subKeyName + "  " + name);
                            }

                        }
                    }
                }
            }
        }
        // Joins the indented Client and Full lines onto their parent line and collapses the
        // resulting triple spaces, so "v4  \r\n  Client  X  SP0" becomes "v4  Client  X  SP0". The
        // replacements assume that AppendLine ends lines with \r\n.
        string s = stringBuilder.ToString();
        s = s.Replace("\r\n  Client", " Client");
        s = s.Replace("\r\n  Full", " Full");
        s = s.Replace("   ", "  ");
        // Drops the final line break so the text ends with the last entry.
        if (s.EndsWith("\r\n"))
        {
            s = s.Substring(0, s.Length - 2);
        }

        return s;
    }

}
