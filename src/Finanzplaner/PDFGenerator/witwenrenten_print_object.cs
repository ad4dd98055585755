/*
 * Builds the print options for the survivors' pension report. It sets the default file name, adds
 * the entries from InitDeckblattInhaltsverzeichnis, then adds one entry per section in list order,
 * each named by its string constant.
 */
namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the survivors' pension: cover page, contents, calculation, course
    /// table, chart of causes of death, both persons, notes and hint.
    /// </summary>
    public sealed class witwenrenten_print_object : print_object
    {
        // Print Args
        public const string _print_berechnung_str = "Berechnung";
        public const string _print_verlauf_tabelle_str = "Verlauf Tabelle";
        public const string _print_chart_todesursachen_str = "Chart Todesursachen";
        public const string _print_kunde_partner_str = "Kunde und Partner drucken";
        public const string _print_notizen_str = "Notizen";
        public const string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";

        public witwenrenten_print_object() : base()
        {
            DefaultFilename = "Hinterbliebenenrente";

            // Added before the sections so they lead the list.
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_berechnung_str, true));
            _print_args_list.Add(new print_args_entry(_print_verlauf_tabelle_str, true));
            _print_args_list.Add(new print_args_entry(_print_chart_todesursachen_str, true));
            // The only section entry that starts switched off; all the others default to printed.
            _print_args_list.Add(new print_args_entry(_print_kunde_partner_str, false));
            _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
            _print_args_list.Add(new print_args_entry(_print_wichtiger_hinweis_str, true));
        }
    }
}
