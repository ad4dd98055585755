/*
 * Builds the list of print options for the civil servants' pension report. The constructor sets
 * the default file name and appends the entries from InitDeckblattInhaltsverzeichnis. It then adds
 * one print_args_entry per report section, in the order listed, each with its default on/off
 * state. The public string constants are the entry names.
 */
namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the civil servants' pension: cover page, contents, the calculation
    /// pages, both persons, notes and hint.
    /// </summary>
    public sealed class pensionsrechner_print_object : print_object
    {
        // Print Args
        public const string _print_pensionsrechner_str = "Pensions-Rechner für Beamte";
        public const string _print_dienstbezuege_str = "Dienstbezüge vs. Ruhegehalt";
        public const string _print_lebensarbeitseinkommen_str = "Lebensarbeitseinkommen";
        public const string _print_berechnungshinweise_str = "Berechnungshinweise";
        public const string _print_kunde_partner_str = "Kunde und Partner drucken";
        public const string _print_notizen_str = "Notizen";
        public const string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";

        public pensionsrechner_print_object() : base()
        {
            DefaultFilename = "Pensions-Rechner";

            // The base-class entries go in before the section entries, so they head the list.
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_pensionsrechner_str, true));
            _print_args_list.Add(new print_args_entry(_print_dienstbezuege_str, true));
            _print_args_list.Add(new print_args_entry(_print_lebensarbeitseinkommen_str, true));
            _print_args_list.Add(new print_args_entry(_print_berechnungshinweise_str, true));
            // This is the only section entry that starts switched off.
            _print_args_list.Add(new print_args_entry(_print_kunde_partner_str, false));
            _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
            _print_args_list.Add(new print_args_entry(_print_wichtiger_hinweis_str, true));
        }
    }
}
