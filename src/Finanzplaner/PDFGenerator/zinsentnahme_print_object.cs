namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the interest withdrawal: table and the hint.
    /// </summary>
    public sealed class zinsentnahme_print_object : print_object
    {
        // Print Args
        public const string _print_tabelle_str = "Tabelle";
        public const string _print_wichtiger_hinweis_str = "Wichtiger Hinsweis";

        public zinsentnahme_print_object() : base()
        {
            DefaultFilename = "Zinsentnahme";

            _print_args_list.Add(new print_args_entry(_print_tabelle_str, true));
            _print_args_list.Add(new print_args_entry(_print_wichtiger_hinweis_str, true));
        }
    }
}
