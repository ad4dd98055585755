/*
 * Stores the sick-pay printout section titles as static strings without print attributes. The
 * chart title is joined from single words at type initialization.
 */
namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken
{
    public class KrankentagegeldPrintStrings
    {
        public static string _print_text_str = "Stammdaten";

        public static string _print_krankengeldberechnung_str = "Krankengeldberechnung";
        /// <summary>
        /// Evaluates to "Vergleich des Nettoeinkommens mit dem Anspruch auf KTG"; each word is
        /// separated by exactly one space.
        /// </summary>
        public static string _print_chart_str = "Vergleich" + " " + "des" + " " + "Nettoeinkommens" + " " + "mit" + " "+"dem"+" "+"Anspruch" + " " + "auf" + " " + "KTG";
        public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
        public static string _print_notizen_str = "Notizen";
        public static string _print_partner_str = "Kunde und Partner drucken";
    }
}
