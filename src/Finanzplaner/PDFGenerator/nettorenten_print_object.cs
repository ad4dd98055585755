namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the net pension calculator: one section.
    /// </summary>
    public sealed class nettorenten_print_object : print_object
    {
        // Print Args
        public const string _print_nettorenten_str = "Nettorenten";

        public nettorenten_print_object() : base()
        {
            DefaultFilename = "Nettorenten";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_nettorenten_str, true));
        }
    }
}
