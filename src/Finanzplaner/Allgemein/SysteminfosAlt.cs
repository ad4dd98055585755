/*
 * Builds an OS description from a cached OS string, the CurrentBuild registry value and the
 * Windows major version.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Win32Wrappers;
using Microsoft.Win32;
using System;

namespace Finanzplaner.Allgemein
{
    public sealed class Systeminfos
    {
        public Systeminfos()
        { }


        // Use the OpenSubKey method to open a subkey as read-only.
        public static string GetWindowsBuildNumber()
        {
            // OpenSubKey returns null if the key is missing, and the GetValue call then throws.
            return (string)Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").GetValue("CUrrentBuild");
        }

        public static string GetOSandServicepack()
        {
            return Registrierung._os_string + " Build (may be wrong): " + GetWindowsBuildNumber() + " Mayor-Version: " + GetWindowsVersion.GetWindowsMajorVersion();
        }
    }
}
