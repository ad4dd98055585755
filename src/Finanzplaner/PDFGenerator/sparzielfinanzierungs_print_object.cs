namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the savings-goal calculator: inputs (payout, inflation and saving phase),
    /// chart, yearly table and notes; the legal hint is always printed.
    /// </summary>
    public sealed class sparzielfinanzierungs_print_object : print_object
    {
        // Print Args
        public const string _print_angaben_str = "Angaben";
        public const string _print_diagramm_str = "Diagramm";
        public const string _print_tabelle_str = "Tabelle";
        public const string _print_notizen_str = "Notizen";

        public sparzielfinanzierungs_print_object() : base()
        {
            DefaultFilename = "Sparzielfinanzierung";
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_angaben_str, true));
            _print_args_list.Add(new print_args_entry(_print_diagramm_str, true));
            _print_args_list.Add(new print_args_entry(_print_tabelle_str, true));
            _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
        }
    }
}
