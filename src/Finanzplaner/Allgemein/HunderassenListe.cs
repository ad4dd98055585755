/*
 * Loads dog breed names from an embedded CSV once, in the static constructor, into the shared
 * Liste: one Hunderasse per line after the header, each with a lower-cased filterText.
 */
namespace Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

public static class HunderassenListe
{
    public static List<Hunderasse> Liste;

    #region construct loadListe
    static HunderassenListe()
    {
        Liste = new List<Hunderasse>();
        var value = string.Empty;

        using (StreamReader r = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Finanzplaner.Daten.Hunderassen.Hunderassen.csv"), Encoding.UTF7))
        {
            value = r.ReadToEnd();
            r.Close();
        }

        string[] zeile = value.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.None);
        value = string.Empty;
        // No line is skipped for being empty, so a trailing newline adds an entry whose Rasse is
        // an empty string.
        for (var line = 1; line < zeile.Count(); line++)
        {
            var item = new Hunderasse();
            item.Rasse = zeile[line];
            item.filterText = item.Rasse.ToLower();
            Liste.Add(item);
        }
        zeile = new String[0];
    }
    #endregion

}
