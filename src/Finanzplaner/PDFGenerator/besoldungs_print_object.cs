namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the civil servants' pay table: one section.
    /// </summary>
    public sealed class besoldungs_print_object : print_object
    {
        // Print Args
        public const string _print_besoldung_str = "Besoldungstabelle";

        public besoldungs_print_object() : base()
        {
            DefaultFilename = "Besoldungstabelle";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_besoldung_str, true));
        }
    }
}
