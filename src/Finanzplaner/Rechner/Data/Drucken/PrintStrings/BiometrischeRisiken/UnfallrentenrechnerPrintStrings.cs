/*
 * Keeps the accident-pension printout section titles as static strings. None has a print
 * attribute. The invalidity-sum title is joined from two literals at type initialization.
 */
namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken
{
    public class UnfallrentenrechnerPrintStrings
    {
        public static string _print_stammdaten_str = "Stammdaten";
        public static string _print_versorgungsluecke_str = "Versorgungslücke bei Arbeits-/ Wege-/ Freizeitunfall";
        public static string _print_invaliditaetssumme_str = "Ermittlung der benötigten"+ " "+"Invaliditätsgrundsumme";
        public static string _print_minderungDerErwerbsfaehigkeit_str = "Grafik Gliedertaxe";
        public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
        public static string _print_notizen_str = "Notizen";
        public static string _print_beidepartner_str = "Kunde und Partner drucken";
    }
}
