/*
 * Holds one process-wide list of insurers and pension bodies, filled once by the static
 * constructor from two built-in entries and three embedded CSV resources. The main resource
 * supplies full address and sector data. The two further resources add only names, tagged
 * Zusatzversorgungskasse or Versorgungswerk. After the list is sorted by name, the lookup and
 * export methods read it: a unique-match name search, a name/logo projection and TypeScript source
 * for a logo table. Entries are appended without any duplicate check.
 */
namespace Finanzplaner.Allgemein
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Reflection;
  using System.Text;

  public static class Gesellschaftsdaten
  {
    #region Public Fields

    /// <summary>
    /// Shared mutable list, populated before the first use of any member of the class; anything
    /// added later is not re-sorted.
    /// </summary>
    public static List<GesellschaftsInfos> Liste;

    #endregion Public Fields

    #region Private Methods

    /// <summary>
    /// Returns an empty array for missing inputs; otherwise splits the resource text into lines on
    /// CRLF or LF. Because "\r\n" is listed first, it is consumed as one separator, so no stray
    /// empty lines appear between rows. A trailing newline still leaves one final empty line, which
    /// the callers' field-count checks skip.
    /// </summary>
    private static string[] GetZeilenFromResource(Assembly assembly, string resource)
    {
      if (assembly == null || string.IsNullOrEmpty(resource))
      {
        return new string[] { };
      }

      // Decoded with the platform default encoding, which must match how the CSV files were saved
      // for umlauts to come out right.
      string inhalt = GetStringFromResource(assembly, resource, System.Text.Encoding.Default);
      return inhalt.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
    }

    /// <summary>
    /// Gives null for missing inputs and whenever opening or reading the stream throws, e.g. for an
    /// unknown resource name; otherwise it gives the whole resource as one string.
    /// </summary>
    private static string GetStringFromResource(Assembly assembly, string resourceName, Encoding encoding)
    {
      if (assembly == null)
      {
        return null;
      }

      if (string.IsNullOrEmpty(resourceName))
      {
        return null;
      }

      try
      {
        string ret = "";
        using (StreamReader sr = new StreamReader(assembly.GetManifestResourceStream(resourceName), encoding))
        {
          ret = sr.ReadToEnd();
          sr.Close();
        }
        return ret;
      }
      catch
      {
        return null;
      }
    }

        #endregion Private Methods
        /// <summary>
        /// Order matters: the built-in entries come first, then the main CSV, then the two
        /// name-only resources. Sort runs last, so the list ends up ordered by Name whatever the
        /// source.
        /// </summary>
        static Gesellschaftsdaten()
        {
            Liste = new List<GesellschaftsInfos>();
          Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
	   // The two built-in entries carry extra filter words beyond their lowercased name and keep
	   // the default Altersvorsorge type.
	   Liste.Add(new GesellschaftsInfos { Name = "Aachener Münchener",
                                                     PLZ = "52062",
                                                     Ort = "Aachen",
                                                     filtertext = "aachener aach münchener münchen",
                                                     EMail = "",
                                                     Sparten = new List<string>(),
                                                     Strasse = "",
                                                     Telefon = "",
                                                     Webseite = "",
						     Logo = "aachenmuenchener-versicherung-ag-data.png"});
	    
	 
	   Liste.Add(new GesellschaftsInfos { Name = "Deutsche Rentenversicherung",
                                      PLZ = "",
                                      Ort = "",
                                      filtertext = "deutsche rentenversicherung",
                                      EMail = "",
                                      Sparten = new List<string>(),
                                      Strasse = "",
                                      Telefon = "",
                                      Webseite = "",
				      Logo = "Deutsche Rentenversicherung.png"});
	

				      
          string[] zeilen = GetZeilenFromResource(assembly, "DrawingWrapper.FromKern.Daten.Versicherer.gesellschaftsdaten.csv");
          foreach (string zeile in zeilen)
          {
            string[] teile = zeile.Split(';');
            // Rows need at least 11 fields because indices up to 10 are read; shorter rows,
            // including empty lines, are skipped. Fields 1, 2, 7 and 9 are ignored.
            if (teile.Count() > 10)
            {
              // Only the file name of the logo path is kept: "x\y\a.png" becomes "a.png". A value
              // without a backslash stays whole, because LastIndexOf returns -1 and the substring
              // starts at 0.
              GesellschaftsInfos gesellschaft = new GesellschaftsInfos { Name = teile[0],
                                                              Logo = teile[3].Substring(teile[3].LastIndexOf("\\")+1),
                                                              Strasse = teile[4],
                                                              PLZ = teile[5],
                                                              Ort = teile[6],
                                                              Telefon = teile[8],
                                                              EMail = teile[10],
                                                              Webseite = teile.Count() > 11 ? teile[11] : ""};
              // CSV entries are filtered by their lowercased name only, unlike the built-in ones.
              gesellschaft.filtertext = gesellschaft.Name.ToLower();
              if (teile.Count() > 11)
              {
                // Sectors start at field 12, after the website, and empty fields are dropped. For
                // example, a 14-field row with field 12 "A" and field 13 "" gets one sector, and a
                // 12-field row gets none.
                for (int j = 12; j < teile.Count(); j++)
                {
                  if (teile[j] != "")
                  {
                    gesellschaft.Sparten.Add(teile[j]);
                  }
                }
              }
              Liste.Add(gesellschaft);
            }
          }
          AddOtherGesellschaften(assembly, "DrawingWrapper.FromKern.Daten.Versicherer.zusatzversorgungskassen.csv", eGesellschaftsInfoTyp.Zusatzversorgungskasse);
          AddOtherGesellschaften(assembly, "DrawingWrapper.FromKern.Daten.Versicherer.versorgungswerke.csv", eGesellschaftsInfoTyp.Versorgungswerk);
          Liste.Sort();
        }


    /// <summary>
    /// Returns the full name only when the query matches exactly one entry through isValid; no
    /// match and several matches both give an empty string.
    /// </summary>
    public static string GetGesellschaftsName(string name)
    {
      if (string.IsNullOrEmpty(name))
      {
        return "";
      }

      string ret = "";
      List<string> erg = new List<string>();
      foreach (GesellschaftsInfos gesellschaft in Liste)
      {
        if (gesellschaft.isValid(name))
        {
          erg.Add(gesellschaft.Name);
        }
      }
      if (erg.Count == 1)
      {
        return (erg[0]);
      }
      else
      {
        return ret;
      }
    }

    /// <summary>
    /// Copies the name and logo of every entry in sorted list order; name-only entries carry a null
    /// logo.
    /// </summary>
    public static List<GesellschaftsdatenDetails> GetGesellschaftenWithLogo()
    {
      List<GesellschaftsdatenDetails> ret = new List<GesellschaftsdatenDetails>();
      foreach (GesellschaftsInfos gi in Gesellschaftsdaten.Liste)
      {
        ret.Add(new GesellschaftsdatenDetails { Name = gi.Name, Logo = gi.Logo });
      }
      return ret;
    }

    /// <summary>
    /// Emits TypeScript source with CRLF line breaks: an interface, a path constant and one array
    /// element per entry in sorted order. A null logo becomes an empty string through string
    /// concatenation.
    /// </summary>
    public static string GetCode()
    {
      StringBuilder code = new StringBuilder();
      code.Append("export interface Gesellschaft {\r\n");
      code.Append("  name: string;\r\n");
      code.Append("  logo: string;\r\n");
      code.Append("}\r\n");
      code.Append("\r\n");
      code.Append("export const path = 'https://logos.example/assets/images/Logos/';\r\n");
      code.Append("\r\n");
      code.Append("export const Gesellschaften: Gesellschaft[] = [\r\n");
      foreach (GesellschaftsInfos gi in Gesellschaftsdaten.Liste)
      {
        code.Append("  {name: '" + gi.Name + "', logo: '" + gi.Logo + "'},\r\n");
      }
      code.Append("];");
      return code.ToString();
    }

    /// <summary>
    /// Takes only field 0 of each row with at least two fields; an empty line has one field and is
    /// skipped. Strasse, PLZ and Ort become empty strings, while Logo, Telefon, EMail and Webseite
    /// stay null and Sparten stays empty.
    /// </summary>
    private static void AddOtherGesellschaften(Assembly assembly, string resource, eGesellschaftsInfoTyp gesellschaftsInfoTyp)
    {
      var zeilen = GetZeilenFromResource(assembly, resource);
      foreach (string zeile in zeilen)
      {
        string[] teile = zeile.Split(';');
        if (teile.Count() >= 2)
        {
          GesellschaftsInfos gesellschaft = new GesellschaftsInfos
          {
            Name = teile[0],
            Strasse = "",
            PLZ = "",
            Ort = "",
            GesellschaftsInfoTyp = gesellschaftsInfoTyp
          };
          gesellschaft.filtertext = gesellschaft.Name.ToLower();
          Liste.Add(gesellschaft);
        }
      }
    }
  }
}
