/*
 * Names the care-cost printout sections. Ambulant care requires the Standard version. The
 * client-and-partner entry both requires Standard and starts unchecked.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken
{
    public class PflegetagegeldPrintStrings
    {
        public static string _print_stationaerePflege_str = "Das kostet" + " " + "stationäre Pflege";
        /// <summary>
        /// Only MinVersion is set, so IsChecked keeps its default of true.
        /// </summary>
        [Print(MinVersion = eFPVersion.Standard)]
        public static string _print_ambulantePflege_str = "Das kostet" + " " + "ambulante Pflege";
        public static string _print_statistiken_str = "Statistiken";
        public static string _print_wichtiger_hinweis_str = "Wichtige Hinweise";
        public static string _print_notizen_str = "Notizen";
        [Print(IsChecked = false, MinVersion = eFPVersion.Standard)]
        public static string _print_partner_str = "Kunde und Partner drucken";
    }
}
