/*
 * Maps an enum type name to the name of its converter class.
 */
namespace Finanzplaner.Allgemein
{
    using System;

    public sealed class CodeGenHelpers
    {
        public CodeGenHelpers()
        {
        }
        public static string get_name_of_enum_class(string name_enum)
        {
            // The listed names have converter names that the default rule would not produce. For
            // example, "eZinsmethode" maps to "ZinsmethodedConverter" and "eTyp" maps to
            // "HistorischeChartsTypConverter".
            switch (name_enum)
            {
            case "eZuordnung":
                return "ZuordnungsConverter";
            case "eOptionSteuervorteilAEG":
                return "OptionSteuervorteilConverter";
            case "eVorsrogeSteuerartAuszahlung":
                return "VorsorgeSteuerartAuszahlungConverter";
            case "eRiesterEigenbeitragsErmittlung":
                return "EigenbeitragsConverter";
            case "eDurchfuehrungsweg_bAV":
                return "DurchführungswegConverter";
            case "eVersicherungssparte":
                return "VersicherungsspartenConverter";
            case "eZinsmethode":
                return "ZinsmethodedConverter";
            case "eTyp":
                return "HistorischeChartsTypConverter";
            case "eStand":
                return "HistorischeChartsStandConverter";
            case "eBeschriftung":
                return "HistorischeChartsBeschriftungConverter";
            case "eZeitraum":
                return "HistorischeChartsZeitraumConverter";
            case "eAGStBerechnungNach":
                return "AGStBerechnungNachConverter";
            default:
                {
                    // Drops the first character and appends "Converter", so "eBeispiel" becomes
                    // "BeispielConverter". An empty name makes Substring throw
                    // ArgumentOutOfRangeException.
                    return name_enum.Substring(1,name_enum.Length-1)+"Converter";
                }

            }
        }
    }
}
