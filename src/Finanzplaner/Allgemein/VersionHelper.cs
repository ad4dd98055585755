/*
 * Maps the edition held in Registrierung.FPVersionStatic to the file extension and the save/open
 * dialog filter for that edition. Unmatched editions fall back differently: the extension defaults
 * to the Basic one, while the filter defaults to the Professional one.
 */
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using Finanzplaner;

using Microsoft.Win32;

namespace Finanzplaner.Allgemein;

public sealed class VersionHelper
{
    public static string FPProExtension = ".fppx";
    public static string FPStdExtension = ".fpsx";
    public static string FPBasExtension = ".fpbx";

    public static string FPProFilter = "Finanzplaner PROfessional (*.fppx)|*.fppx";
    public static string FPStdFilter = "Finanzplaner Standard (*.fpsx)|*.fpsx";
    public static string FPBasicFilter = "Finanzplaner Basic (*.fpbx)|*.fpbx";
    public VersionHelper()
    {
    }

    public static string FPVersionExtension()
    {
        if (Registrierung.FPVersionStatic == eFPVersion.Professional)
            return FPProExtension;
        else if(Registrierung.FPVersionStatic == eFPVersion.Standard)
            return FPStdExtension;

        return FPBasExtension;
    }
    public static string FPVersionFilter()
    {
        if (Registrierung.FPVersionStatic == eFPVersion.Basic)
            return FPBasicFilter;
        else if (Registrierung.FPVersionStatic == eFPVersion.Standard)
            return FPStdFilter;
        else
            return FPProFilter;
    }
}
