/*
 * Loads the embedded bank code CSV once, in the static constructor, into the shared Liste of BLZ
 * records, and answers lookups against it. Each line after the first with at least five
 * semicolon-separated fields becomes one BLZ. GetBICFromBLZ and GetInstitutFromBLZ scan Liste for
 * the first exact Bankleitzahl match. GetAuswahListe builds a deduplicated copy, sorted in the
 * order that BLZ.CompareTo defines.
 */
namespace Finanzplaner.Allgemein;

using Finanzplaner;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

public static class BLZListe
{
    public static List<BLZ> Liste;

    static BLZListe()
    {
        Liste = new List<BLZ>();
        var datei = ResourceHelper.GetStringFromResource(Assembly.GetExecutingAssembly(), "Finanzplaner.Daten.BLZ.blz.csv", Encoding.UTF7);
        String[] zeile = datei.Split(new String[] { "\r\n", "\n" }, StringSplitOptions.None);
        var value = string.Empty;
        var line = 1;
        // Starts at index 1, so the first line is treated as a header. Lines with fewer than five
        // fields, such as a trailing empty line, are skipped, and any extra fields are ignored.
        while (line < zeile.Count())
        {
            String[] spalte = zeile[line].Split(';');
            if (spalte.Count() >= 5)
            {
                var neuesItem = new BLZ(spalte[0], spalte[1], spalte[2], spalte[3], spalte[4]);
                Liste.Add(neuesItem);
            }
            line++;
        }
        zeile = new String[0];
    }

    /// <summary>
    /// Keeps the first BLZ seen for each Kurzbezeichnung, compared exactly and case-sensitively, so
    /// a bank with many codes appears once. Each candidate is checked against every kept item, so
    /// the work grows with the square of the list size.
    /// </summary>
    public static List<BLZ> GetAuswahListe()
    {
        List<BLZ> auswahlListe = new List<BLZ>();
        foreach (var blz in Liste)
        {
            Boolean alreadyInList = false;
            foreach (var i in auswahlListe)
            {
                if (i.Kurzbezeichnung == blz.Kurzbezeichnung)
                {
                    alreadyInList = true;
                    break;
                }
            }

            if (alreadyInList == false)
            {
                auswahlListe.Add(blz);
            }
        }
        // List.Sort uses BLZ's IComparable, which orders by Kurzbezeichnung ascending.
        auswahlListe.Sort();
        return auswahlListe;
    }

    public static string GetBICFromBLZ(string blz)
    {
        // Only eight-character codes are searched. Any other length returns an empty string at
        // once, as does a code that is not in Liste.
        if (blz.Length != 8)
        {
            return "";
        }

        var maxIterations = Liste.Count;
        for (var i = 0; i < maxIterations; i++)
        {
            if (Liste[i].Bankleitzahl == blz)
            {
                return Liste[i].BIC;
            }
        }

        return "";
    }

    public static string GetInstitutFromBLZ(string blz)
    {
        if (blz.Length != 8)
        {
            return "";
        }

        var maxIterations = Liste.Count;
        for (var i = 0; i < maxIterations; i++)
        {
            if (Liste[i].Bankleitzahl == blz)
            {
                return Liste[i].Kurzbezeichnung;
            }
        }

        return "";
    }
}

public sealed class BLZ : IComparable
{
    private string blz;
    private string plz;
    private string ort;
    private string bezeichung;
    private string bic;

    /// <summary>
    /// Lower-cased join of all five fields, set only by the five-argument constructor. The
    /// parameterless constructor leaves it null, and later property changes do not update it.
    /// </summary>
    public string filtertext;

    public BLZ()
    {

    }

    public BLZ(String bankleitzahl, String plz, String ort, String kurzbezeichung, String bic)
    {
        this.Bankleitzahl = bankleitzahl;
        this.PLZ = plz;
        this.Ort = ort;
        this.Kurzbezeichnung = kurzbezeichung;
        this.BIC = bic;
        this.filtertext = (this.Bankleitzahl + " " + this.BIC + " " + this.PLZ + " " + this.Ort + " " + this.Kurzbezeichnung).ToLower();
    }

    public string Bankleitzahl
    {
        get
        {
            return blz;
        }
        set
        {
            blz = value;
        }
    }
    public string PLZ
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
    public string Kurzbezeichnung
    {
        get
        {
            return this.bezeichung;
        }
        set
        {
            this.bezeichung = value;
        }
    }
    public string BIC
    {
        get
        {
            return this.bic;
        }
        set
        {
            this.bic = value;
        }
    }

    /// <summary>
    /// Negating Compare(other, this) gives the same sign as Compare(this, other). With this "A" and
    /// other "B", Compare returns a positive value, which is negated to a negative one, so "A"
    /// sorts first.
    /// </summary>
    int IComparable.CompareTo(object obj)
    {
        BLZ blz = (BLZ)obj;
        return (-1) * String.Compare(blz.Kurzbezeichnung, this.Kurzbezeichnung);
    }

}
