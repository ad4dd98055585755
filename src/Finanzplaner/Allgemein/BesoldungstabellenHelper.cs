/*
 * Finds salary tables for a federal state, either by date or by table name. The tables come from a
 * JSON resource that is deserialized lazily into a static list on the first call to either
 * GetBesoldungstabelle overload and then shared by both. A date lookup first tries an exact
 * validity range, then widens each table's start backwards month by month. If the caller allows
 * it, it finally falls back to the table with the latest GueltigAb; anything still unmatched
 * throws. A separate, lazily loaded dictionary supplies the table names per state.
 */
namespace Finanzplaner.Allgemein;

using Finanzplaner;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

public static class BesoldungstabellenHelper
{
    private static List<Besoldungstabelle> alleBesoldungstabellen;
    private static Dictionary<eBundeslandBesoldungstabelle, List<string>> tabellenNamen;

    public static Besoldungstabelle GetBesoldungstabelle(eBundeslandBesoldungstabelle bundesland, DateTime datum, bool useMostRecentTableIfKnownDataIsOutOfDate)
    {
        if (alleBesoldungstabellen == null)
        {
            using (StreamReader r = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Finanzplaner.Daten.Besoldungstabellen.Besoldungstabellen.json"), Encoding.UTF8))
            {
                // The en-US culture fixes how numbers and dates in the JSON are parsed, whatever
                // the culture of the machine.
                alleBesoldungstabellen = JsonConvert.DeserializeObject<List<Besoldungstabelle>>(r.ReadToEnd(), new JsonSerializerSettings { Culture = new System.Globalization.CultureInfo("en-US"), Converters = new List<JsonConverter> { new StringValueEnumConverter() } });
            }
        }

        // bestimme die Besoldungstabelle
        var table = alleBesoldungstabellen.FirstOrDefault(x => x.Bundesland == bundesland && datum >= x.GueltigAb && datum <= x.GueltigBis);
        if (table == null)
        {
            // Datum ist nicht in den tabellen vorhanden. wir versuchen die neueste der letzen Monate zu finden
            var monthsToSearch = 100;
            // Runs i from 1 to 99, each pass treating GueltigAb as i months earlier while keeping
            // GueltigBis unchanged. The first table found ends the loop on the next pass. A date
            // five weeks before a table's start matches at i = 2. Only the start moves, so a date
            // after every GueltigBis is not found here.
            for (int i = 1; i < monthsToSearch; i++)
            {
                if (table != null)
                {
                    break;
                }
                else
                {
                    table = alleBesoldungstabellen.FirstOrDefault(x => x.Bundesland == bundesland && datum >= x.GueltigAb.AddMonths(i * -1) && datum <= x.GueltigBis);
                }
            }            
        }


        if (table == null)
        {
            if (useMostRecentTableIfKnownDataIsOutOfDate == true)
            {
                // The newest table is the one with the latest GueltigAb for the state. If the
                // state has no table at all, execution falls through to the exception.
                table = alleBesoldungstabellen.Where(x => x.Bundesland == bundesland).OrderBy(x => x.GueltigAb).LastOrDefault();
                if (table != null)
                {
                    return table;
                }
               
            }
            throw new Exception("Für das Bundesland " + bundesland.ToString() + " gibt es keine Besoldungstablle die am " + datum.ToShortDateString() + " gültig ist");
        }
        return table;
    }

    public static Besoldungstabelle GetBesoldungstabelle(eBundeslandBesoldungstabelle bundesland, eBesoldungstabellenAll tabelle, bool useMostRecentTableIfNoTableFound)
    {
        if (alleBesoldungstabellen == null)
        {
            using (StreamReader r = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Finanzplaner.Daten.Besoldungstabellen.Besoldungstabellen.json"), Encoding.UTF8))
            {
                alleBesoldungstabellen = JsonConvert.DeserializeObject<List<Besoldungstabelle>>(r.ReadToEnd(), new JsonSerializerSettings { Culture = new System.Globalization.CultureInfo("en-US"), Converters = new List<JsonConverter> { new StringValueEnumConverter() } });
            }
        }
        // Matches by Name against the converted enum value, calling the converter once per table
        // checked; the date plays no part here.
        var table = alleBesoldungstabellen.FirstOrDefault(x => x.Bundesland == bundesland && x.Name == BesoldungstabellenAllConverter.Convert(tabelle));

        if (table == null)
        {
            if (useMostRecentTableIfNoTableFound == true)
            {
                table = alleBesoldungstabellen.Where(x => x.Bundesland == bundesland).OrderBy(x => x.GueltigAb).LastOrDefault();
                if (table != null)
                {
                    return table;
                }

            }
            throw new Exception("Für das Bundesland " + bundesland.ToString() + " gibt es keine Besoldungstablle die den Namen " + tabelle.ToString() + " hat");
        }
        return table;
    }


    public static List<String> GetBesoldungstabelleEnumItems(eBundeslandBesoldungstabelle bundesland, string name)
    {

        if (tabellenNamen == null)
        {
            using (StreamReader r = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Finanzplaner.Daten.Besoldungstabellen.BesoldungstabellenNamen.json"), Encoding.UTF8))
            {
                // Deserialized without the custom converter used for the tables, and cached
                // separately from alleBesoldungstabellen.
                tabellenNamen = JsonConvert.DeserializeObject<Dictionary<eBundeslandBesoldungstabelle, List<string>>>(r.ReadToEnd());
            }
        }
        var tabelle = tabellenNamen.Where(x => x.Key == bundesland).ToList();

        if (tabelle == null || tabelle.Count == 0)
        {
            // The name parameter is used only in this message; the returned list depends on the
            // state alone.
            throw new Exception("Für das Bundesland " + bundesland.ToString() + " gibt es keine Besoldungstablle die den Namen " + name + " hat");
        }
        return tabelle[0].Value;
    }

}
