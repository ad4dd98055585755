/*
 * Scrapes civil-service pay tables from oeffentlicher-dienst.info and turns them into a JSON data
 * file, a per-state JSON name list and two generated C# enum files. CreateCode walks every state
 * abbreviation and sets the shared bundesland field. For each state it gets two index pages
 * through KurzelZuLinks, pulls table links from them with LesLinkAus and hands each new link to
 * DownloadBesoldungstabelle. That method parses one page into a Besoldungstabelle and adds to the
 * static lists. Only after all downloads does CreateCode serialize those lists and call the two
 * Write methods, which fill placeholders in one template file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Finanzplaner.Allgemein
{
    public static class BesoldungstabellenCodeGen
    {
        /// <summary>
        /// Largest count of Stufe header cells seen for each Besoldungsordnung over all downloaded
        /// tables; they are only printed at the end of CreateCode.
        /// </summary>
        private static int MaxStufenA = 0;
        private static int MaxStufenB = 0;
        private static int MaxStufenC = 0;
        private static int MaxStufenR = 0;
        private static int MaxStufenW = 0;
        private static int MaxStufenAW = 0;

        /// <summary>
        /// Both JSON targets are overwritten, not appended, on each run.
        /// </summary>
        private const string besoldungstabellenDataPathCSharp = @"C:\Projekte\FP24\shared\Finanzplaner.Kern\Daten\Besoldungstabellen\Besoldungstabellen.json";
        private const string besoldungstabellenDataPath = @"C:\Projekte\FP24\shared\Finanzplaner.Kern\Daten\Besoldungstabellen\BesoldungstabellenNamen.json";
        /// <summary>
        /// Gets one line per added table; CreateCode deletes it first, so the appends in
        /// DownloadBesoldungstabelle start from an empty file.
        /// </summary>
        private const string logPfad = @"c:\del\namenBesoldungstabellen.txt";
        private const string httpsBesoldungstabellenRoot = "https://oeffentlicher-dienst.info";

        /// <summary>
        /// State being processed. CreateCode sets it before each download, and
        /// DownloadBesoldungstabelle reads it for the table's Bundesland, the Bremen and Bund
        /// special cases and the per-state name list.
        /// </summary>
        private static eBundeslandBesoldungstabelle bundesland;
        /// <summary>
        /// Filled by DownloadBesoldungstabelle and serialized once at the end of CreateCode.
        /// </summary>
        private static List<Besoldungstabelle> besoldungstabellen = new List<Besoldungstabelle>();
        /// <summary>
        /// Links already handled over all states, so a link found on several index pages is fetched
        /// only once.
        /// </summary>
        private static List<string> volleNamen = new List<string>();
        /// <summary>
        /// Per-state table names; CreateCode must add the key for bundesland before any download,
        /// because DownloadBesoldungstabelle uses the indexer, which throws for a missing key.
        /// </summary>
        private static Dictionary<eBundeslandBesoldungstabelle, List<string>> tabellenNamenZuLand = new Dictionary<eBundeslandBesoldungstabelle, List<string>>();
        /// <summary>
        /// Distinct table names from all states, the source of the generated table enum.
        /// </summary>
        private static List<string> tabellenNamen = new List<string>();
        /// <summary>
        /// Distinct group labels such as "A 13", the source of the generated group enum.
        /// </summary>
        private static List<string> besoldungsgruppenNamen = new List<string>();

        /// <summary>
        /// Must run only once per process: the static lists are never cleared, and a second run
        /// would throw at tabellenNamenZuLand.Add for a state already present.
        /// </summary>
        public static void CreateCode()
        {
            if (System.IO.File.Exists(logPfad))
            {
                System.IO.File.Delete(logPfad);
            }

            // The cast relies on eAbkuerzungBundesland and eBundeslandBesoldungstabelle sharing
            // underlying values for each state.
            foreach (eAbkuerzungBundesland kuerzel in AbkuerzungBundeslandConverter.AllItems)
            {
                bundesland = (eBundeslandBesoldungstabelle)kuerzel;
                tabellenNamenZuLand.Add(bundesland, new List<string>());
                foreach (string link in KurzelZuLinks(kuerzel))
                {
                    List<string> tabellen = LesLinkAus(link);
                    foreach (string tabelle in tabellen)
                    {
                        Console.WriteLine(tabelle);
                    }
                    foreach (string tabelle in tabellen)
                    {
                        // A link already downloaded and any link containing "-ue-" are skipped;
                        // only links actually passed on are recorded.
                        if (volleNamen.Contains(tabelle)) continue;
                        if (tabelle.Contains("-ue-")) continue;
                        DownloadBesoldungstabelle(tabelle);
                        volleNamen.Add(tabelle);
                    }
                }
            }

            // Write Besoldungstabellendaten
            string jsonString = JsonConvert.SerializeObject(besoldungstabellen, new JsonSerializerSettings { Culture = new CultureInfo("en-US"), Converters = new List<JsonConverter>() { new StringValueEnumConverter() }});
            // Overwrites the file (append false) as UTF-8.
            using (StreamWriter outputFile = new StreamWriter(besoldungstabellenDataPathCSharp, false, System.Text.Encoding.UTF8))
            {
                outputFile.Write(jsonString);
            }

            // Each state's name list is sorted and then reversed, giving descending order; the
            // lists are changed in place inside the dictionary.
            for (int i = 0; i < tabellenNamenZuLand.Count; i++)
            {
                List<string> names = tabellenNamenZuLand.ElementAt(i).Value;
                names.Sort(); names.Reverse();
            }

            // Write Tabellennamen Dictionary
            jsonString = JsonConvert.SerializeObject(tabellenNamenZuLand, Formatting.Indented);
            using (StreamWriter outputFile = new StreamWriter(besoldungstabellenDataPath, false, System.Text.Encoding.UTF8))
            {
                outputFile.Write(jsonString);
            }

            // Both generators read the collected name lists, so they have to run after every
            // download has finished.
            WriteBesoldungstabellenCSharp();
            WriteBesoldungsgruppenCSharp();

            Console.WriteLine("Max Stufen A: " + MaxStufenA);
            Console.WriteLine("Max Stufen B: " + MaxStufenB);
            Console.WriteLine("Max Stufen C: " + MaxStufenC);
            Console.WriteLine("Max Stufen R: " + MaxStufenR);
            Console.WriteLine("Max Stufen W: " + MaxStufenW);
            Console.WriteLine("Max Stufen AW: " + MaxStufenAW);
        }

        /// <summary>
        /// Fills the template file with one enum member and one string literal per table name and
        /// renames its type marker. For the name "2023a" it produces [StringValue("2023a")]
        /// Tabelle2023a, together with "2023a", in the converter list. The "Tabelle" prefix keeps
        /// the member a valid identifier when a name starts with a digit.
        /// </summary>
        private static void WriteBesoldungstabellenCSharp()
        {
            string codeCShrpBesoldungTabellenAllUsedForCodeGen = null;
            using (StreamReader reader = new StreamReader(@"C:\Projekte\FP24\shared\Finanzplaner.Kern\Daten\Besoldungstabellen\eBesoldungstabellenAllUsedForCodeGen.cs"))
            {
                codeCShrpBesoldungTabellenAllUsedForCodeGen = reader.ReadToEnd();
            }

            // Descending order, so the generated members run from the highest name down.
            tabellenNamen.Sort();
            tabellenNamen.Reverse();
            string tabellenStrings = "";
            string conv = "";
            foreach (string tabellenNIcht in tabellenNamen)
            {
                tabellenStrings = tabellenStrings + "\t\t[StringValue(\"" + tabellenNIcht + "\")] Tabelle" + tabellenNIcht + ",\r\n";
                conv = conv + "\t\t\t\t\t\"" + tabellenNIcht + "\",\r\n";
            }

            // Each Replace swaps a literal marker in the template; if a marker is absent, the text
            // is left unchanged.
            codeCShrpBesoldungTabellenAllUsedForCodeGen = codeCShrpBesoldungTabellenAllUsedForCodeGen.Replace("FirstPlaceToBeReplaced,", tabellenStrings);
            codeCShrpBesoldungTabellenAllUsedForCodeGen = codeCShrpBesoldungTabellenAllUsedForCodeGen.Replace("\"SecondPlaceToBeReplaced\",", conv);
            codeCShrpBesoldungTabellenAllUsedForCodeGen = codeCShrpBesoldungTabellenAllUsedForCodeGen.Replace("BesoldungstabellenAllUsedForCodeGen", "BesoldungstabellenAll");
            using (StreamWriter writer = new StreamWriter(@"C:\Projekte\FP24\shared\Finanzplaner.Kern\Daten\Besoldungstabellen\eBesoldungstabellenAll.cs", false, System.Text.Encoding.UTF8))
            {
                writer.Write(codeCShrpBesoldungTabellenAllUsedForCodeGen);
            }
        }

        /// <summary>
        /// Same template and markers as WriteBesoldungstabellenCSharp, but fed from
        /// besoldungsgruppenNamen and written to a separate file with the type marker renamed to
        /// BesoldungsgruppenAll.
        /// </summary>
        private static void WriteBesoldungsgruppenCSharp()
        {
            string codeCShrpBesoldungTabellenAllUsedForCodeGen = null;
            using (StreamReader reader = new StreamReader(@"C:\Projekte\FP24\shared\Finanzplaner.Kern\Daten\Besoldungstabellen\eBesoldungstabellenAllUsedForCodeGen.cs"))
            {
                codeCShrpBesoldungTabellenAllUsedForCodeGen = reader.ReadToEnd();
            }


            // The first sort orders by the digits of the second word, padded to ten characters, so
            // "A 9" (0000000009) comes before "A 13" (0000000013), where a plain string sort would
            // reverse them. The stable OrderBy on the prefix then groups by prefix and keeps that
            // numeric order inside each group. Every name needs a space here, or index 1 throws.
            besoldungsgruppenNamen = besoldungsgruppenNamen.OrderBy(bg => Regex.Replace(bg.Split(" ".ToCharArray())[1], "[^\\d]", "").PadLeft(10, '0')).ToList();
            besoldungsgruppenNamen = besoldungsgruppenNamen.OrderBy(bg => bg.Split(" ".ToCharArray())[0]).ToList();

            string bgStrings = "";
            string conv = "";
            foreach (string tabellenNIcht in besoldungsgruppenNamen)
            {
                // Removing the spaces turns the label into the member name, so "A 13" becomes A13.
                bgStrings = bgStrings + "\t\t[StringValue(\"" + tabellenNIcht + "\")] " + tabellenNIcht.Replace(" ", "") + ",\r\n";
                conv = conv + "\t\t\t\t\t\"" + tabellenNIcht + "\",\r\n";
            }

            codeCShrpBesoldungTabellenAllUsedForCodeGen = codeCShrpBesoldungTabellenAllUsedForCodeGen.Replace("FirstPlaceToBeReplaced,", bgStrings);
            codeCShrpBesoldungTabellenAllUsedForCodeGen = codeCShrpBesoldungTabellenAllUsedForCodeGen.Replace("\"SecondPlaceToBeReplaced\",", conv);
            codeCShrpBesoldungTabellenAllUsedForCodeGen = codeCShrpBesoldungTabellenAllUsedForCodeGen.Replace("BesoldungstabellenAllUsedForCodeGen", "BesoldungsgruppenAll");
            using (StreamWriter writer = new StreamWriter(@"C:\Projekte\FP24\shared\Finanzplaner.Kern\Daten\Besoldungstabellen\eBesoldungsgruppenAll.cs", false, System.Text.Encoding.UTF8))
            {
                writer.Write(codeCShrpBesoldungTabellenAllUsedForCodeGen);
            }
        }

        /// <summary>
        /// Builds two index URLs per state: the state page and its "/a/" subpage, both using the
        /// converter's abbreviation.
        /// </summary>
        private static List<string> KurzelZuLinks(eAbkuerzungBundesland land)
        {
            List<string> result = new List<string>();
            string kuerzel = AbkuerzungBundeslandConverter.Convert(land);

            result.Add(httpsBesoldungstabellenRoot + "/beamte/" + kuerzel + "/");
            result.Add(httpsBesoldungstabellenRoot + "/beamte/" + kuerzel + "/a/");

            foreach (string link in result)
            {
                Console.WriteLine(link);
            }
            return result;
        }

        /// <summary>
        /// Downloads one index page without retries, so a failure here propagates out of
        /// CreateCode. It returns the absolute table links found on the page, and duplicates are
        /// possible; CreateCode removes them through volleNamen.
        /// </summary>
        private static List<string> LesLinkAus(string linkURL)
        {
            string fileStringGesamte;
            using (WebClient client = new WebClient())
            {
                fileStringGesamte = client.DownloadString(linkURL);
            }

            // The lazy .+? ends each match at the first "matrix=1"; '.' does not cross a line
            // break, so a link cannot span lines.
            List<string> links = Regex.Matches(fileStringGesamte, "/c/t/rechner/beamte/.+?matrix=1").Cast<Match>().Select(m => m.Value).ToList();
            for (int i = 0; i < links.Count; i++)
            {
                links[i] = httpsBesoldungstabellenRoot + links[i];
            }

            return links;
        }

        /// <summary>
        /// Parses one table page into a Besoldungstabelle for the current bundesland. Pages that
        /// are marked as skipped, have an empty or unparsable validity, start before 2002 or match
        /// the one Bund period are dropped without adding anything. Otherwise the validity dates
        /// and title give the period and Name, and the table rows fill six Besoldungsordnung
        /// objects. The table is added only if no stored table has the same state and period.
        /// </summary>
        private static void DownloadBesoldungstabelle(string linkURL)
        {
            // Datenstruktur, in die geschrieben wird
            Besoldungstabelle besoldungTabelle = new Besoldungstabelle();
            Console.WriteLine("LINK:" + linkURL);
            besoldungTabelle.Bundesland = bundesland;
            // All six orders exist up front, so header rows can be assigned to them, and each is
            // later recognised by reference comparison.
            besoldungTabelle.BesoldungstabelleA = new Besoldungsordnung();
            besoldungTabelle.BesoldungstabelleB = new Besoldungsordnung();
            besoldungTabelle.BesoldungstabelleC = new Besoldungsordnung();
            besoldungTabelle.BesoldungstabelleR = new Besoldungsordnung();
            besoldungTabelle.BesoldungstabelleW = new Besoldungsordnung();
            besoldungTabelle.BesoldungstabelleAW = new Besoldungsordnung();

            // Temp properties
            Besoldungsordnung currentBesoldungsordnung = null;
            string fileStringGesamte = "";

            using (WebClient client = new WebClient())
            {
                // Up to ten attempts with one second of sleep after each failure. Nine failures
                // followed by a success leave the counter at 1 and continue; ten failures leave 0
                // and drop the table.
                int downloadVersuche = 10;
                bool erfolg = false;
                while (downloadVersuche > 0 && erfolg == false)
                {
                    try
                    {
                        fileStringGesamte = client.DownloadString(linkURL);
                        erfolg = true;
                    }
                    catch (Exception)
                    {
                        downloadVersuche--;
                        Console.WriteLine("Failed downloading " + linkURL + " --> sleeping 1 second..");
                        Thread.Sleep(1000);
                    }
                }
                if (downloadVersuche == 0)
                {
                    return;
                }
            }

            if (fileStringGesamte.Contains("No such file or directory")) { return; }

            if (string.IsNullOrEmpty(fileStringGesamte)) { return; }
            
            // In Bremen pages, a first header cell 0 that is followed by 2 is rewritten to 1, so
            // the parsed MinStufe becomes 1 instead of 0.
            if (bundesland == eBundeslandBesoldungstabelle.Bremen)
            {
                fileStringGesamte = fileStringGesamte.Replace("<b>0</b></th><th width=20><b>2</b>", "<b>1</b></th><th width=20><b>2</b>");
            }
            
            // '.' stops at the line end, so the rest of that line is taken. Without this text
            // FirstOrDefault gives null; the checks below pass over it, so a page not yet online
            // is still skipped.
            string gueltigkeitString = Regex.Matches(fileStringGesamte, "Gültigkeit der Tabelle: .*").Cast<Match>().Select(m => m.Value).FirstOrDefault();
            // These checks return without storing anything; after them, gueltigkeitString is used
            // as the period text.
            if (gueltigkeitString?.Contains("nie in Kraft getreten") == true) { return; }
            if (linkURL.Contains("obsolet")) { return; }
            if (gueltigkeitString?.Contains("ursprünglich") == true) { return; }
            if (fileStringGesamte.Contains("Diese Besoldungstabelle ist derzeit noch nicht online verfügbar")) { return; }
            if (linkURL.Contains("-reich-")) { return; }

            // For a line reading "01.03.2023 - 31.12.2023", removing the prefix and splitting on
            // spaces and '-' gives ["01.03.2023", "31.12.2023"]. For "01.01.2024 - ?" the '?' is
            // removed first, giving only ["01.01.2024"].
            gueltigkeitString = gueltigkeitString.Replace("Gültigkeit der Tabelle: ", "");
            string origString = gueltigkeitString;
            gueltigkeitString = gueltigkeitString.Replace("?", "");
            List<string> gueltigkeitStringParts = gueltigkeitString.Split(" -".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList<string>();
            // This exact text has no date, so it is mapped to 01.01.2023; with one part, the end
            // date then falls to the 2099 default.
            if (gueltigkeitString == "rückwirkend gültig 2023") { gueltigkeitStringParts = new List<string>() { "01.01.2023" }; }
            if (gueltigkeitStringParts.Count == 0)
            {
                return;
            }

            // DateTime.Parse uses the current thread culture, so the day-month order of the text
            // is read according to it.
            besoldungTabelle.GueltigAb = DateTime.Parse(gueltigkeitStringParts[0]);
            if (besoldungTabelle.GueltigAb < new DateTime(2002, 1, 1))
            {
                return;
            }
            // The open-end check uses origString, because the '?' has already been removed from
            // gueltigkeitString; an open or missing end date becomes 1 January 2099.
            if (origString.Contains("- ?") || origString.Contains("-?") || gueltigkeitStringParts.Count < 2)
            {
                besoldungTabelle.GueltigBis = new DateTime(2099, 1, 1);
            }
            else
            {
                besoldungTabelle.GueltigBis = DateTime.Parse(gueltigkeitStringParts[1]);
            }

            // A Bund table valid exactly from 1 March 2020 to 31 August 2020 is dropped.
            if (bundesland == eBundeslandBesoldungstabelle.Bund)
            {
                if (besoldungTabelle.GueltigAb == new DateTime(2020, 3, 1))
                {
                    if (besoldungTabelle.GueltigBis == new DateTime(2020, 8, 31))
                    {
                        return;
                    }
                }
            }

            // The title is split into words, and Name becomes the last word containing '1', '2' or
            // '|' followed by three digits; if no word matches, Name stays null.
            List<string> title = Regex.Matches(fileStringGesamte, "<title>.*</title>").Cast<Match>().Select(m => m.Value).FirstOrDefault().Replace("<title>", "").Replace("</title>", "").Split(" ".ToCharArray()).ToList<string>();
            besoldungTabelle.Name = null;
            foreach (string part in title)
            {
                if (Regex.IsMatch(part, "[1|2][0-9][0-9][0-9].?"))
                {
                    besoldungTabelle.Name = part;
                }
            }

            // The class [A,B,W,R,C,AW] matches single characters, so a row label like "AW&nbsp;"
            // fails the first pattern. The second call adds AW rows after all other rows, so in
            // list order they follow whichever header row came last. The lazy .*? ends each row at
            // its first </tr>.
            List<string> daten = Regex.Matches(fileStringGesamte, "((<tr><th>&euro;<)|(<tr><td><b>[A,B,W,R,C,AW]&nbsp;)).*?</tr>").Cast<Match>().Select(m => m.Value).ToList();
            daten.AddRange(Regex.Matches(fileStringGesamte, "<tr><td><b>AW&nbsp;.*?</tr>").Cast<Match>().Select(m => m.Value).ToList());
            // Set by each header row and cleared by the first data row after it; that row sets
            // MinGruppe, and later rows increment MaxGruppe.
            bool First = false;
            for (int i = 0; i < daten.Count; i++)
            {
                string datenPart = daten[i];
                Besoldungsgruppe besoldungsGruppe = new Besoldungsgruppe();

                // A header row chooses its target order by looking at the label of the next row in
                // the list. For the last row or an unknown label it uses a fresh
                // Besoldungsordnung, which is never attached to the table.
                if (datenPart.Contains("&euro"))
                {
                    if (i == daten.Count - 1)
                    {
                        currentBesoldungsordnung = new Besoldungsordnung();
                    }
                    else if (daten[i + 1].StartsWith("<tr><td><b>A&nbsp"))
                    {
                        currentBesoldungsordnung = besoldungTabelle.BesoldungstabelleA;
                    }
                    else if (daten[i + 1].StartsWith("<tr><td><b>B&nbsp"))
                    {
                        currentBesoldungsordnung = besoldungTabelle.BesoldungstabelleB;
                    }
                    else if (daten[i + 1].StartsWith("<tr><td><b>C&nbsp"))
                    {
                        currentBesoldungsordnung = besoldungTabelle.BesoldungstabelleC;
                    }
                    else if (daten[i + 1].StartsWith("<tr><td><b>R&nbsp"))
                    {
                        currentBesoldungsordnung = besoldungTabelle.BesoldungstabelleR;
                    }
                    else if (daten[i + 1].StartsWith("<tr><td><b>W&nbsp"))
                    {
                        currentBesoldungsordnung = besoldungTabelle.BesoldungstabelleW;
                    }
                    else if (daten[i + 1].StartsWith("<tr><td><b>AW&nbsp"))
                    {
                        currentBesoldungsordnung = besoldungTabelle.BesoldungstabelleAW;
                    }
                    else
                    {
                        currentBesoldungsordnung = new Besoldungsordnung();
                    }

                    // Every <b> cell of the header must hold an integer, or Int32.Parse throws.
                    // Cells 1 to 8 give MinStufe 1, MaxStufe 8 and a Stufe count of 8, which feeds
                    // the matching MaxStufen field; an unattached order matches none of them.
                    List<int> stufen = Regex.Matches(datenPart, "<b>.+?</b>").Cast<Match>().Select(m => m.Value).Select(m => Int32.Parse(m.Replace("<b>", "").Replace("</b>", ""))).ToList();
                    currentBesoldungsordnung.MinStufe = stufen[0];
                    currentBesoldungsordnung.MaxStufe = stufen.Last<int>();

                    if (currentBesoldungsordnung == besoldungTabelle.BesoldungstabelleA)
                    {
                        MaxStufenA = Math.Max(stufen.Count, MaxStufenA);
                    }
                    if (currentBesoldungsordnung == besoldungTabelle.BesoldungstabelleB)
                    {
                        MaxStufenB = Math.Max(stufen.Count, MaxStufenB);
                    }
                    if (currentBesoldungsordnung == besoldungTabelle.BesoldungstabelleC)
                    {
                        MaxStufenC = Math.Max(stufen.Count, MaxStufenC);
                    }
                    if (currentBesoldungsordnung == besoldungTabelle.BesoldungstabelleR)
                    {
                        MaxStufenR = Math.Max(stufen.Count, MaxStufenR);
                    }
                    if (currentBesoldungsordnung == besoldungTabelle.BesoldungstabelleW)
                    {
                        MaxStufenW = Math.Max(stufen.Count, MaxStufenW);
                    }
                    if (currentBesoldungsordnung == besoldungTabelle.BesoldungstabelleAW)
                    {
                        MaxStufenAW = Math.Max(stufen.Count, MaxStufenAW);
                    }

                    foreach (int stufe in stufen)
                    {
                        Console.Write("{0, -8}", stufe.ToString());
                    }
                    Console.WriteLine();

                    First = true;
                }
                else if (datenPart.StartsWith("<tr><td><b>"))
                {
                    string name = "";
                    // "A&nbsp;13" gives ["A","13"] and the name "A 13"; with one or more than
                    // three parts the name stays empty.
                    List<string> eintrag = Regex.Matches(datenPart, "<b>.+?</b>").Cast<Match>().Select(m => m.Value).FirstOrDefault().Replace("<b>", "").Replace("</b>", "").Replace("&nbsp;", " ").Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    if (eintrag.Count == 2)
                        name = eintrag[0] + " " + eintrag[1];
                    else if (eintrag.Count == 3)
                        name = eintrag[0] + " " + eintrag[1] + " " + eintrag[2];

                    // A new label whose second part is not an integer is printed, so these labels
                    // show up in the console output.
                    if (!besoldungsgruppenNamen.Contains(name))
                    {
                        besoldungsgruppenNamen.Add(name);
                        if (!int.TryParse(eintrag[1], out int r))
                        {
                            Console.WriteLine(bundesland.ToString() + " " + name);
                        }
                    }
                    // Removing everything from the first "bgcolor=" to the line end leaves only
                    // the leading cells, and each empty one shifts the group's first Stufe. With
                    // an order MinStufe of 1 and two empty cells, the group's MinStufe is 3.
                    besoldungsGruppe.MinStufe = currentBesoldungsordnung.MinStufe + Regex.Matches(Regex.Replace(datenPart, @"bgcolor=.*", ""), "<td></td>").Count;

                    // Prints one "--" per empty cell, so the console amounts line up under their
                    // Stufe columns.
                    for (int f = 0; f < Regex.Matches(Regex.Replace(datenPart, @"bgcolor=.*", ""), "<td></td>").Count; f++)
                    {
                        Console.Write("{0, -8}", "--");
                    }
                    // Each nowrap span is stripped down to digits and dots and parsed with the
                    // invariant culture, so a dot is read as the decimal point; a span holding
                    // 2,345.67 gives 2345.67.
                    List<double> betraege = Regex.Matches(datenPart, "<span style=\"white-space:nowrap;\">.+?</span>").Cast<Match>().Select(m => m.Value).Select(m => Double.Parse(Regex.Replace(m, @"[^\d.]", ""), NumberFormatInfo.InvariantInfo)).ToList<double>();
                    besoldungsGruppe.Werte = betraege;
                    besoldungsGruppe.Gruppe = currentBesoldungsordnung.MaxGruppe;
                    try
                    {
                        // An unknown label makes the converter throw; the banner is printed and
                        // GruppeEnum is left unset, but the group is still added.
                        besoldungsGruppe.GruppeEnum = BesoldungsgruppenAllConverter.Convert(name);
                    }
                    catch
                    {
                        Console.WriteLine();
                        Console.WriteLine();
                        Console.WriteLine();
                        Console.WriteLine("\t\t\t  ===============");
                        Console.WriteLine("\t\t\t  READ COMMENT!!!");
                        Console.WriteLine("\t\t\t  ===============");
                    }
                    // The group is added even to an unattached order, and in that case it does not
                    // reach the table.
                    currentBesoldungsordnung.Gruppen.Add(besoldungsGruppe);
                    
                    foreach (double betrag in betraege)
                    {
                        Console.Write("{0, -8}", betrag.ToString());
                    }
                    Console.WriteLine();

                    // The first row after a header takes its number from its label; each later row
                    // adds one. With rows A 5, A 6 and A 7, the groups get 5, 6 and 7, so rows are
                    // numbered by their position.
                    if (First)
                    {
                        // Digits before the first bgcolor form the group number, so "A&nbsp;5"
                        // gives 5. AW labels fail to parse and map eD, mD, gD and hD to 1 through
                        // 4.
                        string gruppeString = Regex.Replace(datenPart, @"bgcolor=.*", "");
                        gruppeString = Regex.Replace(gruppeString, @"[^\d]", "");
                        try
                        {
                            currentBesoldungsordnung.MinGruppe = Int32.Parse(gruppeString);
                            currentBesoldungsordnung.MaxGruppe = currentBesoldungsordnung.MinGruppe;
                        }
                        catch
                        {
                            // An AW label has no digits, so it is mapped to 1 to 4; any other
                            // label without digits keeps the order's previous MinGruppe and
                            // MaxGruppe.
                            if (datenPart.Contains("AW&nbsp;eD"))
                            {
                                currentBesoldungsordnung.MinGruppe = 1;
                                currentBesoldungsordnung.MaxGruppe = currentBesoldungsordnung.MinGruppe;
                            }
                            else if (datenPart.Contains("AW&nbsp;mD"))
                            {
                                currentBesoldungsordnung.MinGruppe = 2;
                                currentBesoldungsordnung.MaxGruppe = currentBesoldungsordnung.MinGruppe;
                            }
                            else if (datenPart.Contains("AW&nbsp;gD"))
                            {
                                currentBesoldungsordnung.MinGruppe = 3;
                                currentBesoldungsordnung.MaxGruppe = currentBesoldungsordnung.MinGruppe;
                            }
                            else if (datenPart.Contains("AW&nbsp;hD"))
                            {
                                currentBesoldungsordnung.MinGruppe = 4;
                                currentBesoldungsordnung.MaxGruppe = currentBesoldungsordnung.MinGruppe;
                            }
                        }
                        First = false;
                    }
                    else
                    {
                        currentBesoldungsordnung.MaxGruppe++;
                    }
                    // Assigned again after the update, so the group gets this row's number; the
                    // value set before the converter call held the previous row's number.
                    besoldungsGruppe.Gruppe = currentBesoldungsordnung.MaxGruppe;
                }
                Console.WriteLine();
            }
            // A table is unique by state, GueltigAb and GueltigBis; the first one downloaded wins,
            // and later ones with the same period are dropped without a log entry.
            if (!besoldungstabellen.Any(it => it.Bundesland == besoldungTabelle.Bundesland && it.GueltigAb == besoldungTabelle.GueltigAb && it.GueltigBis == besoldungTabelle.GueltigBis))
            {
                besoldungstabellen.Add(besoldungTabelle);

                using (System.IO.StreamWriter logInfosIO = new System.IO.StreamWriter(logPfad, true))
                {
                    logInfosIO.WriteLine(bundesland.ToString() + ": " + besoldungTabelle.Name);
                }

                // tabellenNamen stays distinct over all states, while the per-state list below is
                // added to without a check.
                if (!tabellenNamen.Contains(besoldungTabelle.Name))
                {
                    tabellenNamen.Add(besoldungTabelle.Name);
                }
                tabellenNamenZuLand[bundesland].Add(besoldungTabelle.Name);
            }
        }
    }
}
