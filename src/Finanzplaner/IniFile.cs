using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Liest und schreibt Werte einer INI-Datei (z. B. lizenz.ini) im Format
/// "[Abschnitt]" / "Schluessel=Wert". Abschnitte und Schlüssel werden ohne Beachtung der
/// Groß-/Kleinschreibung gefunden; fehlt die Datei, der Abschnitt oder der Schlüssel, liefert
/// IniReadValue einen leeren Text. Reiner .NET-Code, läuft daher auch unter Mono.
/// </summary>
public class IniFile
{
    /// <summary>
    /// Voller Pfad der INI-Datei
    /// </summary>
    public string path;

    public IniFile(string INIPath)
    {
        path = INIPath;
    }

    /// <summary>
    /// Schreibt einen Wert; Datei, Abschnitt und Schlüssel werden bei Bedarf angelegt.
    /// </summary>
    /// <returns>1 bei Erfolg, 0 wenn die Datei nicht geschrieben werden konnte</returns>
    public long IniWriteValue(string Section, string Key, string Value)
    {
        try
        {
            List<string> zeilen = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
            string neueZeile = Key + "=" + (Value ?? "");

            int abschnitt = FindeAbschnitt(zeilen, Section);
            if (abschnitt < 0)
            {
                if (zeilen.Count > 0 && zeilen[zeilen.Count - 1].Trim().Length > 0)
                {
                    zeilen.Add("");
                }
                zeilen.Add("[" + Section + "]");
                zeilen.Add(neueZeile);
            }
            else
            {
                int ende = zeilen.Count;
                int schluessel = -1;
                for (int i = abschnitt + 1; i < zeilen.Count; i++)
                {
                    if (zeilen[i].TrimStart().StartsWith("["))
                    {
                        ende = i;
                        break;
                    }
                    if (IstSchluessel(zeilen[i], Key))
                    {
                        schluessel = i;
                        break;
                    }
                }
                if (schluessel >= 0)
                {
                    zeilen[schluessel] = neueZeile;
                }
                else
                {
                    // hinter den letzten nicht leeren Eintrag des Abschnitts
                    int einfuegen = ende;
                    while (einfuegen > abschnitt + 1 && zeilen[einfuegen - 1].Trim().Length == 0)
                    {
                        einfuegen--;
                    }
                    zeilen.Insert(einfuegen, neueZeile);
                }
            }

            string verzeichnis = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(verzeichnis) && !Directory.Exists(verzeichnis))
            {
                Directory.CreateDirectory(verzeichnis);
            }
            File.WriteAllLines(path, zeilen.ToArray(), Encoding.Default);
            return 1;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>
    /// Liest einen Wert; ohne Datei, Abschnitt oder Schlüssel ist das Ergebnis "".
    /// </summary>
    public string IniReadValue(string Section, string Key)
    {
        try
        {
            if (!File.Exists(path))
            {
                return "";
            }
            string[] zeilen = File.ReadAllLines(path, Encoding.Default);
            int abschnitt = FindeAbschnitt(new List<string>(zeilen), Section);
            if (abschnitt < 0)
            {
                return "";
            }
            for (int i = abschnitt + 1; i < zeilen.Length; i++)
            {
                if (zeilen[i].TrimStart().StartsWith("["))
                {
                    break;
                }
                if (IstSchluessel(zeilen[i], Key))
                {
                    string wert = zeilen[i].Substring(zeilen[i].IndexOf('=') + 1).Trim();
                    // Anführungszeichen um den ganzen Wert entfernt auch Windows beim Lesen
                    if (wert.Length >= 2 && wert[0] == '"' && wert[wert.Length - 1] == '"')
                    {
                        wert = wert.Substring(1, wert.Length - 2);
                    }
                    return wert;
                }
            }
            return "";
        }
        catch (Exception)
        {
            return "";
        }
    }

    private static int FindeAbschnitt(List<string> zeilen, string section)
    {
        for (int i = 0; i < zeilen.Count; i++)
        {
            string z = zeilen[i].Trim();
            if (z.StartsWith("[") && z.EndsWith("]")
                && string.Equals(z.Substring(1, z.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
            {
                return i;
            }
        }
        return -1;
    }

    private static bool IstSchluessel(string zeile, string key)
    {
        int gleich = zeile.IndexOf('=');
        if (gleich < 0 || zeile.TrimStart().StartsWith(";"))
        {
            return false;
        }
        return string.Equals(zeile.Substring(0, gleich).Trim(), key, StringComparison.OrdinalIgnoreCase);
    }
}
