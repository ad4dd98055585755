/*
 * Loads German postal codes from an embedded CSV once, in the static constructor, into Liste. Each
 * line after the header with at least three fields becomes one PLZ, with the state converted from
 * the third column. GetOrtFromPLZ and GetBundeslandFromPLZ scan Liste linearly.
 */
namespace Finanzplaner.Allgemein;

using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

public static class PLZListe
{
	#region public attributs und Constructor
    public static List<PLZ> Liste;

	static PLZListe() 
	{
        Liste = new List<PLZ>();
        var datei = ResourceHelper.GetStringFromResource(Assembly.GetExecutingAssembly(), "Finanzplaner.Daten.PLZ.DE.csv", Encoding.UTF7);
        String[] zeile = datei.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.None);
        var value = string.Empty;
        for (var line = 1; line < zeile.Count(); line++)
        {
            String[] spalte = zeile[line].Split(';');
            // Lines with fewer than three fields, such as an empty last line, are skipped, and any
            // extra fields are ignored.
            if (spalte.Count() >= 3)
            {
                var neuesItem = new PLZ();
                neuesItem.Postleitzahl = spalte[0];
                neuesItem.Ort = spalte[1];
                neuesItem.Bundesland = BundeslandConverter.Convert(spalte[2]);
                neuesItem.filterText = (neuesItem.Postleitzahl + " " + neuesItem.Ort).ToLower();
                Liste.Add(neuesItem);
            }
        }
        zeile = new String[0];
    }
    #endregion

    /// <summary>
    /// Bestimmt anhand der übergebenen PLZ den Ort
    /// </summary>
    public static String GetOrtFromPLZ(String plz)
    {
        // Returns the place only when exactly one entry has this code after trimming. A code
        // shared by two places, or one that is not found, gives null.
        plz = plz.Trim();

        var gefunden = 0;
        var index = -1;
        for (var i = 0; i < Liste.Count; i++)
        {
            if (Liste[i].Postleitzahl == plz)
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
            return Liste[index].Ort;
        }
        return null;
	}

    /// <summary>
    /// Bestimmt anhand der übergebenen PLZ das Bundesland
    /// </summary>
    public static eBundesland GetBundeslandFromPLZ(String plz)
    {
        // Null, empty and unknown codes give keineAngabe. Unlike GetOrtFromPLZ, the code is not
        // trimmed, and the first matching entry wins even when several entries share the code.
        if (string.IsNullOrEmpty(plz) == true)
        {
            return eBundesland.keineAngabe;
        }


        foreach (var p in Liste)
        {
            if (p.Postleitzahl == plz)
            {
                return p.Bundesland;
            }
        }
        return eBundesland.keineAngabe;
	}

}

public sealed class PLZ 
{
    public string filterText;
    private string plz;
    private string ort;
    private eBundesland bundesland;

    public string Postleitzahl
	{ 
		get
		{ 
			return this.plz;
		}
		set
		{
			this.plz = value;
		}
	}	

	public string Ort
	{ 
		get
		{ 
			return this.ort;
		}
		set
		{
			this.ort = value;
		}
	}	

    public eBundesland Bundesland
    {
        get
        {
            return this.bundesland;
        }
        set
        {
            this.bundesland = value;
        }
    }

    /// <summary>
    /// Copies all four values, including filterText, so the copy matches the original without
    /// recomputing the text.
    /// </summary>
    public PLZ Copy()
    {
        return new PLZ() { Postleitzahl = this.Postleitzahl, Ort = this.Ort, Bundesland = this.Bundesland, filterText = this.filterText };
    }
}
