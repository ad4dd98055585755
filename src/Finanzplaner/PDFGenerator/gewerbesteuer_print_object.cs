namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the trade tax calculator: one section.
    /// </summary>
    public sealed class gewerbesteuer_print_object : print_object
    {
        // Print Args
        public const string _print_gewerbesteuer_str = "Gewerbesteuer";

        public gewerbesteuer_print_object() : base()
        {
            DefaultFilename = "Gewerbesteuer";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_gewerbesteuer_str, true));
        }
    }
}
