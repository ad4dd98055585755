/*
 * Builds a one-line operating system description for support messages from a stored OS string, the
 * build number read from the registry and the Windows major version.
 */
using Finanzplaner.Win32Wrappers;
using Microsoft.Win32;

namespace Finanzplaner.Allgemein
{
    public sealed class Systeminfos
    {
        public Systeminfos()
        {
        }

        public static string GetWindowsBuildNumber()
        {
            // Reads the build value from the CurrentVersion key under HKEY_LOCAL_MACHINE and casts
            // it to string.
            return (string)Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion").GetValue("CUrrentBuild");
        }

        public static string GetOSandServicepack()
        {
            string returnVal = Finanzplaner.Registrierung._os_string + " " +
                    "Build (may be wrong): " + GetWindowsBuildNumber()
                     + " Mayor-Version: " + GetWindowsVersion.GetWindowsMajorVersion();

            return returnVal;
        }
    }
}
