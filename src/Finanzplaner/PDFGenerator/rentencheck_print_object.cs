/*
 * Builds the print options for the pension check report. It sets the default file name, adds the
 * entries from InitDeckblattInhaltsverzeichnis, then adds one entry per section in list order,
 * each named by its string constant.
 */
namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the pension check: cover page, contents, evaluation, chart, both
    /// persons, notes and hints.
    /// </summary>
    public sealed class rentencheck_print_object : print_object
    {
        // Print Args
        public const string _print_auswertung_str = "Auswertung";
        public const string _print_diagramm_str = "Diagramm";
        public const string _print_kunde_partner_str = "Kunde und Partner drucken";
        public const string _print_notizen_str = "Notizen";
        public const string _print_wichtige_hinweise_str = "Wichtige Hinweise";

        public rentencheck_print_object() : base()
        {
            DefaultFilename = "Rentencheck";

            // Added first, so these entries lead the list ahead of the sections.
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_auswertung_str, true));
            _print_args_list.Add(new print_args_entry(_print_diagramm_str, true));
            // Starts switched off, unlike every other section entry here.
            _print_args_list.Add(new print_args_entry(_print_kunde_partner_str, false));
            _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
            _print_args_list.Add(new print_args_entry(_print_wichtige_hinweise_str, true));
        }
    }
}
