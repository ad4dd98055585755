/*
 * Lists the section titles of the reduced-earning-capacity pension printout as static string
 * fields. Three sections are marked as requiring the PROfessional version. Every other field has
 * no PrintAttribute.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken
{
    public class ErwerbsminderungsrentePrintStrings
    {
        /// <summary>
        /// These are static fields, not constants, so their values are assigned at type
        /// initialization and any code can reassign them at run time.
        /// </summary>
        public static string _print_rentenprognose_str = "Rentenprognose Erwerbsminderungsrente";
        public static string _print_bruttowerte_str = "Bruttowerte";
        [Print(MinVersion = eFPVersion.PROfessional)]
        public static string _print_lebensarbeitseinkommen_str = "Lebensarbeitseinkommen";
        [Print(MinVersion = eFPVersion.PROfessional)]
        public static string _print_verlauf_str = "Verlauf";
        [Print(MinVersion = eFPVersion.PROfessional)]
        public static string _print_benoetigteRenten_str = "Benötigte Renten";
        /// <summary>
        /// Joined at type initialization, giving "Gründe für Erwerbsunfähigkeit".
        /// </summary>
        public static string _print_chart_str = "Gründe" + " " + "für" + " " + "Erwerbsunfähigkeit";
        public static string _print_dd_str = "Hinweis zur Dread-Disease-Versicherung";
        public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
        public static string _print_notizen_str = "Notizen";
        public static string _print_partner_str = "Kunde und Partner drucken";
    }
}
