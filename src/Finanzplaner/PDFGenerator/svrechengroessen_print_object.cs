/*
 * Builds the print options for the social-insurance figures report. It sets the default file name,
 * adds the entries from InitDeckblattInhaltsverzeichnis, then adds one entry per table or chart in
 * list order, named by the string constants. Unlike the other print objects, it has no entries for
 * both persons, notes or hints, and every section starts switched on.
 */
namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the social-insurance figures: the comparison tables and the charts of the
    /// ceilings, reference value, earnings and the health-insurance contributions.
    /// </summary>
    public sealed class svrechengrössen_print_object : print_object
    {
        // Print Args
        public const string _print_sv_rechengroessen_str = "SV-Rechengrößen";
        public const string _print_bbg_str = "Beitragsbemessungsgrenzen";
        public const string _print_bbg_knappschaft_str = "BBG Knappschaft";
        public const string _print_bbg_kv_str = "BBG Krankenversicherung";
        public const string _print_bezugsgroessen_str = "Bezugsgrößen";
        public const string _print_verteilung_str = "Verteilung der Bruttoverdienste";
        public const string _print_durchschnittseinkommen_str = "Durchschnittliches Einkommen";
        public const string _print_entwicklung_gkv_str = "Entwicklung GKV";

        public svrechengrössen_print_object() : base()
        {
            DefaultFilename = "SV-Rechengrößen";
            // The base-class entries come first, ahead of the eight section entries.
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            // Every section here defaults to true, so a fresh object prints the whole report until
            // a caller switches entries off.
            _print_args_list.Add(new print_args_entry(_print_sv_rechengroessen_str, true));
            _print_args_list.Add(new print_args_entry(_print_bbg_str, true));
            _print_args_list.Add(new print_args_entry(_print_bbg_knappschaft_str, true));
            _print_args_list.Add(new print_args_entry(_print_bbg_kv_str, true));
            _print_args_list.Add(new print_args_entry(_print_bezugsgroessen_str, true));
            _print_args_list.Add(new print_args_entry(_print_verteilung_str, true));
            _print_args_list.Add(new print_args_entry(_print_durchschnittseinkommen_str, true));
            _print_args_list.Add(new print_args_entry(_print_entwicklung_gkv_str, true));
        }
    }
}
