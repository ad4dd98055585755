/*
 * Loads country data from an embedded CSV once, in the static constructor, into Liste. It also
 * fills ListeLaender and ListeStaatsangehoerigkeit with the distinct non-empty country names and
 * nationalities, in file order. GetMuMCodeFromStaatsangehörigkeit then maps a nationality to its
 * code by scanning Liste.
 */
namespace Finanzplaner.Allgemein;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

public static class LaenderListe
{
    public static List<Laender> Liste;
    public static List<String> ListeLaender;
    public static List<String> ListeStaatsangehoerigkeit;

    static LaenderListe()
    {
        Liste = new List<Laender>();
        ListeLaender = new List<String>();
        ListeStaatsangehoerigkeit = new List<String>();
        var value = string.Empty;
        // Any exception while reading or parsing is written to the console and ends loading, so
        // the lists keep only the entries added before it.
        try
        { 
            using (StreamReader r = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Finanzplaner.Daten.Laender.Laender.csv"), Encoding.UTF7))
            {
                value = r.ReadToEnd();
                r.Close();
            }

            String[] zeile = value.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.None);
            value = string.Empty;
            for (var line = 1; line < zeile.Count(); line++)
            {
                String[] spalte = zeile[line].Split(';');
                // A line with fewer than five fields, including an empty one, throws at the
                // indexing below and stops loading through the catch.
                if (spalte.Count() != 0)
                {
                    var laender = new Laender();
                    laender.Laendername = spalte[0];
                    laender.ISO_2 = spalte[1];
                    laender.ISO_3 = spalte[2];
                    // Column 4 holds the nationality and column 3 the code, so the fields are not
                    // read in column order.
                    laender.Staatsangehoerigkeit = spalte[4];
                    laender.MorgenUndMorgenCode = spalte[3];

                    
                    Liste.Add(laender);

                    if (laender.Staatsangehoerigkeit.Length > 0)
                    {
                        if (ListeStaatsangehoerigkeit.Contains(laender.Staatsangehoerigkeit) == false)
                        {
                            ListeStaatsangehoerigkeit.Add(laender.Staatsangehoerigkeit);
                        }
                    }
                    if (laender.Laendername.Length > 0)
                    {
                        if (ListeLaender.Contains(laender.Laendername) == false)
                        {
                            ListeLaender.Add(laender.Laendername);
                        }
                    }
                }
            }
            zeile = new String[0];
        }
        catch (Exception ex)
        { 
            System.Console.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Gibt den MoM Code für die angegebene Staatsangehörigkeit zurück
    /// </summary>
    public static string GetMuMCodeFromStaatsangehörigkeit(string land)
    {
        // Returns the code only when exactly one entry has this nationality, compared
        // case-sensitively after trimming. Zero matches, or two countries sharing the nationality,
        // both give "KeineAngabe".
        land = land.Trim();

        var gefunden = 0;
        var index = -1;
        for (var i = 0; i < Liste.Count; i++)
        {
            if (Liste[i].Staatsangehoerigkeit == land)
            {
                gefunden++;
                if (index == -1)
                {
                    index = i;
                }
            }
        }
        if (gefunden == 1 && index != -1)
        {
            return Liste[index].MorgenUndMorgenCode;
        }
        return "KeineAngabe";
    }
}
