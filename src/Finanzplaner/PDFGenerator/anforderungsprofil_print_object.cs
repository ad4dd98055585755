namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the customer requirements profile: one section.
    /// </summary>
    public sealed class anforderungsprofil_print_object : print_object
    {
        // Print Args
        public const string _print_anforderungsprofil_str = "Anforderungsprofil";

        public anforderungsprofil_print_object() : base()
        {
            DefaultFilename = "Anforderungsprofil";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_anforderungsprofil_str, true));
        }
    }
}
